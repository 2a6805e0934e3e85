/*
 * Maps M_SiteChild records to SQL Server stored procedures named PR_SiteChild_*. It turns model
 * objects into parameter arrays and turns result rows back into model objects. Insert, update and
 * insert-or-update all send the same seven-parameter array built by GetParameters, so each of
 * those procedures must accept the same parameter names. List reads return a DataTable straight
 * from the static SqlHelper. A single-record read hands its open reader to GetInfoFromReader,
 * which copies one row and then closes the reader.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_SiteChild:ID_SiteChild
    {
        public SD_SiteChild()
		{}

        #region  BasicMethod

        public int GetInsert(M_SiteChild siteChild)
        {
			string prcName="PR_SiteChild_GetInsert";
            SqlParameter[] parameters = GetParameters(siteChild);
            // The output @S_ID is passed to SqlHelper.Getprretrun apart from the input array, and
            // the returned object is converted with ObjectToInt32. The input array also holds an
            // @S_ID, which carries the model's current S_ID.
            SqlParameter opReturnValue = new SqlParameter("@S_ID", SqlDbType.Int);
			opReturnValue.Direction = System.Data.ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prcName, parameters,opReturnValue));
        }
        public bool GetUpdate(M_SiteChild siteChild)
        {
			string prcName="PR_SiteChild_GetUpdate";
            SqlParameter[] parameters = GetParameters(siteChild);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }

        public bool InsertUpdate(M_SiteChild siteChild)
        {
			string prcName="PR_SiteChild_InsertUpdate";
            // Sends exactly the same array as GetUpdate. Whether a row is inserted or updated is
            // decided inside PR_SiteChild_InsertUpdate, not in this method.
            SqlParameter[] parameters = GetParameters(siteChild);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        public bool GetDelete(int SiteChildID)
        {
			
			string prcName="PR_SiteChild_GetDelete";
            SqlParameter[] parameters = {
					new SqlParameter("@S_ID", SqlDbType.Int,4)};
			parameters[0].Value = SiteChildID;
			

            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        public bool Delete_Where(string strSQL)
        {
			string prcName="PR_SiteChild_Delete_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(prcName, parameters);
        }

        public M_SiteChild GetSelect(int SiteChildID)
        {
			SqlParameter[] parameters = {
					new SqlParameter("@S_ID", SqlDbType.Int,4)};
			parameters[0].Value = SiteChildID;

                using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_SiteChild_GetSelect", parameters))
                {
                    // When no row matches, a new blank M_SiteChild is returned instead of null.
                    // Callers must check its fields, such as S_ID, to tell a miss from a hit.
                    if (rdr.Read())
                    {
					    return GetInfoFromReader(rdr);
                    }
                    else
                    {
					    return new M_SiteChild();
                    }
                }

        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string prcName = "PR_SiteChild_Select_Where";
            // The three strings fill @WhereCondition, @SelectCondition and @OrderByExpression,
            // with limits of 500, 500 and 250 characters. How they are combined into a query is up
            // to PR_SiteChild_Select_Where.
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, parameters);
        }

        public DataTable Select_All()
        {
            string prcName = "PR_SiteChild_Select_All";

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, null);
        }

        #endregion  BasicMethod





        #region 内部专用程序
        
        /// <summary>
        /// 内部程序:取得参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_SiteChild SiteChildinfo)
        {
		// Positions are fixed: index 0 is @S_ID and index 6 is @states, and the assignments below
		// rely on that order. The names must match the parameters declared by every procedure that
		// receives this array.
		SqlParameter[] parameters = {
					new SqlParameter("@S_ID", SqlDbType.Int,4),
					new SqlParameter("@SiteNum", SqlDbType.NVarChar,1000),
					new SqlParameter("@SiteName", SqlDbType.NVarChar,255),
					new SqlParameter("@Pname", SqlDbType.NVarChar,255),
					new SqlParameter("@tel", SqlDbType.NVarChar,255),
					new SqlParameter("@SiteAdd", SqlDbType.NVarChar,255),
					new SqlParameter("@states", SqlDbType.Int,4)};
			parameters[0].Value = SiteChildinfo.S_ID;
			parameters[1].Value = SiteChildinfo.SiteNum;
			parameters[2].Value = SiteChildinfo.SiteName;
			parameters[3].Value = SiteChildinfo.Pname;
			parameters[4].Value = SiteChildinfo.tel;
			parameters[5].Value = SiteChildinfo.SiteAdd;
			parameters[6].Value = SiteChildinfo.states;



            return parameters;
        }

        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_SiteChild GetInfoFromReader(SqlDataReader rdr)
        {
            M_SiteChild siteChild = new M_SiteChild();
            // Each column is read through ToString first, so a DBNull becomes an empty string
            // before DataConverter.CLng converts the numeric columns S_ID and states.
            siteChild.S_ID = DataConverter.CLng(rdr["S_ID"].ToString());
            siteChild.SiteNum = rdr["SiteNum"].ToString();
            siteChild.SiteName = rdr["SiteName"].ToString();
            siteChild.Pname = rdr["Pname"].ToString();
            siteChild.tel = rdr["tel"].ToString();
            siteChild.SiteAdd = rdr["SiteAdd"].ToString();
            siteChild.states = DataConverter.CLng(rdr["states"].ToString());
            

            // The reader is closed after one row, so nothing may read from it once this method
            // returns.
            rdr.Close();
            rdr.Dispose();
            return siteChild;
        }
        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_SiteChild GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_SiteChild siteChild = new M_SiteChild();
            // Only Rows[0] is copied and any later rows are ignored. An empty table yields a blank
            // model with default field values.
            if (Rowsinfo.Rows.Count > 0)
            {
                siteChild.S_ID = DataConverter.CLng(Rowsinfo.Rows[0]["S_ID"].ToString());
                siteChild.SiteNum = Rowsinfo.Rows[0]["SiteNum"].ToString();
                siteChild.SiteName = Rowsinfo.Rows[0]["SiteName"].ToString();
                siteChild.Pname = Rowsinfo.Rows[0]["Pname"].ToString();
                siteChild.tel = Rowsinfo.Rows[0]["tel"].ToString();
                siteChild.SiteAdd = Rowsinfo.Rows[0]["SiteAdd"].ToString();
                siteChild.states = DataConverter.CLng(Rowsinfo.Rows[0]["states"].ToString());
                
            }

            return siteChild;
        }


        #endregion  内部专用程序
    }

}
