/*
 * Reads and writes M_DChat records through the PR_DChat_* stored procedures, passing each value as
 * a typed SqlParameter. Insert, update and insert-or-update all send the same eight parameters
 * that GetParameters builds from one M_DChat, so each procedure gets the whole record, ID
 * included. A single-row read goes through a data reader and GetInfoFromReader, which maps the
 * columns back onto a model. List reads return a DataTable straight from SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_DChat : EvreTix.IDAL.ID_DChat
    {
        public SD_DChat()
        {
        }
        public bool GetInsert(M_DChat dChat)
        {
            const string enableCount_proc = "PR_DChat_GetInsert";
            SqlParameter[] enableParam = GetParameters(dChat);
            return SqlHelper.ExecuteProc(enableCount_proc, enableParam);
        }
        public bool GetUpdate(M_DChat dChat)
        {
            const string enableCount_proc = "PR_DChat_GetUpdate";
            SqlParameter[] enableParam = GetParameters(dChat);
            return SqlHelper.ExecuteProc(enableCount_proc, enableParam);
        }
        /// <summary>
        /// This sends the same parameter set as GetInsert and GetUpdate; the PR_DChat_InsertUpdate
        /// procedure decides which of the two actions is taken.
        /// </summary>
        public bool InsertUpdate(M_DChat dChat)
        {
            const string enableCount_proc = "PR_DChat_InsertUpdate";
            SqlParameter[] enableParam = GetParameters(dChat);
            return SqlHelper.ExecuteProc(enableCount_proc, enableParam);
        }
        public bool GetDelete(int DChatID)
        {
            const string enableCount_proc = "PR_DChat_GetDelete";
            SqlParameter[] enableParam = { new SqlParameter("@ChatID", SqlDbType.Int, 4) };
            enableParam[0].Value = DChatID;
            return SqlHelper.ExecuteProc(enableCount_proc, enableParam);
        }

        public bool Delete_Where(string strSQL)
        {
            const string enableCount_proc = "PR_DChat_Delete_Where";
            SqlParameter[] enableParam = { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
            enableParam[0].Value = strSQL;

            return SqlHelper.ExecuteProc(enableCount_proc, enableParam);
        }


        public M_DChat GetSelect(int DChatID)
        {
            SqlParameter[] enableParam = { new SqlParameter("@ChatID", SqlDbType.Int, 4) };
            enableParam[0].Value = DChatID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_DChat_GetSelect", enableParam))
            {
                // A missing row does not yield null. The else branch returns a new M_DChat, so
                // callers must check its fields to tell found from not found.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_DChat();
                }
            }
        }

        /// <summary>
        /// The three strings become the procedure's where, select and order-by parameters, in that
        /// order. The result comes back as a DataTable, not as models.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            const string enableCount_proc = "PR_DChat_Select_Where";
            SqlParameter[] enableParam ={ new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
										   new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
										   new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};

            enableParam[0].Value = strSQL;
            enableParam[1].Value = strSelect;
            enableParam[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, enableCount_proc, enableParam);
        }
        public DataTable Select_All()
        {
            const string enableCount_proc = "PR_DChat_Select_All";


            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, enableCount_proc);
        }

        #region private

        private static SqlParameter[] GetParameters(M_DChat DChatinfo)
        {
            // These are the eight parameters in column order. Ccontent is NText with no size
            // given, and DateTime's size of 8 matches SQL Server's storage for that type.
            SqlParameter[] enableParam = { new SqlParameter("@ChatID", SqlDbType.Int, 4),
										  new SqlParameter("@Ctitle",SqlDbType.NVarChar,1000),
										  new SqlParameter("@Ccontent",SqlDbType.NText),
										  new SqlParameter("@Caddtime",SqlDbType.DateTime, 8),
										  new SqlParameter("@Cadduser",SqlDbType.NVarChar,255),
										  new SqlParameter("@Ctouid",SqlDbType.Int, 4),
										  new SqlParameter("@Ctouname",SqlDbType.NVarChar,255),
										  new SqlParameter("@ChatType",SqlDbType.Int, 4)};
            enableParam[0].Value = DChatinfo.ChatID;
            enableParam[1].Value = DChatinfo.Ctitle;
            enableParam[2].Value = DChatinfo.Ccontent;
            enableParam[3].Value = DChatinfo.Caddtime;
            enableParam[4].Value = DChatinfo.Cadduser;
            enableParam[5].Value = DChatinfo.Ctouid;
            enableParam[6].Value = DChatinfo.Ctouname;
            enableParam[7].Value = DChatinfo.ChatType;
            return enableParam;
        }
        private static M_DChat GetInfoFromReader(SqlDataReader rdr)
        {
            M_DChat DChatinfo = new M_DChat();
            // Each column is read by name and first turned into a string, so a DBNull value
            // becomes an empty string; DataConverter then converts the numeric and date fields.
            DChatinfo.ChatID = DataConverter.CLng(rdr["ChatID"].ToString());
            DChatinfo.Ctitle = rdr["Ctitle"].ToString();
            DChatinfo.Ccontent = rdr["Ccontent"].ToString();
            DChatinfo.Caddtime = DataConverter.CDate(rdr["Caddtime"].ToString());
            DChatinfo.Cadduser = rdr["Cadduser"].ToString();
            DChatinfo.Ctouid = DataConverter.CLng(rdr["Ctouid"].ToString());
            DChatinfo.Ctouname = rdr["Ctouname"].ToString();
            DChatinfo.ChatType = DataConverter.CLng(rdr["ChatType"].ToString());
            // The reader is closed and disposed here, after its one row is read, and GetSelect's
            // using block disposes it once more on exit.
            rdr.Close();
            rdr.Dispose();
            return DChatinfo;
        }
        private static M_DChat GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_DChat DChatinfo = new M_DChat();
            // Only the first row is mapped; an empty table leaves the model as newly constructed.
            if (Rowsinfo.Rows.Count > 0)
            {
                DChatinfo.ChatID = DataConverter.CLng(Rowsinfo.Rows[0]["ChatID"].ToString());
                DChatinfo.Ctitle = Rowsinfo.Rows[0]["Ctitle"].ToString();
                DChatinfo.Ccontent = Rowsinfo.Rows[0]["Ccontent"].ToString();
                DChatinfo.Caddtime = DataConverter.CDate(Rowsinfo.Rows[0]["Caddtime"].ToString());
                DChatinfo.Cadduser = Rowsinfo.Rows[0]["Cadduser"].ToString();
                DChatinfo.Ctouid = DataConverter.CLng(Rowsinfo.Rows[0]["Ctouid"].ToString());
                DChatinfo.Ctouname = Rowsinfo.Rows[0]["Ctouname"].ToString();
                DChatinfo.ChatType = DataConverter.CLng(Rowsinfo.Rows[0]["ChatType"].ToString());
            }
            return DChatinfo;
        }
        #endregion

    }
}
