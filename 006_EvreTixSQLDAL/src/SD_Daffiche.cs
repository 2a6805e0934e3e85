/*
 * Maps M_Daffiche records to and from SQL Server through PR_Daffiche_* stored procedures,
 * implementing ID_Daffiche. The insert, update and insert-or-update calls all build their seven
 * parameters through GetParameters, so they send the same field set, while delete and select by
 * key send only @Dafficheid. Reads return either a DataTable from SqlHelper.ExecuteTable or a
 * single M_Daffiche filled from the first row by GetInfoFromReader. All database access goes
 * through SqlHelper, and the class keeps no fields between calls.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_Daffiche : ID_Daffiche
    {
        #region 构造函数
        public SD_Daffiche()
		{}
		#endregion

        #region GetInsert
        /// <summary>
        /// Sends all seven fields from GetParameters, plus a separate output parameter, to
        /// PR_Daffiche_GetInsert through SqlHelper.Getprretrun, and returns that call's result
        /// converted to int by SqlHelper.ObjectToInt32.
        /// </summary>
        public int GetInsert(M_Daffiche daffiche)
        {
            string sqlInsert="PR_Daffiche_GetInsert";
		    SqlParameter[] parms = GetParameters(daffiche);
            SqlParameter prmDafficheid = new SqlParameter("@Dafficheid", SqlDbType.Int);
            // The output direction lets the procedure hand a value back through this parameter
            // instead of a result set.
            prmDafficheid.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlInsert, parms, prmDafficheid));
        }
        #endregion

        #region GetUpdate
        public bool GetUpdate(M_Daffiche daffiche)
        {
            string sqlUpdate="PR_Daffiche_GetUpdate";
            SqlParameter[] parms = GetParameters(daffiche);
            return SqlHelper.ExecuteProc(sqlUpdate,parms);
        }
        #endregion 

        #region InsertUpdate
        /// <summary>
        /// Sends the same parameter set again and leaves the choice between insert and update to
        /// PR_Daffiche_InsertUpdate.
        /// </summary>
        public bool InsertUpdate(M_Daffiche daffiche)
        {
      	    string sqlInsertUpdate="PR_Daffiche_InsertUpdate";
		    SqlParameter[] parms = GetParameters(daffiche);
            return SqlHelper.ExecuteProc(sqlInsertUpdate, parms);
	    }
	    #endregion

        #region GetDelete
        public bool GetDelete(int DafficheID)
        {
		    string sqlDelete="PR_Daffiche_GetDelete";
		    SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("@Dafficheid",SqlDbType.Int, 4)
			                            };
            parms[0].Value = DafficheID;
		    return SqlHelper.ExecuteProc(sqlDelete,parms);
	    }
		#endregion
		
	    #region Delete_Where
        public bool Delete_Where(string strSQL)
        {
		    string sqlDelete="PR_Daffiche_Delete_Where";
		    SqlParameter[] parms={
			                        new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500)
								    };
            parms[0].Value = strSQL;
		    return SqlHelper.ExecuteProc(sqlDelete,parms);
	    }
	    #endregion

	    #region GetSelect
		/// <summary>
		/// Reads at most one row. A found row goes through GetInfoFromReader, and no row yields a
		/// newly constructed M_Daffiche, so callers never get null and must tell a miss apart by
		/// its field values.
		/// </summary>
		public M_Daffiche GetSelect(int DafficheID)
		{
			SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("@Dafficheid",SqlDbType.Int, 4)
			                                 };
            parms[0].Value = DafficheID;
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_Daffiche_GetSelect",parms))
			{
				if(rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_Daffiche();
				}
			}
		}
		#endregion

        #region Select_Where
        /// <summary>
        /// The three strings go to PR_Daffiche_Select_Where as the filter, column list and
        /// ordering, declared as 500, 500 and 250 characters.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
		    string sqlSelect="PR_Daffiche_Select_Where";
		    SqlParameter[] parms={
			                        new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
			                        new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
									new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)
								   };
            parms[0].Value = strSQL;
            parms[1].Value = strSelect;
            parms[2].Value = Orderby;
		    return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sqlSelect,parms);
        }
        #endregion

        #region Select_All
        public DataTable Select_All()
        {
		    string sqlSelect="PR_Daffiche_Select_All";
		    // A null parameter array is passed because this procedure takes no arguments.
		    return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sqlSelect, null);
        }
        #endregion

        #region GetParameters
        /// <summary>
        /// Each array index is set from the model field of the same name, so adding a column means
        /// adding both the parameter and its assignment at matching positions.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Daffiche Dafficheinfo)
        {
			SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("@Dafficheid",SqlDbType.Int, 4),
                new SqlParameter("@DafficheTitle",SqlDbType.NVarChar, 1000),
                new SqlParameter("@Duserstate",SqlDbType.Int, 4),
                new SqlParameter("@Dsendto",SqlDbType.Int, 4),
                new SqlParameter("@Daddtime",SqlDbType.DateTime, 8),
                new SqlParameter("@DafficheContent",SqlDbType.NText),
                new SqlParameter("@DendTime",SqlDbType.DateTime, 8)};
            parms[0].Value = Dafficheinfo.Dafficheid;
            parms[1].Value = Dafficheinfo.DafficheTitle;
            parms[2].Value = Dafficheinfo.Duserstate;
            parms[3].Value = Dafficheinfo.Dsendto;
            parms[4].Value = Dafficheinfo.Daddtime;
            parms[5].Value = Dafficheinfo.DafficheContent;
            parms[6].Value = Dafficheinfo.DendTime;
		
		    return parms;
        }
        #endregion

        #region GetInfoFromReader
        private static M_Daffiche GetInfoFromReader(SqlDataReader rdr)
		{
			M_Daffiche Dafficheinfo=new M_Daffiche();
						 // Each column is read by name and turned into text first, then converted
						 // with DataConverter.CLng or CDate; text columns stay strings. A database
						 // null becomes an empty string through ToString before conversion.
						 Dafficheinfo.Dafficheid = DataConverter.CLng(rdr["Dafficheid"].ToString());
			Dafficheinfo.DafficheTitle = rdr["DafficheTitle"].ToString();
						 Dafficheinfo.Duserstate = DataConverter.CLng(rdr["Duserstate"].ToString());
						 Dafficheinfo.Dsendto = DataConverter.CLng(rdr["Dsendto"].ToString());
						 Dafficheinfo.Daddtime = DataConverter.CDate(rdr["Daddtime"].ToString());
			Dafficheinfo.DafficheContent = rdr["DafficheContent"].ToString();
						 Dafficheinfo.DendTime = DataConverter.CDate(rdr["DendTime"].ToString());
		
            // The reader is closed here, so only the first row is ever consumed; GetSelect's using
            // block then disposes it again on exit.
            rdr.Close();
            rdr.Dispose();
			return Dafficheinfo;
		}
		#endregion

        #region GetInfoFromDataTable
        /// <summary>
        /// Uses the same mapping as GetInfoFromReader but from the first row of a DataTable; an
        /// empty table returns a fresh M_Daffiche, and any further rows are ignored.
        /// </summary>
        private static M_Daffiche GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Daffiche Dafficheinfo=new M_Daffiche();
		    if (Rowsinfo.Rows.Count > 0)
			{
						 Dafficheinfo.Dafficheid = DataConverter.CLng(Rowsinfo.Rows[0]["Dafficheid"].ToString());
			Dafficheinfo.DafficheTitle = Rowsinfo.Rows[0]["DafficheTitle"].ToString();
						 Dafficheinfo.Duserstate = DataConverter.CLng(Rowsinfo.Rows[0]["Duserstate"].ToString());
						 Dafficheinfo.Dsendto = DataConverter.CLng(Rowsinfo.Rows[0]["Dsendto"].ToString());
						 Dafficheinfo.Daddtime = DataConverter.CDate(Rowsinfo.Rows[0]["Daddtime"].ToString());
			Dafficheinfo.DafficheContent = Rowsinfo.Rows[0]["DafficheContent"].ToString();
						 Dafficheinfo.DendTime = DataConverter.CDate(Rowsinfo.Rows[0]["DendTime"].ToString());
			}
			return Dafficheinfo;
		}
		#endregion
    }
}
