/*
 * Reads and writes rows of ZL_Client_Basic for the ID_Client_Basic contract, mostly through stored
 * procedures called via SqlHelper. Insert, update and insert-or-update all send the same
 * 24-parameter set from GetParameters, and Flow serves as the row key for single-row delete and
 * select. A single-row select maps the first reader row with GetInfoFromReader, which closes the
 * reader, and returns an unfilled M_Client_Basic when no row exists. The list queries return
 * DataTables: one filtered by caller-supplied text, one with all rows, and one with the newest
 * rows by Add_Date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// The class holds no fields, so each method is independent, and one instance can be reused
    /// across calls.
    /// </summary>
    public class SD_Client_Basic : ID_Client_Basic
    {

        #region  构造函数
        public SD_Client_Basic()
        {

        }
        #endregion

        #region  成员方法
        public bool GetInsert(EvreTix.Model.M_Client_Basic clientBasic)
        {
            string strProcedureName = "PR_Client_Basic_GetInsert";
            // The parameter set always includes @Flow, even for insert, so the procedure receives
            // whatever key value the entity holds.
            SqlParameter[] Parameters = GetParameters(clientBasic);
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        public bool GetUpdate(EvreTix.Model.M_Client_Basic clientBasic)
        {
            string strProcedureName = "PR_Client_Basic_GetUpdate";
            SqlParameter[] Parameters = GetParameters(clientBasic);
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        public bool InsertUpdate(EvreTix.Model.M_Client_Basic clientBasic)
        {
            string strProcedureName = "PR_Client_Basic_InsertUpdate";
            SqlParameter[] Parameters = GetParameters(clientBasic);
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }
        public bool GetDelete(int Client_BasicID)
        {
            // Flow is the key column, and Client_BasicID is bound to it as an Int parameter.
            string strSql = "DELETE FROM ZL_Client_Basic WHERE Flow=@Flow";
            SqlParameter[] Parameters = {
					new SqlParameter("@Flow", SqlDbType.Int,4)	};
            Parameters[0].Value = Client_BasicID;
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }
        public bool Delete_Where(string strSQL)
        {
            // The condition text is passed as a value of up to 500 characters, and the procedure
            // applies it.
            string strProcedureName = "PR_Client_Basic_Delete_Where";
            SqlParameter[] Parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)	};
            Parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strProcedureName, Parameters);
        }

        public EvreTix.Model.M_Client_Basic GetSelect(int Client_BasicID)
        {
            SqlParameter[] Parameters = {
					new SqlParameter("@Flow", SqlDbType.Int,4)	};
            Parameters[0].Value = Client_BasicID;
            // Looks the row up by Flow through the stored procedure.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.StoredProcedure, "PR_Client_Basic_GetSelect", Parameters))
            {
                if (rdr.Read())
                {
                    // The mapper closes the reader itself before the using block disposes it.
                    return GetInfoFromReader(rdr);

                }
                else
                {
                    // When no row exists, callers get an empty entity rather than null.
                    return new M_Client_Basic();
                }
            }
        }

        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strProcedureName = "PR_Client_Basic_Select_Where";
            // The where, select and order-by fragments are forwarded unchanged, limited to 500,
            // 500 and 250 characters.
            SqlParameter[] Parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
					};
            Parameters[0].Value = strSQL;
            Parameters[1].Value = strSelect;
            Parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strProcedureName, Parameters);
        }

        public DataTable Select_All()
        {
            string strProcedureName = "PR_Client_Basic_Select_All";
            // No parameters are sent, so the procedure returns the whole table.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strProcedureName);
        }

        public DataTable SelectNew(int count)
        {
            string sql = "SELECT ";
            // A count of 5 gives "SELECT top 5 * FROM ZL_Client_Basic ORDER BY Add_Date DESC". A
            // count of 0 or less omits TOP and returns every row, newest first.
            if (count > 0) { sql += "top " + count; }
            sql += " * FROM ZL_Client_Basic ORDER BY Add_Date DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sql);
        }

        #endregion  成员方法


        #region  私有方法
        private static SqlParameter[] GetParameters(M_Client_Basic Client_Basicinfo)
        {
            // The values below are assigned by array index, so this declaration order must match
            // those indices. Inserting a parameter in the middle would shift every later value
            // onto the wrong name.
            SqlParameter[] sqlParameters = {
					new SqlParameter("@Flow", SqlDbType.Int,4),
					new SqlParameter("@Code", SqlDbType.VarChar,50),
					new SqlParameter("@P_name", SqlDbType.VarChar,12),
					new SqlParameter("@P_alias", SqlDbType.VarChar,12),
					new SqlParameter("@Client_Upper", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Area", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Calling", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Value", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Credit", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Importance", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Connection", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Group", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Source", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Phase", SqlDbType.NVarChar,50),
					new SqlParameter("@Client_Type", SqlDbType.Char),
					new SqlParameter("@Add_Date", SqlDbType.DateTime,8),
					new SqlParameter("@Add_Name", SqlDbType.NVarChar,50),
					new SqlParameter("@Unit_Name", SqlDbType.NVarChar,12),
					new SqlParameter("@Unit_Post", SqlDbType.NVarChar,12),
					new SqlParameter("@Unit_Title", SqlDbType.NVarChar,12),
					new SqlParameter("@Unit_Class", SqlDbType.NVarChar,12),
					new SqlParameter("@Unit_Operation", SqlDbType.NVarChar,12),
					new SqlParameter("@Unit_Address", SqlDbType.NVarChar,50),
					new SqlParameter("@Title", SqlDbType.NVarChar,1000)			};
            // For example, index 0 is @Flow and index 23 is @Title. Each index here must name the
            // field declared at the same position above.
            sqlParameters[0].Value = Client_Basicinfo.Flow;
            sqlParameters[1].Value = Client_Basicinfo.Code;
            sqlParameters[2].Value = Client_Basicinfo.P_name;
            sqlParameters[3].Value = Client_Basicinfo.P_alias;
            sqlParameters[4].Value = Client_Basicinfo.Client_Upper;
            sqlParameters[5].Value = Client_Basicinfo.Client_Area;
            sqlParameters[6].Value = Client_Basicinfo.Client_Calling;
            sqlParameters[7].Value = Client_Basicinfo.Client_Value;
            sqlParameters[8].Value = Client_Basicinfo.Client_Credit;
            sqlParameters[9].Value = Client_Basicinfo.Client_Importance;
            sqlParameters[10].Value = Client_Basicinfo.Client_Connection;
            sqlParameters[11].Value = Client_Basicinfo.Client_Group;
            sqlParameters[12].Value = Client_Basicinfo.Client_Source;
            sqlParameters[13].Value = Client_Basicinfo.Client_Phase;
            // @Client_Type is declared as Char with no size given.
            sqlParameters[14].Value = Client_Basicinfo.Client_Type;
            sqlParameters[15].Value = Client_Basicinfo.Add_Date;
            sqlParameters[16].Value = Client_Basicinfo.Add_Name;
            sqlParameters[17].Value = Client_Basicinfo.Unit_Name;
            sqlParameters[18].Value = Client_Basicinfo.Unit_Post;
            sqlParameters[19].Value = Client_Basicinfo.Unit_Title;
            sqlParameters[20].Value = Client_Basicinfo.Unit_Class;
            sqlParameters[21].Value = Client_Basicinfo.Unit_Operation;
            sqlParameters[22].Value = Client_Basicinfo.Unit_Address;
            sqlParameters[23].Value = Client_Basicinfo.Title;
            return sqlParameters;
        }

        private static EvreTix.Model.M_Client_Basic GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Client_Basic Client_Basicinfo = new EvreTix.Model.M_Client_Basic();
            // NULL columns become "" through DBNull.ToString(). String fields therefore hold ""
            // rather than null, and Flow and Add_Date receive "" for conversion.
            Client_Basicinfo.Flow = DataConverter.CLng(rdr["Flow"].ToString());
            Client_Basicinfo.Code = rdr["Code"].ToString();
            Client_Basicinfo.P_name = rdr["P_name"].ToString();
            Client_Basicinfo.P_alias = rdr["P_alias"].ToString();
            Client_Basicinfo.Client_Upper = rdr["Client_Upper"].ToString();
            Client_Basicinfo.Client_Area = rdr["Client_Area"].ToString();
            Client_Basicinfo.Client_Calling = rdr["Client_Calling"].ToString();
            Client_Basicinfo.Client_Value = rdr["Client_Value"].ToString();
            Client_Basicinfo.Client_Credit = rdr["Client_Credit"].ToString();
            Client_Basicinfo.Client_Importance = rdr["Client_Importance"].ToString();
            Client_Basicinfo.Client_Connection = rdr["Client_Connection"].ToString();
            Client_Basicinfo.Client_Group = rdr["Client_Group"].ToString();
            Client_Basicinfo.Client_Source = rdr["Client_Source"].ToString();
            Client_Basicinfo.Client_Phase = rdr["Client_Phase"].ToString();
            Client_Basicinfo.Client_Type = rdr["Client_Type"].ToString();
            Client_Basicinfo.Add_Date = DataConverter.CDate(rdr["Add_Date"].ToString());
            Client_Basicinfo.Add_Name = rdr["Add_Name"].ToString();
            Client_Basicinfo.Unit_Name = rdr["Unit_Name"].ToString();
            Client_Basicinfo.Unit_Post = rdr["Unit_Post"].ToString();
            Client_Basicinfo.Unit_Title = rdr["Unit_Title"].ToString();
            Client_Basicinfo.Unit_Class = rdr["Unit_Class"].ToString();
            Client_Basicinfo.Unit_Operation = rdr["Unit_Operation"].ToString();
            Client_Basicinfo.Unit_Address = rdr["Unit_Address"].ToString();
            Client_Basicinfo.Title = rdr["Title"].ToString();
            // Closing here ends the reader, so only one row is ever mapped per call.
            rdr.Close();
            rdr.Dispose();
            return Client_Basicinfo;
        }

        private static EvreTix.Model.M_Client_Basic GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Client_Basic Client_Basicinfo = new EvreTix.Model.M_Client_Basic();
            // Only the first row is copied. An empty table returns an entity with nothing
            // assigned.
            if (Rowsinfo.Rows.Count > 0)
            {
                Client_Basicinfo.Flow = DataConverter.CLng(Rowsinfo.Rows[0]["Flow"].ToString());
                Client_Basicinfo.Code = Rowsinfo.Rows[0]["Code"].ToString();
                Client_Basicinfo.P_name = Rowsinfo.Rows[0]["P_name"].ToString();
                Client_Basicinfo.P_alias = Rowsinfo.Rows[0]["P_alias"].ToString();
                Client_Basicinfo.Client_Upper = Rowsinfo.Rows[0]["Client_Upper"].ToString();
                Client_Basicinfo.Client_Area = Rowsinfo.Rows[0]["Client_Area"].ToString();
                Client_Basicinfo.Client_Calling = Rowsinfo.Rows[0]["Client_Calling"].ToString();
                Client_Basicinfo.Client_Value = Rowsinfo.Rows[0]["Client_Value"].ToString();
                Client_Basicinfo.Client_Credit = Rowsinfo.Rows[0]["Client_Credit"].ToString();
                Client_Basicinfo.Client_Importance = Rowsinfo.Rows[0]["Client_Importance"].ToString();
                Client_Basicinfo.Client_Connection = Rowsinfo.Rows[0]["Client_Connection"].ToString();
                Client_Basicinfo.Client_Group = Rowsinfo.Rows[0]["Client_Group"].ToString();
                Client_Basicinfo.Client_Source = Rowsinfo.Rows[0]["Client_Source"].ToString();
                Client_Basicinfo.Client_Phase = Rowsinfo.Rows[0]["Client_Phase"].ToString();
                Client_Basicinfo.Client_Type = Rowsinfo.Rows[0]["Client_Type"].ToString();
                Client_Basicinfo.Add_Date = DataConverter.CDate(Rowsinfo.Rows[0]["Add_Date"].ToString());
                Client_Basicinfo.Add_Name = Rowsinfo.Rows[0]["Add_Name"].ToString();
                Client_Basicinfo.Unit_Name = Rowsinfo.Rows[0]["Unit_Name"].ToString();
                Client_Basicinfo.Unit_Post = Rowsinfo.Rows[0]["Unit_Post"].ToString();
                Client_Basicinfo.Unit_Title = Rowsinfo.Rows[0]["Unit_Title"].ToString();
                Client_Basicinfo.Unit_Class = Rowsinfo.Rows[0]["Unit_Class"].ToString();
                Client_Basicinfo.Unit_Operation = Rowsinfo.Rows[0]["Unit_Operation"].ToString();
                Client_Basicinfo.Unit_Address = Rowsinfo.Rows[0]["Unit_Address"].ToString();
                Client_Basicinfo.Title = Rowsinfo.Rows[0]["Title"].ToString();
            }
            return Client_Basicinfo;
        }
        #endregion  私有方法
    }
}
