/*
 * Maps M_VResume records to PR_VResume_* stored procedures through SqlHelper, except GetDelete,
 * which runs a parameterized DELETE on ZL_VResume directly. GetParameters supplies the seven-field
 * set used by insert, update and insert-or-update. GetInfoFromReader turns the current reader row
 * into a model and closes the reader. The filter and list methods return DataTables as they come.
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
	public class SD_VResume:ID_VResume
	{

		public SD_VResume()
		{ }
      

		public int GetInsert(M_VResume vResume)
		{
			string proName = "PR_VResume_GetInsert";
			SqlParameter[] parameters = GetParameters(vResume);
			SqlParameter outputParam=new SqlParameter("@Mid",SqlDbType.Int);
			outputParam.Direction=ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proName,parameters,outputParam));
		}
      
		public  bool GetUpdate(M_VResume vResume)
		{
			string proName = "PR_VResume_GetUpdate";
			SqlParameter[] parameters = GetParameters( vResume );
			return SqlHelper.ExecuteProc(proName, parameters);
		}

		public  bool InsertUpdate(M_VResume vResume)
		{
			string proName = "PR_VResume_InsertUpdate";
			SqlParameter[] parameters = GetParameters( vResume );
			return SqlHelper.ExecuteProc(proName, parameters);
		}
      
		/// <summary>
		/// Unlike the other writes, this is a plain SQL statement keyed on Mid. The bool is
		/// whatever SqlHelper.ExecuteSql reports.
		/// </summary>
		public  bool GetDelete(int VResumeID)
		{
			string strSQL = "DELETE FROM ZL_VResume WHERE Mid=@Mid";
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@Mid", SqlDbType.Int,4)         };
			parameters[0].Value = VResumeID;
			return SqlHelper.ExecuteSql(strSQL, parameters);
		}

		public  bool Delete_Where(string strSQL)
		{
			string proName = "PR_VResume_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)         };
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(proName, parameters);
		}
      
		/// <summary>
		/// Returns the first row as a model, or an empty M_VResume if PR_VResume_GetSelect returns
		/// none. GetInfoFromReader closes the reader before the using block disposes it.
		/// </summary>
		public  M_VResume GetSelect(int VResumeID)
		{
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@Mid", SqlDbType.Int,4)			};
			parameters[0].Value = VResumeID;
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_VResume_GetSelect", parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr); 
				}
				else
				{
					return new M_VResume();
				}
			}
		}

		/// <summary>
		/// The condition, select list and ordering are sent as parameters of 500, 500 and 250
		/// characters, and the result is returned as a DataTable.
		/// </summary>
		public  DataTable Select_Where(string strSQL,string strSelect, string Orderby)
		{
			string proName = "PR_VResume_Select_Where";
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
			string proName = "PR_VResume_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName);
		}
		
		#region 数据库操作

		private static SqlParameter[] GetParameters(M_VResume VResumeinfo)
		{
			SqlParameter[] parameters ={
				new SqlParameter("@Mid", SqlDbType.Int,4),
				new SqlParameter("@UserID", SqlDbType.Int,4),
				new SqlParameter("@ComapnyID", SqlDbType.Int,4),
				new SqlParameter("@Start", SqlDbType.Int,4),
				new SqlParameter("@SendVideoUrl", SqlDbType.NVarChar,255),
				new SqlParameter("@JobID", SqlDbType.Int,4),
				new SqlParameter("@Mtime", SqlDbType.DateTime,8)			};
			
			parameters[0].Value = VResumeinfo.Mid;
			parameters[1].Value = VResumeinfo.UserID;
			parameters[2].Value = VResumeinfo.ComapnyID;
			parameters[3].Value = VResumeinfo.Start;
			parameters[4].Value = VResumeinfo.SendVideoUrl;
			parameters[5].Value = VResumeinfo.JobID;
			parameters[6].Value = VResumeinfo.Mtime;			
			
			return parameters;
		}

		/// <summary>
		/// Needs the reader already on a row. Values pass through ToString before DataConverter, so
		/// a DBNull column reaches CLng or CDate as an empty string, and a null SendVideoUrl
		/// becomes "". The reader is closed and disposed here.
		/// </summary>
		private static M_VResume GetInfoFromReader(SqlDataReader rdr)
		{
			M_VResume VResumeinfo=new M_VResume();
				
						VResumeinfo.Mid = DataConverter.CLng(rdr["Mid"].ToString());
				VResumeinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
				VResumeinfo.ComapnyID = DataConverter.CLng(rdr["ComapnyID"].ToString());
				VResumeinfo.Start = DataConverter.CLng(rdr["Start"].ToString());
				VResumeinfo.SendVideoUrl = rdr["SendVideoUrl"].ToString();
				VResumeinfo.JobID = DataConverter.CLng(rdr["JobID"].ToString());
				VResumeinfo.Mtime = DataConverter.CDate(rdr["Mtime"].ToString());
						rdr.Close();
			rdr.Dispose();
			return VResumeinfo;
		}

		/// <summary>
		/// Converts only the first row. An empty table gives a model with default fields.
		/// </summary>
		private static M_VResume GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_VResume VResumeinfo =new M_VResume();
			if (Rowsinfo.Rows.Count>0)
			   { 
			   
				VResumeinfo.Mid = DataConverter.CLng(Rowsinfo.Rows[0]["Mid"].ToString());
				VResumeinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				VResumeinfo.ComapnyID = DataConverter.CLng(Rowsinfo.Rows[0]["ComapnyID"].ToString());
				VResumeinfo.Start = DataConverter.CLng(Rowsinfo.Rows[0]["Start"].ToString());
				VResumeinfo.SendVideoUrl = Rowsinfo.Rows[0]["SendVideoUrl"].ToString();
				VResumeinfo.JobID = DataConverter.CLng(Rowsinfo.Rows[0]["JobID"].ToString());
				VResumeinfo.Mtime = DataConverter.CDate(Rowsinfo.Rows[0]["Mtime"].ToString());
						       
			   }	
							return VResumeinfo;
		}
      #endregion

	}
}
