/*
 * Reads and writes M_RoomActiveJoin records, each with ID, ActiveID, UserID, UserName and AddTime,
 * mostly through PR_RoomActiveJoin_* stored procedures called via SqlHelper. Insert, update and
 * upsert share one parameter builder that always sends all five fields, so each procedure decides
 * which fields it uses. Single-record reads go through a reader-to-model mapper that closes the
 * reader itself, and list reads return DataTables. Select_ByValue is the one path that builds SQL
 * text directly against ZL_RoomActiveJoin.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:RoomActiveJoin
    /// </summary>
    public class SD_RoomActiveJoin : ID_RoomActiveJoin
    {
        #region  BasicMethod
        public SD_RoomActiveJoin()
        { }
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool GetInsert(M_RoomActiveJoin roomActiveJoin)
        {
            // The same five-parameter set from GetParameters is sent for insert, update and
            // upsert. ID is included even here, so the procedure alone decides whether to use it.
            string strSql = "PR_RoomActiveJoin_GetInsert";
            SqlParameter[] parameters = GetParameters(roomActiveJoin);
            // The bool comes straight from SqlHelper.ExecuteProc, and this method adds no checks
            // of its own.
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_RoomActiveJoin roomActiveJoin)
        {
            string strSql = "PR_RoomActiveJoin_GetUpdate";
            SqlParameter[] parameters = GetParameters(roomActiveJoin);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        /// <summary>
        /// 添加或更新一条数据
        /// </summary>
        public bool InsertUpdate(M_RoomActiveJoin roomActiveJoin)
        {
            // Uses the same parameters as GetInsert and GetUpdate. Choosing between adding and
            // updating is left to PR_RoomActiveJoin_InsertUpdate.
            string strSql = "PR_RoomActiveJoin_InsertUpdate";
            SqlParameter[] parameters = GetParameters(roomActiveJoin);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int RoomActiveJoinID)
        {
            string strSql = "PR_RoomActiveJoin_GetDelete";
            SqlParameter[] parameters = new SqlParameter[1];
            // The key is sent as @ID, the same name GetParameters uses for the first parameter.
            parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            parameters[0].Value = RoomActiveJoinID;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        /// <summary>
        /// 删除某个条件的数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string strSql = "PR_RoomActiveJoin_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[1];
            // The condition text goes to the procedure as an NVarChar(500) value and is not
            // spliced into SQL here. How it is applied depends on PR_RoomActiveJoin_Delete_Where.
            parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_RoomActiveJoin GetSelect(int RoomActiveJoinID)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            parameters[0].Value = RoomActiveJoinID;
            // GetInfoFromReader closes the reader after mapping, so only the first returned row is
            // ever read. This using block then disposes it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_RoomActiveJoin_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing row yields a fresh model with default field values instead of
                    // null, so callers must inspect its fields to tell it from a real record.
                    return new M_RoomActiveJoin();
                }
            }
        }
        /// <summary>
        /// 获得某个条件的数据列表
        /// </summary>
        public DataTable Select_Where(string strSQL, string Orderby)
        {
            string strSql = "PR_RoomActiveJoin_Select_Where";
            SqlParameter[] parameters = new SqlParameter[2];
            // Both strings are passed as parameters: the condition as NVarChar(500) and the order
            // expression as NVarChar(250).
            parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            parameters[0].Value = strSQL;
            parameters[1] = new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250);
            parameters[1].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
        }
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "PR_RoomActiveJoin_Select_All";
            // Null is passed for the parameter array because this procedure is called with no
            // arguments.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
        }
        #region 自定义查询
        /// <summary>
        /// 自定义SELECT查询语句
        /// </summary>
        /// <param name="strSQL">WHERE条件或其他完整SQL语句:如ID=10</param>
        public DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby)
        {
            // Each piece is spliced in verbatim, so the caller must supply a valid column list,
            // condition and ordering. For example, Selectstr "ID,UserName", strSQL "ActiveID=3"
            // and Orderby "AddTime desc" give: select ID,UserName from ZL_RoomActiveJoin where
            // ActiveID=3 Order by AddTime desc.
            string str = "select ";
            if (!string.IsNullOrEmpty(Selectstr))
            {
                str += Selectstr + " from ";
            }
            else
            {
                // A null or empty column list falls back to selecting every column.
                str += "* from ";
            }
            str += "ZL_RoomActiveJoin";
            // The where and Order by clauses are added only for non-empty input, so passing empty
            // strings for both returns the whole table in unspecified order.
            if (!string.IsNullOrEmpty(strSQL))
            {
                str = str + " where " + strSQL;
            }
            if (!string.IsNullOrEmpty(Orderby))
            {
                str = str + " Order by " + Orderby;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }
        #endregion
        #endregion ExtensionMethod

        #region 方法函数

        #region 参数及实例化
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="RoomActiveJoininfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_RoomActiveJoin RoomActiveJoininfo)
        {
            // Positions in this array are fixed, because the assignments below use indexes 0 to 4.
            // A new field needs both an entry here and an assignment at the matching index.
            SqlParameter[] parameters ={
                        new SqlParameter("@ID", SqlDbType.Int,4),
                        new SqlParameter("@ActiveID", SqlDbType.Int,4),
                        new SqlParameter("@UserID", SqlDbType.Int,4),
                        new SqlParameter("@UserName", SqlDbType.NVarChar,50),
                        new SqlParameter("@AddTime", SqlDbType.DateTime,8)
		                   };
            parameters[0].Value = RoomActiveJoininfo.ID;
            parameters[1].Value = RoomActiveJoininfo.ActiveID;
            parameters[2].Value = RoomActiveJoininfo.UserID;
            parameters[3].Value = RoomActiveJoininfo.UserName;
            parameters[4].Value = RoomActiveJoininfo.AddTime;
            return parameters;
        }
        /// <summary>
        /// 从 IDataReader 中提取信息存放到对象中
        /// </summary>
        private static M_RoomActiveJoin GetInfoFromReader(SqlDataReader rdr)
        {
            // Numeric columns are read as text and converted by DataConverter.CLng, and AddTime by
            // DataConverter.CDate. Handling of null or malformed values therefore rests with
            // DataConverter.
            M_RoomActiveJoin RoomActiveJoininfo = new M_RoomActiveJoin();
            #region 操作成功添加取数函数
            //取出Info数据
            RoomActiveJoininfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            RoomActiveJoininfo.ActiveID = DataConverter.CLng(rdr["ActiveID"].ToString());
            RoomActiveJoininfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            RoomActiveJoininfo.UserName = rdr["UserName"].ToString();
            RoomActiveJoininfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            // Closing here ends the caller's reader, which is why GetSelect maps a single row. The
            // caller's using block still disposes it afterwards.
            rdr.Close();
            rdr.Dispose();
            #endregion
            return RoomActiveJoininfo;
        }
        /// <summary>
        /// 从 DataTable 中提取信息存放到对象中
        /// </summary>
        private static M_RoomActiveJoin GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_RoomActiveJoin RoomActiveJoininfo = new M_RoomActiveJoin();
            #region 操作成功添加取数函数
            // Only the first row is mapped. An empty table returns the default-valued model, the
            // same result GetSelect gives for a missing row.
            if (Rowsinfo.Rows.Count > 0)
            {
                RoomActiveJoininfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                RoomActiveJoininfo.ActiveID = DataConverter.CLng(Rowsinfo.Rows[0]["ActiveID"].ToString());
                RoomActiveJoininfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                RoomActiveJoininfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                RoomActiveJoininfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
            }
            #endregion
            return RoomActiveJoininfo;
        }
        #endregion
        #endregion
        #endregion  BasicMethod
    }
}
