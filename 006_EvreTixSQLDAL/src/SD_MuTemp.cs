/*
 * Maps M_MuTemp records onto the ZL_MuTemp table through SqlHelper. Insert, update and
 * insert-or-update each call a stored procedure with the eleven parameters built by GetParameters.
 * The insert also passes an extra output parameter to SqlHelper.Getprretrun and returns that
 * call's result as an int. Deletion runs either a parameterised DELETE by Mu_ID or a procedure
 * that receives a caller-written condition. Selection goes through procedures that return a
 * DataTable or a single row read through a data reader, and rows become models through
 * GetInfoFromReader or GetInfoFromDataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
/// <summary>
/// 使用存储过程生成的数据方法 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_MuTemp : ID_MuTemp
    {


        #region 新建
        /// <summary>
        /// 返回最新的ID
        /// </summary>
        /// <param name="muTemp"></param>
        /// <returns></returns>
        public int GetInsert(M_MuTemp muTemp)
        {
            string prcName = "PR_MuTemp_GetInsert";
            SqlParameter[] parameters = GetParameters(muTemp);
            // An Int output parameter is created apart from the model parameters and handed to
            // Getprretrun together with them.
            SqlParameter Mu_ID_Out = new SqlParameter("@Mu_ID", SqlDbType.Int);
            Mu_ID_Out.Direction = ParameterDirection.Output;

            // The result of Getprretrun is converted with ObjectToInt32, so the method returns an
            // int.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prcName, parameters, Mu_ID_Out));
        }
        #endregion

        #region 修改
        /// <summary>
        /// Sends the full model, including Mu_ID, to PR_MuTemp_GetUpdate and returns what
        /// ExecuteProc reports.
        /// </summary>
        public bool GetUpdate(M_MuTemp muTemp)
        {
            string strSql = "PR_MuTemp_GetUpdate";
            SqlParameter[] parameters = GetParameters(muTemp);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        #endregion

        #region 一条存在就修改，不存在就添加
        /// <summary>
        /// The choice between inserting and updating is made in PR_MuTemp_InsertUpdate, not here.
        /// This method only supplies the same eleven model parameters that GetInsert and GetUpdate
        /// use.
        /// </summary>
        public bool InsertUpdate(M_MuTemp muTemp)
        {
            string strSql = "PR_MuTemp_InsertUpdate";
            SqlParameter[] parameters = GetParameters(muTemp);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        #endregion

        #region 删除
        public bool GetDelete(int MuTempID)
        {
            // This is parameterised SQL text run through ExecuteSql, with the id bound to @Mu_ID
            // instead of being concatenated.
            string prcName = "DELETE FROM ZL_MuTemp WHERE Mu_ID=@Mu_ID";
            SqlParameter[] parameters = {
					new SqlParameter("@Mu_ID", SqlDbType.Int,4)			};
            parameters[0].Value = MuTempID;

            return SqlHelper.ExecuteSql(prcName, parameters);
        }
        /// <summary>
        /// 通过条件删除数据
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool Delete_Where(String strSQL)
        {
            // The caller's condition text is passed as @WhereCondition, declared NVarChar with
            // size 500. How the condition is applied is left to PR_MuTemp_Delete_Where.
            string strSql = "PR_MuTemp_Delete_Where";
            SqlParameter[] parameters ={
                                        new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)

                                   };
            parameters[0].Value = strSQL;
            return (SqlHelper.ExecuteProc(strSql, parameters));
        }
        #endregion

        #region 取得泛型实体类
        /// <summary>
        /// 根据id从数据库中取出相应的信息，返回MuTempinfo对象
        /// </summary>
        /// <param name="MuTempID"></param>
        /// <returns></returns>
        public M_MuTemp GetSelect(int MuTempID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Mu_ID", SqlDbType.Int,4)			};
            parameters[0].Value = MuTempID;

            // Runs PR_MuTemp_GetSelect and reads only the first row. When no row comes back, a
            // default M_MuTemp is returned instead of null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MuTemp_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_MuTemp();
            }
        }
        #endregion

        #region 通过条件查询实体类
        /// <summary>
        /// 通过条件查询实体类
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataTable Select_Where(String strSQL, String strSelect, String Orderby)
        {
            // The where, select-list and order-by texts go to the procedure as three NVarChar
            // parameters sized 500, 500 and 250. The procedure's result comes back as a DataTable.
            string strSql = "PR_MuTemp_Select_Where";
            SqlParameter[] parameters ={
                                        new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                                        new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                                        new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
                                   };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return (SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters));
        }
        #endregion

        #region 全查，用于分页主要用于控件
        public DataTable Select_All()
        {
            string strSql = "PR_MuTemp_Select_All";
            // No parameters are sent, so the procedure's whole result set is returned as one
            // DataTable.
            return (SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null));
        }
        #endregion
        #region 取得参数值
        /// <summary>
        /// 取得实体型的参数
        /// </summary>
        /// <param name="MuTempinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_MuTemp MuTempinfo)
        {
            // Eleven parameters are declared in a fixed order. The assignments below use array
            // positions, so the declaration order and the index numbers must change together.
            // Mu_Xml is NText, which carries no size.
            SqlParameter[] parameters = {
					new SqlParameter("@Mu_ID", SqlDbType.Int,4),
					new SqlParameter("@Mu_Class", SqlDbType.Int,4),
					new SqlParameter("@Mu_Title", SqlDbType.NVarChar,255),
					new SqlParameter("@Mu_BackImg", SqlDbType.NVarChar,500),
					new SqlParameter("@Mu_Guige", SqlDbType.NVarChar,255),
					new SqlParameter("@Mu_UserChange", SqlDbType.Int,4),
					new SqlParameter("@Mu_Xml", SqlDbType.NText),
					new SqlParameter("@Mu_PageType", SqlDbType.Int,4),        
                    new SqlParameter("@Mu_ModelTemp", SqlDbType.Int,4),
                    new SqlParameter("@Mu_PClass", SqlDbType.Int,4),
                    new SqlParameter("@Mu_Num", SqlDbType.Int,4)
			};
            parameters[0].Value = MuTempinfo.Mu_ID;
            parameters[1].Value = MuTempinfo.Mu_Class;
            parameters[2].Value = MuTempinfo.Mu_Title;
            parameters[3].Value = MuTempinfo.Mu_BackImg;
            parameters[4].Value = MuTempinfo.Mu_Guige;
            parameters[5].Value = MuTempinfo.Mu_UserChange;
            parameters[6].Value = MuTempinfo.Mu_Xml;
            parameters[7].Value = MuTempinfo.Mu_PageType;
            parameters[8].Value = MuTempinfo.Mu_ModelTemp;
            parameters[9].Value = MuTempinfo.Mu_PClass;
            parameters[10].Value = MuTempinfo.Mu_Num;
            return parameters;
        }
        #endregion
        #region 读取对象列表
        /// <summary>
        /// 从reader中读取
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_MuTemp GetInfoFromReader(SqlDataReader rdr)
        {
            M_MuTemp MuTempinfo = new M_MuTemp();
            // Integer columns are read as strings and converted with DataConverter.CLng. Text
            // columns use ToString, which turns a database null into an empty string.
            MuTempinfo.Mu_ID = DataConverter.CLng(rdr["Mu_ID"].ToString());
            MuTempinfo.Mu_Class = DataConverter.CLng(rdr["Mu_Class"].ToString());
            MuTempinfo.Mu_Title = rdr["Mu_Title"].ToString();
            MuTempinfo.Mu_BackImg = rdr["Mu_BackImg"].ToString();
            MuTempinfo.Mu_Guige = rdr["Mu_Guige"].ToString();
            MuTempinfo.Mu_UserChange = DataConverter.CLng(rdr["Mu_UserChange"].ToString());
            MuTempinfo.Mu_Xml = rdr["Mu_Xml"].ToString();
            MuTempinfo.Mu_PageType = DataConverter.CLng(rdr["Mu_PageType"].ToString());
            MuTempinfo.Mu_ModelTemp = DataConverter.CLng(rdr["Mu_ModelTemp"].ToString());
            MuTempinfo.Mu_PClass = DataConverter.CLng(rdr["Mu_PClass"].ToString());
            MuTempinfo.Mu_Num = DataConverter.CLng(rdr["Mu_Num"].ToString());
            // Closing and disposing here ends the reader after one row, and GetSelect returns
            // right after this call.
            rdr.Close();
            rdr.Dispose();

            return MuTempinfo;
        }

        /// <summary>
        /// Builds a model from the first row of a table only. An empty table yields a default
        /// M_MuTemp with no fields set, and any further rows are ignored.
        /// </summary>
        private static M_MuTemp GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MuTemp MuTempinfo = new M_MuTemp();
            if (Rowsinfo.Rows.Count > 0)
            {
                MuTempinfo.Mu_ID = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_ID"].ToString());
                MuTempinfo.Mu_Class = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_Class"].ToString());
                MuTempinfo.Mu_Title = Rowsinfo.Rows[0]["Mu_Title"].ToString();
                MuTempinfo.Mu_BackImg = Rowsinfo.Rows[0]["Mu_BackImg"].ToString();
                MuTempinfo.Mu_Guige = Rowsinfo.Rows[0]["Mu_Guige"].ToString();
                MuTempinfo.Mu_UserChange = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_UserChange"].ToString());
                MuTempinfo.Mu_Xml = Rowsinfo.Rows[0]["Mu_Xml"].ToString();
                MuTempinfo.Mu_PageType = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_PageType"].ToString());
                MuTempinfo.Mu_ModelTemp = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_ModelTemp"].ToString());
                MuTempinfo.Mu_PClass = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_PClass"].ToString());
                MuTempinfo.Mu_Num = DataConverter.CLng(Rowsinfo.Rows[0]["Mu_Num"].ToString());
            }
            return MuTempinfo;
        }
        #endregion
    }

}
