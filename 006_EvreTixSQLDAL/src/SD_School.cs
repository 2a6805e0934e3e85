/*
 * Moves school records between the M_School model and the database, mostly through stored
 * procedures called via SqlHelper. Insert, update and insert-or-update share one eight-parameter
 * array built by GetParameters, so all three procedures receive the same fields in the same order.
 * Reads return either a DataTable straight from SqlHelper or, for a single row, an M_School filled
 * by GetInfoFromReader. Select_Context_Where is the one method that builds its own text query
 * against the ZL_School table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields, so each method builds its own parameters and makes its own call.
    /// </summary>
    public class SD_School : EvreTix.IDAL.ID_School
    {

        /// <summary>
        /// 新增
        /// </summary>
        public bool GetInsert(EvreTix.Model.M_School school)
        {
            string SP_Name = "PR_School_GetInsert";
            // The ID field is sent here as well, as in every call that uses GetParameters.
            SqlParameter[] parameters = GetParameters(school);

            // Returns the result of SqlHelper.ExecuteProc; nothing here catches exceptions, so any
            // that SqlHelper throws reach the caller.
            return SqlHelper.ExecuteProc(SP_Name, parameters);

        }


        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_School school)
        {
            string SP_Name = "PR_School_GetUpdate";
            SqlParameter[] parameters = GetParameters(school);

            return SqlHelper.ExecuteProc(SP_Name, parameters);

        }



        /// <summary>
        /// 更新或新增
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_School school)
        {
            string SP_Name = "PR_School_InsertUpdate";
            SqlParameter[] parameters = GetParameters(school);

            // Uses the same parameter set as insert and update; choosing between the two is left
            // to PR_School_InsertUpdate.
            return SqlHelper.ExecuteProc(SP_Name, parameters);
        }


        /// <summary>
        /// 删除数据
        /// </summary>
        public bool GetDelete(int SchoolID)
        {
            string SP_Name = "PR_School_GetDelete";
            // @ID is declared as a 4-byte Int, matching the int SchoolID argument.
            SqlParameter[] parameters = { new SqlParameter("@ID",SqlDbType.Int,4)};

            parameters[0].Value = SchoolID;
            return SqlHelper.ExecuteProc(SP_Name, parameters);

        }

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string SP_Name = "PR_School_Delete_Where";

            // The caller's text becomes the @WhereCondition value, declared NVarChar(500); how it
            // is applied is up to PR_School_Delete_Where.
            SqlParameter[] parameters ={
										  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
									  };


            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(SP_Name, parameters);

        }


        /// <summary>
        /// 选择单行
        /// </summary>
        public EvreTix.Model.M_School GetSelect(int SchoolID)
        {

            SqlParameter[] parameters = { new SqlParameter("@ID",SqlDbType.Int,4)};

            parameters[0].Value = SchoolID;
            // GetInfoFromReader closes and disposes the reader before returning, and the using
            // block disposes it again on exit.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_School_GetSelect", parameters))
            {
                // Only the first row is read; an ID that matches no row yields a new M_School with
                // default values rather than null, so callers must check its fields instead of
                // testing for null.
                if (rdr.Read())
                {
                    
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new EvreTix.Model.M_School();
                }
            }
        }


        /// <summary>
        /// 利用条件选择多行
        /// </summary>
        public DataTable Select_Where(string strSQL, string Orderby)
        {

            string SP_Name = "PR_School_Select_Where";

            // The where text may be up to 500 characters and the order-by text up to 250.
            SqlParameter[] parameters ={
										  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
										  new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
									  };


            parameters[0].Value = strSQL;
            parameters[1].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SP_Name, parameters);

        }




        public DataTable Select_All()
        {
            string SP_Name = "PR_School_Select_All";

            // No parameters are needed, so null is passed for the parameter array.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SP_Name, null);
        }

        public DataTable Select_Paged()
        {
            string SP_Name = "PR_School_Select_Paged";
            // No page index or page size is sent, so any paging is left to PR_School_Select_Paged.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SP_Name, null);
        }



        /// <summary>
        /// 利用条件选择上下文
        /// </summary>
        public DataTable Select_Context_Where(string context,string where,string orderby)
        {
            // context supplies the column list and where the condition, both placed into the SQL
            // text as given; for context "ID,SchoolName", where "Visage=1" and orderby "ID desc",
            // the text becomes select ID,SchoolName from ZL_School where Visage=1 Order By ID
            // desc.
            string SP_Name = "select " + context + " from ZL_School where " + where;
            // A null or empty orderby leaves out the Order By clause.
            if (!string.IsNullOrEmpty(orderby))
            {
                SP_Name = SP_Name + " Order By " + orderby;
            }

            // Runs as CommandType.Text with an empty parameter array.
            return SqlHelper.ExecuteTable(CommandType.Text, SP_Name,new SqlParameter[]{});

        }





        /// <summary>
        /// 设置参数
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_School Schoolinfo)
        {
            // The Value assignments below go by index 0 to 7, so adding or moving a parameter
            // means changing both lists together.
            SqlParameter[] parameters = {
										 
										 new SqlParameter("@ID", SqlDbType.Int,4),
										 new SqlParameter("@SchoolName", SqlDbType.NVarChar,255),
										 new SqlParameter("@Country", SqlDbType.NVarChar,255),
										 new SqlParameter("@Province", SqlDbType.NVarChar,255),
										 new SqlParameter("@SchoolType", SqlDbType.Int,4),
										 new SqlParameter("@Visage", SqlDbType.Int,4),
										 new SqlParameter("@Addtime", SqlDbType.DateTime,8),
										 new SqlParameter("@SchoolInfo", SqlDbType.NText)};


            parameters[0].Value = Schoolinfo.ID;
            parameters[1].Value = Schoolinfo.SchoolName;
            parameters[2].Value = Schoolinfo.Country;
            parameters[3].Value = Schoolinfo.Province;
            parameters[4].Value = Schoolinfo.SchoolType;
            parameters[5].Value = Schoolinfo.Visage;
            parameters[6].Value = Schoolinfo.Addtime;
            parameters[7].Value = Schoolinfo.SchoolInfo;


            return parameters;
        }


        /// <summary>
        /// 利用SqlDataReader设置实体
        /// </summary>
        private static EvreTix.Model.M_School GetInfoFromReader(SqlDataReader rdr)
        {
                EvreTix.Model.M_School model = new EvreTix.Model.M_School();
                // Each column is read by name and turned into a string first, then parsed by
                // DataConverter.CLng or CDate; a DBNull column becomes an empty string before
                // conversion.
                model.ID = DataConverter.CLng(rdr["ID"].ToString());
                model.SchoolName = rdr["SchoolName"].ToString();
                model.Country = rdr["Country"].ToString();
                model.Province = rdr["Province"].ToString();
                model.SchoolType = DataConverter.CLng(rdr["SchoolType"].ToString());
                model.Visage = DataConverter.CLng(rdr["Visage"].ToString());
                model.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
                model.SchoolInfo = rdr["SchoolInfo"].ToString();

            // Closing here ends the reader for the caller too, so this must be the last use of
            // rdr.
            rdr.Close();
            rdr.Dispose();
            return model;
        }

        /// <summary>
        /// 利用DataTable设置实体
        /// </summary>
        private static EvreTix.Model.M_School GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_School model = new EvreTix.Model.M_School();
            // An empty table yields a default M_School, as GetSelect does when no row is found;
            // when there are several rows, only row 0 is read.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString().ToString());
                model.SchoolName = Rowsinfo.Rows[0]["SchoolName"].ToString().ToString();
                model.Country = Rowsinfo.Rows[0]["Country"].ToString().ToString();
                model.Province = Rowsinfo.Rows[0]["Province"].ToString().ToString();
                model.SchoolType = DataConverter.CLng(Rowsinfo.Rows[0]["SchoolType"].ToString().ToString());
                model.Visage = DataConverter.CLng(Rowsinfo.Rows[0]["Visage"].ToString().ToString());
                model.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString().ToString());
                model.SchoolInfo = Rowsinfo.Rows[0]["SchoolInfo"].ToString().ToString();

            }
            return model;
        }


    }
}
