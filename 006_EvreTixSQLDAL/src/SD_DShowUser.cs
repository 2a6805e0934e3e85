/*
 * Maps M_DShowUser records to stored procedures named PR_DShowUser_*, calling each through
 * SqlHelper. GetParameters builds the seven-field parameter set shared by insert, update and
 * insert-or-update, while delete, select and filter build their own small sets. Single-row reads
 * come back through GetInfoFromReader, which converts each column with DataConverter and closes
 * the reader. DataTable results are passed to the caller unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;
namespace EvreTix.SQLDAL
{
	public class SD_DShowUser:ID_DShowUser
	{

		public SD_DShowUser()
		{ }

		public int GetInsert(M_DShowUser dShowUser)
		{
			string proName = "PR_DShowUser_GetInsert";
			SqlParameter[] parameters = GetParameters(dShowUser);
			SqlParameter outputParam=new SqlParameter("@D_Sid",SqlDbType.Int);
			outputParam.Direction=ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proName,parameters,outputParam));
		}
      
		public  bool GetUpdate(M_DShowUser dShowUser)
		{
			string proName = "PR_DShowUser_GetUpdate";
			SqlParameter[] parameters = GetParameters( dShowUser );
			return SqlHelper.ExecuteProc(proName, parameters);
		}

		/// <summary>
		/// Sends the same seven parameters as GetInsert and GetUpdate, here to
		/// PR_DShowUser_InsertUpdate. The bool comes straight from SqlHelper.ExecuteProc.
		/// </summary>
		public  bool InsertUpdate(M_DShowUser dShowUser)
		{
			string proName = "PR_DShowUser_InsertUpdate";
			SqlParameter[] parameters = GetParameters( dShowUser );
			return SqlHelper.ExecuteProc(proName, parameters);
		}
      
		public  bool GetDelete(int DShowUserID)
		{
			string proName = "PR_DShowUser_GetDelete";
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@D_Sid", SqlDbType.Int,4)         };
			parameters[0].Value = DShowUserID;
			return  SqlHelper.ExecuteProc(proName, parameters);
		}

		public  bool Delete_Where(string strSQL)
		{
			string proName = "PR_DShowUser_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)         };
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(proName, parameters);
		}
      
		/// <summary>
		/// Returns the first row from PR_DShowUser_GetSelect as a model, or an empty M_DShowUser
		/// when no row comes back, so callers never get null.
		/// </summary>
		public  M_DShowUser GetSelect(int DShowUserID)
		{
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@D_Sid", SqlDbType.Int,4)			};
			parameters[0].Value = DShowUserID;
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_DShowUser_GetSelect", parameters))
			{
				if (rdr.Read())
				{
					// GetInfoFromReader reads the current row and closes and disposes rdr itself.
					// The using block then disposes a reader that is already closed.
					return GetInfoFromReader(rdr); 
				}
				else
				{
					return new M_DShowUser();
				}
			}
		}

		/// <summary>
		/// Passes three text pieces to the procedure: a condition (up to 500 characters), a select
		/// list (500) and an ordering (250). The result comes back as a DataTable.
		/// </summary>
		public  DataTable Select_Where(string strSQL,string strSelect, string Orderby)
		{
			string proName = "PR_DShowUser_Select_Where";
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)          };
			parameters[0].Value = strSQL;
			parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, parameters);
		}
        
		public  DataTable Select_All()
		{
			string proName = "PR_DShowUser_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName);
		}
        

		private static SqlParameter[] GetParameters(M_DShowUser DShowUserinfo)
		{
			SqlParameter[] parameters ={
				new SqlParameter("@D_Sid", SqlDbType.Int,4),
				new SqlParameter("@D_ShowUserid", SqlDbType.Int,4),
				new SqlParameter("@D_ShowX", SqlDbType.Int,4),
				new SqlParameter("@D_ShowY", SqlDbType.Int,4),
				new SqlParameter("@DupdateTime", SqlDbType.DateTime,8),
				new SqlParameter("@D_Remark", SqlDbType.NVarChar,100),
				new SqlParameter("@D_ShopID", SqlDbType.Int,4)			};
			
			parameters[0].Value = DShowUserinfo.D_Sid;
			parameters[1].Value = DShowUserinfo.D_ShowUserid;
			parameters[2].Value = DShowUserinfo.D_ShowX;
			parameters[3].Value = DShowUserinfo.D_ShowY;
			parameters[4].Value = DShowUserinfo.DupdateTime;
			parameters[5].Value = DShowUserinfo.D_Remark;
			parameters[6].Value = DShowUserinfo.D_ShopID;			
			return parameters;
		}

		/// <summary>
		/// Expects the reader to be on a row already; GetSelect calls Read first. Each value is
		/// turned into a string before DataConverter.CLng or CDate, so a DBNull column arrives
		/// there as an empty string. The reader is closed and disposed before returning, so no
		/// further rows can be read from it.
		/// </summary>
		private static M_DShowUser GetInfoFromReader(SqlDataReader rdr)
		{
			M_DShowUser DShowUserinfo=new M_DShowUser();
				
						DShowUserinfo.D_Sid = DataConverter.CLng(rdr["D_Sid"].ToString());
				DShowUserinfo.D_ShowUserid = DataConverter.CLng(rdr["D_ShowUserid"].ToString());
				DShowUserinfo.D_ShowX = DataConverter.CLng(rdr["D_ShowX"].ToString());
				DShowUserinfo.D_ShowY = DataConverter.CLng(rdr["D_ShowY"].ToString());
				DShowUserinfo.DupdateTime = DataConverter.CDate(rdr["DupdateTime"].ToString());
				DShowUserinfo.D_Remark = rdr["D_Remark"].ToString();
				DShowUserinfo.D_ShopID = DataConverter.CLng(rdr["D_ShopID"].ToString());
						rdr.Close();
			rdr.Dispose();
			return DShowUserinfo;
		}

		/// <summary>
		/// Reads only Rows[0], with the same string-then-convert steps as GetInfoFromReader. An
		/// empty table yields a model with default fields.
		/// </summary>
		private static M_DShowUser GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_DShowUser DShowUserinfo =new M_DShowUser();
			if (Rowsinfo.Rows.Count>0)
			   { 
			   
				DShowUserinfo.D_Sid = DataConverter.CLng(Rowsinfo.Rows[0]["D_Sid"].ToString());
				DShowUserinfo.D_ShowUserid = DataConverter.CLng(Rowsinfo.Rows[0]["D_ShowUserid"].ToString());
				DShowUserinfo.D_ShowX = DataConverter.CLng(Rowsinfo.Rows[0]["D_ShowX"].ToString());
				DShowUserinfo.D_ShowY = DataConverter.CLng(Rowsinfo.Rows[0]["D_ShowY"].ToString());
				DShowUserinfo.DupdateTime = DataConverter.CDate(Rowsinfo.Rows[0]["DupdateTime"].ToString());
				DShowUserinfo.D_Remark = Rowsinfo.Rows[0]["D_Remark"].ToString();
				DShowUserinfo.D_ShopID = DataConverter.CLng(Rowsinfo.Rows[0]["D_ShopID"].ToString());
						       
			   }	
							return DShowUserinfo;
		}


	}
}
