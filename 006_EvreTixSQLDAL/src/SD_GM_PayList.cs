/*
 * Stores and reads payment records in GM_PayList by calling stored procedures through SqlHelper,
 * so no SQL text lives in this class. Insert, update and insert-or-update all send the same nine
 * parameters built by GetParameters from an M_GM_PayList in fixed index order. Single-row reads
 * map the first result row back into the entity. Filtered reads and deletes pass caller-supplied
 * where, select and order-by strings to the procedures as ordinary parameters.
 */
using System;
using System.Data.SqlClient;
using EvreTix.Common;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:GM_PayList
    /// </summary>
    public class SD_GM_PayList : ID_GM_PayList
    {
        public SD_GM_PayList()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="gmPaylist">M_GM_PayList实体类</param>
        /// <returns></returns>
        public int GetInsert(M_GM_PayList gmPaylist)
        {
            string sqlStr = @"PR_GM_PayList_GetInsert";
            SqlParameter[] parameters = GetParameters(gmPaylist);
            // The output parameter @PL_ID is passed to Getprretrun separately from the input
            // array, and whatever that call returns is converted to int as the insert result.
            SqlParameter spout = new SqlParameter("@PL_ID", SqlDbType.Int);
            spout.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, parameters, spout));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_GM_PayList gmPaylist)
        {
            string sqlStr = @"PR_GM_PayList_GetUpdate";
            SqlParameter[] parameters = GetParameters(gmPaylist);
            // Both branches return exactly the bool that ExecuteProc produced.
            if (SqlHelper.ExecuteProc(sqlStr, parameters))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 新增或更新
        /// </summary>
        /// <param name="gmPaylist">M_GM_PayList实体类</param>
        /// <returns></returns>
        public bool InsertUpdate(M_GM_PayList gmPaylist)
        {
            string sqlstr = @"PR_GM_PayList_InsertUpdate";
            // The full parameter set, including PL_ID, is sent, and the procedure decides what the
            // call does with it.
            SqlParameter[] parameters = GetParameters(gmPaylist);
            return SqlHelper.ExecuteProc(sqlstr, parameters);
        }

        /// <summary>
        ///删除
        /// </summary>
        /// <param name="GM_PayListID"></param>
        /// <returns></returns>
        public bool GetDelete(int GM_PayListID)
        {
            string strSql = @"PR_GM_PayList_GetDelete";
            SqlParameter[] strpram = {
					new SqlParameter("@PL_ID", SqlDbType.Int,4)			};
            strpram[0].Value = GM_PayListID;
            return SqlHelper.ExecuteProc(strSql, strpram);
        }

        /// <summary>
        ///删除
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            string strSql = @"PR_GM_PayList_Delete_Where";
            SqlParameter[] strpram = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            // The caller's text goes in as @WhereCondition, declared at 500 characters, so a
            // longer condition is truncated when sent.
            strpram[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, strpram);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="GM_PayListID">主键ID</param>
        public M_GM_PayList GetSelect(int GM_PayListID)
        {

            string strSql = @"PR_GM_PayList_GetSelect";
            SqlParameter[] parameters = {
					new SqlParameter("@PL_ID", SqlDbType.Int,4)			};
            parameters[0].Value = GM_PayListID;
            // A missing PL_ID gives a new default entity instead of null, the same as on a read
            // with no matching row.
            using (SqlDataReader GM_PayListinfo = SqlHelper.ExecuteReader(CommandType.StoredProcedure, strSql, parameters))
            {
                if (GM_PayListinfo.Read())
                {
                    return GetInfoFromReader(GM_PayListinfo);
                }
                else
                {
                    return new M_GM_PayList();
                }
            }
        }
        /// <summary>
        /// 得到充值记录
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strSql = @"PR_GM_PayList_Select_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
			};
            // The three strings map in order to the where, select and order-by parameters,
            // declared at 500, 500 and 250 characters.
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
        }

        /// <summary>
        /// 得到充值记录
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string strSql = @"PR_GM_PayList_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql);
        }

        #endregion  BasicMethod
        #region 公用方法

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static SqlParameter[] GetParameters(M_GM_PayList GM_PayListinfo)
        {
            // Values are assigned by index below, so the order here must match the assignments.
            // payMoney is sent as SQL Money.
            SqlParameter[] parameters = {
					new SqlParameter("@PL_ID", SqlDbType.Int,4),
					new SqlParameter("@userID", SqlDbType.Int,4),
					new SqlParameter("@userName", SqlDbType.NVarChar,50),
					new SqlParameter("@payMoney", SqlDbType.Money),
					new SqlParameter("@payTime", SqlDbType.DateTime),
					new SqlParameter("@payRemark", SqlDbType.NText),
					new SqlParameter("@BankName",SqlDbType.NVarChar,50),
					new SqlParameter("@BankUserName", SqlDbType.NVarChar,50),
					new SqlParameter("@BankNumber",SqlDbType.NVarChar,50)
			};
            parameters[0].Value = GM_PayListinfo.PL_ID;
            parameters[1].Value = GM_PayListinfo.userID;
            parameters[2].Value = GM_PayListinfo.userName;
            // payMoney is read back through CDouble, so the stored Money value returns as a
            // double.
            parameters[3].Value = GM_PayListinfo.payMoney;
            parameters[4].Value = GM_PayListinfo.payTime;
            parameters[5].Value = GM_PayListinfo.payRemark;
            parameters[6].Value = GM_PayListinfo.BankName;
            parameters[7].Value = GM_PayListinfo.BankUserName;
            parameters[8].Value = GM_PayListinfo.BankNumber;
            return parameters;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_GM_PayList GetInfoFromReader(SqlDataReader rdr)
        {
            // Columns are read by name after ToString, so a DBNull reaches DataConverter as an
            // empty string.
            M_GM_PayList GM_PayListinfo = new M_GM_PayList();
            GM_PayListinfo.PL_ID = DataConverter.CLng(rdr["PL_ID"].ToString());
            GM_PayListinfo.userID = DataConverter.CLng(rdr["userID"].ToString());
            GM_PayListinfo.userName = rdr["userName"].ToString();
            GM_PayListinfo.payMoney = DataConverter.CDouble(rdr["payMoney"].ToString());
            GM_PayListinfo.payTime = DataConverter.CDate(rdr["payTime"].ToString());
            GM_PayListinfo.payRemark = rdr["payRemark"].ToString();
            GM_PayListinfo.BankName = rdr["BankName"].ToString();
            GM_PayListinfo.BankUserName = rdr["BankUserName"].ToString();
            GM_PayListinfo.BankNumber = rdr["BankNumber"].ToString();
            // The reader is closed inside the mapper, so the caller cannot read a second row from
            // it.
            rdr.Close();
            rdr.Dispose();
            return GM_PayListinfo;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_GM_PayList GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_GM_PayList GM_PayListinfo = new M_GM_PayList();
            // Only the first row is mapped, and an empty table returns the default entity.
            if (Rowsinfo.Rows.Count > 0)
            {
                GM_PayListinfo.PL_ID = DataConverter.CLng(Rowsinfo.Rows[0]["PL_ID"].ToString());
                GM_PayListinfo.userID = DataConverter.CLng(Rowsinfo.Rows[0]["userID"].ToString());
                GM_PayListinfo.userName = Rowsinfo.Rows[0]["userName"].ToString();
                GM_PayListinfo.payMoney = DataConverter.CDouble(Rowsinfo.Rows[0]["payMoney"].ToString());
                GM_PayListinfo.payTime = DataConverter.CDate(Rowsinfo.Rows[0]["payTime"].ToString());
                GM_PayListinfo.payRemark = Rowsinfo.Rows[0]["payRemark"].ToString();
                GM_PayListinfo.BankName = Rowsinfo.Rows[0]["BankName"].ToString();
                GM_PayListinfo.BankUserName = Rowsinfo.Rows[0]["BankUserName"].ToString();
                GM_PayListinfo.BankNumber = Rowsinfo.Rows[0]["BankNumber"].ToString();
            }
            return GM_PayListinfo;
        }
        #endregion 公用方法
    }
}
