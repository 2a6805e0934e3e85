/*
 * Reads and writes scheme-info records in SQL Server, with each operation calling one named stored
 * procedure through SqlHelper. The three write methods differ only in procedure name and share
 * GetParameters, which maps the six model fields to named parameters. Single-record reads turn the
 * first reader row into an M_SchemeInfo through GetInfoFromReader, while the table reads hand back
 * SqlHelper's DataTable as is. Filter, column and ordering texts go to the procedures as plain
 * parameter values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
     public class SD_SchemeInfo:ID_SchemeInfo
     {
       public SD_SchemeInfo()
	   {
	   }


	   /// <summary>
	   /// Returns whatever SqlHelper.ExecuteProc reports, so the meaning of true or false comes
	   /// from that helper; the ID field is sent on insert as well.
	   /// </summary>
	   public bool GetInsert(M_SchemeInfo schemeInfo)
	   {
			string sp_name = "PR_SchemeInfo_GetInsert";
			SqlParameter[] parameters = GetParameters(schemeInfo);
			return SqlHelper.ExecuteProc( sp_name , parameters );
	  }

	   public bool GetUpdate(M_SchemeInfo schemeInfo)
	  {
			string sp_name = "PR_SchemeInfo_GetUpdate";
			SqlParameter[] parameters = GetParameters(schemeInfo);
			return SqlHelper.ExecuteProc( sp_name , parameters );
	  }

	   public bool InsertUpdate(M_SchemeInfo schemeInfo)
	  {
			string sp_name = "PR_SchemeInfo_InsertUpdate";
			SqlParameter[] parameters = GetParameters(schemeInfo);
			return SqlHelper.ExecuteProc( sp_name , parameters );
	  }

		public bool GetDelete( int SchemeInfoID)
		{
			string sp_name = "PR_SchemeInfo_GetDelete";

			// The key travels as the single 4-byte Int parameter @ID, matching the one built by
			// GetParameters and GetSelect.
			SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@ID",SqlDbType.Int,4)					};
			parameters[0].Value = SchemeInfoID;
			return SqlHelper.ExecuteProc( sp_name , parameters );
		}


		public bool Delete_Where(string strSQL)
		{
			string sp_name = "PR_SchemeInfo_Delete_Where";

			// The caller's condition text is bound as a 500-character NVarChar value, so SqlClient
			// cuts longer input to 500 characters before the procedure sees it.
			SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)};
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc( sp_name , parameters );
		}
		
		
		public M_SchemeInfo GetSelect(int SchemeInfoID)
		{
			  SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@ID",SqlDbType.Int,4)					};
			parameters[0].Value = SchemeInfoID;
		   // GetInfoFromReader closes and disposes the reader itself, and this using block
		   // disposes it once more when the method returns.
		   using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_SchemeInfo_GetSelect", parameters))
		   {
			if(rdr.Read())
			{
				return GetInfoFromReader(rdr);
			}
			else 
			{
				// A missing record yields a new default M_SchemeInfo rather than null, so callers
				// cannot test for null to detect "not found".
				return new M_SchemeInfo();
			}
		   }
		}

		public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
		{
			string sp_name = "PR_SchemeInfo_Select_Where";
			// Where and select texts may each be up to 500 characters and the order-by text up to
			// 250.
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),					new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)				};
			parameters[0].Value = strSQL;			parameters[1].Value = strSelect;			parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable( CommandType.StoredProcedure,sp_name ,parameters );
		}


		public DataTable Select_All()
		{
			 string sp_name = "PR_SchemeInfo_Select_All";
			// The null is cast to SqlParameter[] so the call binds to the overload taking a
			// parameter array.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sp_name, (SqlParameter[])null);
		}



		#region 参数及实体

		private static SqlParameter[] GetParameters(M_SchemeInfo SchemeInfoinfo)
		{

			// Parameters are matched by name, so their order here does not need to follow the
			// procedure's declaration; SIAddTime is an 8-byte DateTime.
			SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@ID",SqlDbType.Int,4),					new SqlParameter("@SIULimit",SqlDbType.Int,4),					new SqlParameter("@SILLimit",SqlDbType.Int,4),					new SqlParameter("@SIAgio",SqlDbType.Int,4),					new SqlParameter("@SID",SqlDbType.Int,4),					new SqlParameter("@SIAddTime",SqlDbType.DateTime,8)				};

			parameters[0].Value = SchemeInfoinfo.ID;			parameters[1].Value = SchemeInfoinfo.SIULimit;			parameters[2].Value = SchemeInfoinfo.SILLimit;			parameters[3].Value = SchemeInfoinfo.SIAgio;			parameters[4].Value = SchemeInfoinfo.SID;			parameters[5].Value = SchemeInfoinfo.SIAddTime;			return parameters;
		}

		private static M_SchemeInfo GetInfoFromReader(SqlDataReader rdr)
		{
			M_SchemeInfo SchemeInfoinfo = new M_SchemeInfo();
			// Every column is read through its string form and then converted, so a value's type
			// in the reader does not matter as long as its text parses.
			SchemeInfoinfo.ID = DataConverter.CLng(rdr["ID"].ToString());			SchemeInfoinfo.SIULimit = DataConverter.CLng(rdr["SIULimit"].ToString());			SchemeInfoinfo.SILLimit = DataConverter.CLng(rdr["SILLimit"].ToString());			SchemeInfoinfo.SIAgio = DataConverter.CLng(rdr["SIAgio"].ToString());			SchemeInfoinfo.SID = DataConverter.CLng(rdr["SID"].ToString());			SchemeInfoinfo.SIAddTime = DataConverter.CDate(rdr["SIAddTime"].ToString());				
			rdr.Close();
			rdr.Dispose();
			return SchemeInfoinfo;
		}

		/// <summary>
		/// Only the first row is read; an empty table gives a default object, the same result
		/// GetSelect returns when nothing is found.
		/// </summary>
		private static M_SchemeInfo GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_SchemeInfo SchemeInfoinfo = new M_SchemeInfo();
			if(Rowsinfo.Rows.Count>0)
			{
				SchemeInfoinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());				SchemeInfoinfo.SIULimit = DataConverter.CLng(Rowsinfo.Rows[0]["SIULimit"].ToString());				SchemeInfoinfo.SILLimit = DataConverter.CLng(Rowsinfo.Rows[0]["SILLimit"].ToString());				SchemeInfoinfo.SIAgio = DataConverter.CLng(Rowsinfo.Rows[0]["SIAgio"].ToString());				SchemeInfoinfo.SID = DataConverter.CLng(Rowsinfo.Rows[0]["SID"].ToString());				SchemeInfoinfo.SIAddTime = DataConverter.CDate(Rowsinfo.Rows[0]["SIAddTime"].ToString());			}
			return SchemeInfoinfo;
		}
		#endregion

	}
 }
