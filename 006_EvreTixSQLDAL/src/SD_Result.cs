/*
 * Maps M_Result records, each holding an ID, result text, a time, a problem ID and a user ID, to
 * stored procedures named PR_Result_*. The three write methods share GetParameters and differ only
 * in the procedure they run, so each sends all five fields. Reads either fill one entity through
 * GetInfoFromReader or return DataTables. Delete_Where and Select_Where pass condition text
 * written by the caller to their procedures as string parameters, and GetInfoFromDataTable applies
 * the same field mapping to the first row of a DataTable.
 */
using EvreTix.Common;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Result : ID_Result
    {
        #region 构造函数
        public SD_Result()
        {
        }
        #endregion 构造函数

        #region  成员方法
        /// <summary>
        /// 操作Edit接口
        /// </summary>
        public bool GetInsert(M_Result result)
        {

            string sqlstring="PR_Result_GetInsert";
            SqlParameter[] parameters = GetParameters(result);
            // The bool is passed through unchanged from SqlHelper.ExecuteProc.
            return SqlHelper.ExecuteProc(sqlstring, parameters);
        }
                
        /// <summary>
        /// 操作Edit接口
        /// </summary>
        public bool GetUpdate(M_Result result)
        {

            string sqlstring="PR_Result_GetUpdate";
            SqlParameter[] parameters = GetParameters(result);
            return SqlHelper.ExecuteProc(sqlstring, parameters);
        }
                
        /// <summary>
        /// 操作Edit接口
        /// </summary>
        public bool InsertUpdate(M_Result result)
        {

            // Sends the same five parameters as GetInsert and GetUpdate; whether a row is inserted
            // or updated is decided inside PR_Result_InsertUpdate.
            string sqlstring="PR_Result_InsertUpdate";
            SqlParameter[] parameters = GetParameters(result);
            return SqlHelper.ExecuteProc(sqlstring, parameters);
        }
                
        public bool GetDelete(int ResultID)
        {
            string sqlstring = "PR_Result_GetDelete";
            SqlParameter[] parameters = {
										new SqlParameter("@ID",SqlDbType.Int,4)};
            parameters[0].Value = ResultID;
            return SqlHelper.ExecuteProc(sqlstring, parameters);
        }
        
        public bool Delete_Where(string strSQL)
        {
            string sqlstring = "PR_Result_Delete_Where";
            SqlParameter[] parameters = {
				new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)};
            // The condition travels as the value of an NVarChar(500) parameter, not as part of
            // this command's text; how it is applied is decided by PR_Result_Delete_Where.
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sqlstring, parameters);
        }
        public M_Result GetSelect(int ResultID)
        {
            SqlParameter[] parameters = {
										new SqlParameter("@ID",SqlDbType.Int,4)};
            parameters[0].Value = ResultID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Result_GetSelect", parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                // An unknown ID yields a fresh M_Result rather than null.
                return new M_Result();
            }
        }
        public DataTable Select_Where(string strSQL, string Orderby)
        {
            string sqlstring = "PR_Result_Select_Where";
            SqlParameter[] parameters = {
				new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
				new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
            // Condition and sort expression are sent as separate strings, limited to 500 and 250
            // characters by the parameter sizes.
            parameters[0].Value = strSQL;
            parameters[1].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlstring, parameters);
        }
        public DataTable Select_All()
        {
            string sqlstring = "PR_Result_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlstring, null);
        }
        public DataTable Select_Paged()
        {
            string sqlstring = "PR_Result_Select_Paged";
            // The procedure is called with a null parameter list, so no page number or size is
            // sent from here.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sqlstring, null);
        }
        #endregion  成员方法

        #region private方法
        /// <summary>
        /// 装载参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_Result Resultinfo)
        {
            // Values are assigned by index below, so this array and the assignments must stay in
            // the same order; result text is sent as VarChar(2000).
            SqlParameter[] parameters = {
										new SqlParameter("@ID",SqlDbType.Int,4),
										new SqlParameter("@Result",SqlDbType.VarChar,2000),
										new SqlParameter("@ResultTime",SqlDbType.DateTime,8),
										new SqlParameter("@ProblemID",SqlDbType.Int,4),
										new SqlParameter("@UserID",SqlDbType.Int,4)};
            parameters[0].Value = Resultinfo.ID;
            parameters[1].Value = Resultinfo.Result;
            parameters[2].Value = Resultinfo.ResultTime;
            parameters[3].Value = Resultinfo.ProblemID;
            parameters[4].Value = Resultinfo.UserID;
            return parameters;
        }

        /// <summary>
        /// Copies the current row by column name and then closes the reader, so it must be the last
        /// use of that reader.
        /// </summary>
        private static M_Result GetInfoFromReader(SqlDataReader rdr)
        {
            M_Result Resultinfo = new M_Result();
            Resultinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Resultinfo.Result = rdr["Result"].ToString();
            Resultinfo.ResultTime = DataConverter.CDate(rdr["ResultTime"].ToString());
            Resultinfo.ProblemID = DataConverter.CLng(rdr["ProblemID"].ToString());
            Resultinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            rdr.Close();
            rdr.Dispose();//新加的关闭reader对像,释放内存
            return Resultinfo;
        }

        private static M_Result GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Result Resultinfo = new M_Result();
            // Only row 0 is read and any further rows are ignored; an empty table returns an
            // M_Result with default values.
            if (Rowsinfo.Rows.Count > 0)
            {
                Resultinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString().ToString());
                Resultinfo.Result = Rowsinfo.Rows[0]["Result"].ToString().ToString();
                Resultinfo.ResultTime = DataConverter.CDate(Rowsinfo.Rows[0]["ResultTime"].ToString().ToString());
                Resultinfo.ProblemID = DataConverter.CLng(Rowsinfo.Rows[0]["ProblemID"].ToString().ToString());
                Resultinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString().ToString());
            }
            return Resultinfo;
        }
        #endregion private方法
    }
}
