/*
 * Sends M_Student records to a family of PR_Student_* stored procedures through SqlHelper,
 * covering insert, update, a combined InsertUpdate call, deletion by ID or by condition text, and
 * several query forms. The three write methods share the thirteen-parameter set built by
 * GetParameters, while deletion and lookup by ID send only @Noteid. Where, order-by and select
 * text from callers travel as parameter values, and the procedures decide how that text is used.
 * Results come back as DataTables, or as one M_Student mapped by GetInfoFromReader.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	public class SD_Student : ID_Student
	{
        public SD_Student() {}

		public bool GetInsert(M_Student student)
		{
			string strSql = "PR_Student_GetInsert"; 
			SqlParameter[] parameters = GetParameters(student);
			// Returns whatever SqlHelper.ExecuteProc reports for the procedure call; the same
			// holds for the other write methods.
			return SqlHelper.ExecuteProc(strSql,parameters);
		}

		public bool GetUpdate(M_Student student)
		{
			string strSql = "PR_Student_GetUpdate";  
			SqlParameter[] parameters = GetParameters(student);
            return SqlHelper.ExecuteProc(strSql, parameters);
		}

		public bool InsertUpdate(M_Student student)
		{
			// Sends exactly the same parameters as GetInsert and GetUpdate; only the procedure
			// name differs.
			string strSql = "PR_Student_InsertUpdate";  
			SqlParameter[] parameters = GetParameters(student);
            return SqlHelper.ExecuteProc(strSql, parameters);
		}

		public bool GetDelete(int StudentID)
		{
			string strSql = "PR_Student_GetDelete";  
			SqlParameter[] parameters =
			{
				new SqlParameter("@Noteid",SqlDbType.Int,4)
			};
			parameters[0].Value = StudentID;	
            return SqlHelper.ExecuteProc(strSql, parameters);
		}

		/// <summary>
		/// The argument is condition text, not an ID, sent as one NVarChar value declared at 500
		/// characters.
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			string strSql = "PR_Student_Delete_Where"; 
			SqlParameter[] parameters =
			{
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500)
			};
			parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, parameters);
		}
        public M_Student GetSelect(int StudentID)
        {	
			SqlParameter[] parameters =
			{
				new SqlParameter("@Noteid",SqlDbType.Int,4)
			};
			parameters[0].Value = StudentID;
            string strSql = "PR_Student_GetSelect";  
			// The using block disposes the reader even though the method returns from inside it.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, strSql, parameters))
			{
				if(reader.Read())
				{
					return GetInfoFromReader(reader);
				}
				else
				{
					// A missing ID yields a default M_Student rather than null.
					return new M_Student();
				}
			}
        }
		/// <summary>
		/// The where and order-by text are declared at 500 and 250 characters, and both are passed
		/// even when a caller has nothing to filter or sort by.
		/// </summary>
		public DataTable Select_Where(string strSQL, string Orderby)
		{
			string strSql = "PR_Student_Select_Where";  
			SqlParameter[] parameters =
			{
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
				new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250),
			};
			parameters[0].Value = strSQL;
			parameters[1].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
		}
		public DataTable Select_All()
		{       
			string strSql = "PR_Student_Select_All"; 
            // No parameters are sent, so the whole result of the procedure is loaded in one table.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
		}


		public DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby)
		{           
			string strSql = "PR_Student_Select_ByValue";
			SqlParameter[] parameters =
			{
				new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
				new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250),
			};
			parameters[0].Value = Selectstr;
			parameters[1].Value = strSQL;
			parameters[2].Value = Orderby;		
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
		}
		/// <summary>
		/// Builds the thirteen parameters shared by every write method; each value below is set by
		/// index, so the positions there must match this declaration order.
		/// </summary>
		private static SqlParameter[] GetParameters(M_Student Studentinfo)
		{
			SqlParameter[] parameters =
			{
				new SqlParameter("@Noteid",SqlDbType.Int,4),
				new SqlParameter("@UserID",SqlDbType.Int,4),
				new SqlParameter("@UserName", SqlDbType.NVarChar, 255),
				new SqlParameter("@SchoolID",SqlDbType.Int,4),
				new SqlParameter("@RoomID",SqlDbType.Int,4),
				new SqlParameter("@Addtime",SqlDbType.DateTime,8),
				new SqlParameter("@StatusType",SqlDbType.Int,4),
				new SqlParameter("@StudentType",SqlDbType.Int,4),
				new SqlParameter("@StudentTypeTitle", SqlDbType.NVarChar, 50),
				new SqlParameter("@Auditing",SqlDbType.Bit),
				new SqlParameter("@AuditingContext",SqlDbType.NVarChar, 50),
				new SqlParameter("@AuditingUserID",SqlDbType.Int,4),
				new SqlParameter("@AuditingUserName", SqlDbType.NVarChar, 255)
			};
			parameters[0].Value = Studentinfo.Noteid;
			parameters[1].Value = Studentinfo.UserID;
			parameters[2].Value = Studentinfo.UserName;
			parameters[3].Value = Studentinfo.SchoolID;
			parameters[4].Value = Studentinfo.RoomID;
			parameters[5].Value = Studentinfo.Addtime;
			parameters[6].Value = Studentinfo.StatusType;
			parameters[7].Value = Studentinfo.StudentType;
			parameters[8].Value = Studentinfo.StudentTypeTitle;
			// Auditing is the only Bit parameter; the other numeric fields are sent as Int.
			parameters[9].Value = Studentinfo.Auditing;
			parameters[10].Value = Studentinfo.AuditingContext;
			parameters[11].Value = Studentinfo.AuditingUserID;
			parameters[12].Value = Studentinfo.AuditingUserName;
			return parameters;
		}
		private static M_Student GetInfoFromReader(SqlDataReader rdr)
		{     
            M_Student studentinfo = new M_Student();
			// Numeric columns go through their string form into DataConverter.CLng, Addtime
			// through CDate and Auditing through CBool.
			studentinfo.Noteid = DataConverter.CLng(rdr["Noteid"].ToString());
			studentinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			studentinfo.UserName = rdr["UserName"].ToString();
			studentinfo.SchoolID = DataConverter.CLng(rdr["SchoolID"].ToString());
			studentinfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());
			studentinfo.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
			studentinfo.StatusType=DataConverter.CLng(rdr["StatusType"].ToString());
			studentinfo.StudentType=DataConverter.CLng(rdr["StudentType"].ToString());
			studentinfo.StudentTypeTitle = rdr["StudentTypeTitle"].ToString();
			studentinfo.Auditing = DataConverter.CBool(rdr["Auditing"].ToString());
			studentinfo.AuditingContext = rdr["AuditingContext"].ToString();
			studentinfo.AuditingUserID = DataConverter.CLng(rdr["AuditingUserID"].ToString());
			studentinfo.AuditingUserName = rdr["AuditingUserName"].ToString();
			// Closes the reader after the first row is copied, so only that row is ever read;
			// GetSelect's using block then disposes it again.
			rdr.Close();
			rdr.Dispose();
			return studentinfo;
		}
		/// <summary>
		/// Uses the same column mapping as GetInfoFromReader but takes the first row of a
		/// DataTable; an empty table returns a default M_Student with no fields set.
		/// </summary>
		private static M_Student GetInfoFromDataTable(DataTable Rowsinfo)
		{ 
            M_Student studentinfo = new M_Student();
			if (Rowsinfo.Rows.Count > 0)
			{
				studentinfo.Noteid = DataConverter.CLng(Rowsinfo.Rows[0]["Noteid"].ToString());
				studentinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				studentinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
				studentinfo.SchoolID = DataConverter.CLng(Rowsinfo.Rows[0]["SchoolID"].ToString());
				studentinfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString());
				studentinfo.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
				studentinfo.StatusType=DataConverter.CLng(Rowsinfo.Rows[0]["StatusType"].ToString());
				studentinfo.StudentType=DataConverter.CLng(Rowsinfo.Rows[0]["StudentType"].ToString());
				studentinfo.StudentTypeTitle = Rowsinfo.Rows[0]["StudentTypeTitle"].ToString();
				studentinfo.Auditing = DataConverter.CBool(Rowsinfo.Rows[0]["Auditing"].ToString());
				studentinfo.AuditingContext = Rowsinfo.Rows[0]["AuditingContext"].ToString();
				studentinfo.AuditingUserID = DataConverter.CLng(Rowsinfo.Rows[0]["AuditingUserID"].ToString());
				studentinfo.AuditingUserName = Rowsinfo.Rows[0]["AuditingUserName"].ToString();
			}
			return studentinfo;
		}
	}
}
