/*
 * Keeps student attendance records in ZL_ExAttendance, using SqlHelper for each statement and
 * M_ExAttendance as the row model. Insert and update both take their six parameters from
 * GetParameters. The update and delete are keyed on AttID. GetSelect returns one record through
 * GetInfoFromReader, or an empty model when the key is unknown.
 */
namespace EvreTix.SQLDAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using EvreTix.Common;
	using EvreTix.IDAL;
	using EvreTix.Model;
	public class SD_ExAttendance :ID_ExAttendance
	{
		public SD_ExAttendance()
		{

		}
		public int GetInsert(M_ExAttendance exattendance)
		{
            // The identity is selected after the insert, so ExecuteScalar receives the new AttID.
            string strSql = "INSERT INTO [dbo].[ZL_ExAttendance] ([Stuid],[LogTime],[Logtimeout],[Location],[StuName]) VALUES (@Stuid,@LogTime,@Logtimeout,@Location,@StuName);SELECT SCOPE_IDENTITY()";
			// The @AttID parameter is built but not named by the INSERT, so the model's AttID is
			// ignored and SCOPE_IDENTITY supplies the new key.
			SqlParameter[] sqlParams=GetParameters(exattendance);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,strSql,sqlParams));
		}
		/// <summary>
		/// Rewrites Stuid, LogTime, Logtimeout, Location and StuName for the row whose AttID equals
		/// the model's AttID.
		/// </summary>
		public bool GetUpdate(M_ExAttendance exattendance)
		{
            string strSql = "UPDATE [dbo].[ZL_ExAttendance] SET [Stuid] = @Stuid,[LogTime] = @LogTime,[Logtimeout] = @Logtimeout,[Location] = @Location,[StuName] = @StuName WHERE [AttID] = @AttID";
			SqlParameter[] sqlParams=GetParameters(exattendance);
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		/// <summary>
		/// Deletes the single attendance row with this AttID.
		/// </summary>
		public bool DeleteByGroupID(int AttID)
		{
            string strSql = "DELETE FROM [dbo].[ZL_ExAttendance] WHERE [AttID] = @AttID";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@AttID", SqlDbType.Int, 4); sqlParams[0].Value = AttID;
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		public M_ExAttendance GetSelect(int AttID)
		{
            string strSql = "SELECT [AttID],[Stuid],[LogTime],[Logtimeout],[Location],[StuName] FROM [dbo].[ZL_ExAttendance] WHERE [AttID] = @AttID";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@AttID", SqlDbType.Int, 4); sqlParams[0].Value = AttID;
            // Disposal by the using block follows the early close done inside GetInfoFromReader on
            // a hit.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams))
			{
				if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}	
				else
				{
                    // An unknown AttID gives a new M_ExAttendance instead of null.
                    return new M_ExAttendance();
				}			
			}
		}
		public DataTable Select_All()
		{
			string strSql="SELECT [AttID],[Stuid],[LogTime],[Logtimeout],[Location],[StuName] FROM [dbo].[ZL_ExAttendance]";
			// With no parameters in the query, null is passed and the full table is loaded into
			// memory.
			return SqlHelper.ExecuteTable(CommandType.Text,strSql,null);
		}
		#region GetParameters 设置 SqlParameter参数
		/// <summary>
		/// Logtimeout is bound as an Int and LogTime as an 8-byte DateTime. Location and StuName
		/// are limited to 255 characters.
		/// </summary>
		private static SqlParameter[] GetParameters(M_ExAttendance ExAttendanceinfo)
		{
			SqlParameter[] sqlParams=new SqlParameter[6];
			sqlParams[0] = new SqlParameter("@AttID",SqlDbType.Int,4);  sqlParams[0].Value = ExAttendanceinfo.AttID;
			sqlParams[1] = new SqlParameter("@Stuid",SqlDbType.Int,4);  sqlParams[1].Value = ExAttendanceinfo.Stuid;
			sqlParams[2] = new SqlParameter("@LogTime",SqlDbType.DateTime,8);  sqlParams[2].Value = ExAttendanceinfo.LogTime;
			sqlParams[3] = new SqlParameter("@Logtimeout",SqlDbType.Int,4);  sqlParams[3].Value = ExAttendanceinfo.Logtimeout;
			sqlParams[4] = new SqlParameter("@Location",SqlDbType.NVarChar,255);  sqlParams[4].Value = ExAttendanceinfo.Location;
			sqlParams[5] = new SqlParameter("@StuName",SqlDbType.NVarChar,255);  sqlParams[5].Value = ExAttendanceinfo.StuName;
			return sqlParams;
		}
		#endregion	
		#region GetInfoFromReader 通过SqlDataReader获得实体
		/// <summary>
		/// Copies the current row and then closes the reader, so it must be called once, after Read
		/// has returned true.
		/// </summary>
		private static M_ExAttendance GetInfoFromReader(SqlDataReader rdr)
		{
            M_ExAttendance info = new M_ExAttendance();
			info.AttID = DataConverter.CLng( rdr["AttID"].ToString());
			info.Stuid = DataConverter.CLng( rdr["Stuid"].ToString());
			info.LogTime = DataConverter.CDate( rdr["LogTime"].ToString());
			info.Logtimeout = DataConverter.CLng( rdr["Logtimeout"].ToString());
			info.Location = rdr["Location"].ToString();
			info.StuName = rdr["StuName"].ToString();
			rdr.Close();
			rdr.Dispose();
			return info;
		}
		#endregion
		#region GetInfoFromDataTable 通过DataTable获得实体
		/// <summary>
		/// Reads only row zero. An empty table gives a model that has only been constructed.
		/// </summary>
		private static M_ExAttendance GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_ExAttendance info = new M_ExAttendance();
			if (Rowsinfo.Rows.Count>0)
			{
				info.AttID = DataConverter.CLng( Rowsinfo.Rows[0]["AttID"].ToString());
				info.Stuid = DataConverter.CLng( Rowsinfo.Rows[0]["Stuid"].ToString());
				info.LogTime = DataConverter.CDate( Rowsinfo.Rows[0]["LogTime"].ToString());
				info.Logtimeout = DataConverter.CLng( Rowsinfo.Rows[0]["Logtimeout"].ToString());
				info.Location = Rowsinfo.Rows[0]["Location"].ToString();
				info.StuName = Rowsinfo.Rows[0]["StuName"].ToString();
			}
			return info;
		}
		#endregion
	}
}
