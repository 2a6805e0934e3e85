/*
 * Stores and reads ZL_OnlineUsers rows for M_OnlineUsers through SqlHelper, mixing PR_OnlineUser_*
 * procedures with two inline statements keyed by O_SessionID. GetParameters builds the six-value
 * array used by every entity write. GetInfoFromReader maps a row back, and also reads O_AddTime,
 * which GetParameters never sends. Rows can be found by O_ID or by session id, and either lookup
 * yields a constructed empty entity when nothing matches. SeleOnlineusers forwards time, session,
 * IP, name, user and type values to one procedure and returns its table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_OnlineUsers
	/// </summary>
	public class SD_OnlineUsers:ID_OnlineUsers
	{
		public SD_OnlineUsers()
		{}
		///<summary>
		/// 增加一条数据
		///</summary>
		public int GetInsert(EvreTix.Model.M_OnlineUsers onlineUsers)
		{			
			SqlParameter[] parameters = GetParameters(onlineUsers);
			// The output parameter @O_ID travels separately from the six-value array.
			// ObjectToInt32 converts Getprretrun's return into the int handed back.
			SqlParameter paraeter= new SqlParameter("@O_ID", SqlDbType.Int);
			paraeter.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun("PR_OnlineUser_GetInsert", parameters, paraeter));
		}

		public bool GetUpdate(EvreTix.Model.M_OnlineUsers onlineUsers)
		{
			SqlParameter[] parameters = GetParameters(onlineUsers);
			// The time stored is whatever the caller set on O_UpdateTime; nothing in this class
			// stamps the current time.
			return SqlHelper.ExecuteProc("PR_OnlineUser_GetUpdate",parameters);
		}
		public bool InsertUpdate(EvreTix.Model.M_OnlineUsers onlineUsers)
		{			
			SqlParameter[] parameters = GetParameters(onlineUsers);
			// Sends the same six values as GetInsert; only the procedure name differs.
			return SqlHelper.ExecuteProc("PR_OnlineUser_InsertUpdate",parameters);
		}

        public bool GetUpdate(string name, string sessionid)
        {
            string str;
            str = "UPDATE ZL_OnlineUsers SET O_Name=@O_Name WHERE O_SessionID=@O_Session";
            // These parameters take their SQL type from the string arguments rather than a
            // declared type and size. Every row whose O_SessionID matches has its O_Name replaced,
            // not just one.
            SqlParameter[] paraterer ={
                                     new SqlParameter("@O_Name",name),
                                     new SqlParameter("@O_Session",sessionid)
                                     };
            return SqlHelper.ExecuteSql(str, paraterer);
        }

        public M_OnlineUsers GetSelect(string sessionid)
        {
            string str;
            // SELECT * must return every column GetInfoFromReader reads, O_AddTime included, or
            // the indexer throws.
            str = "SELECT * FROM ZL_OnlineUsers WHERE O_SessionID=@O_SessionID";
            SqlParameter[] para = 
            {
                new SqlParameter("@O_SessionID",sessionid)
            };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, str, para))
            {
                // If several rows share the session id, only the first one returned is mapped.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_OnlineUsers();
                }
            }
        }
		#region 提供给标签使用的方法
		///<summary>
		/// 删除一条数据
		///</summary>
        public bool GetDelete(int OnlineUsersID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4)
			};
            // Rows are matched by O_ID, passed as a typed Int parameter to the delete procedure.
            parameters[0].Value = OnlineUsersID;
            return SqlHelper.ExecuteProc("PR_OnlineUser_GetDelete",parameters);
        }
        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            // The WHERE text goes to the procedure as a 500-character NVarChar value; anything
            // longer is cut at that size.
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc("PR_OnlineUser_Delete_Where", parameters);
        }
				/// <summary>
		/// 获得实体数据
		/// </summary>
		public M_OnlineUsers  GetSelect(int OnlineUsersID){
			SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4)
			};
			parameters[0].Value = OnlineUsersID;

			// Same first-row-or-empty-entity pattern as the session-id lookup, but keyed by O_ID
			// through a procedure.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_OnlineUser_GetSelect",parameters))
			{				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_OnlineUsers();
				}
			}
		}
		/// <summary>
		/// 根据条件获取数据 (返回结果为并带有总记录数的Datatable用于分页)
		/// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            SqlParameter[] Parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)			};
            // The indexes match the declared order: WHERE text, select list, then ORDER BY text,
            // which is capped at 250 characters.
            Parameters[0].Value = strSQL;
            Parameters[1].Value = strSelect;
            Parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_OnlineUser_Select_Where", Parameters);
        }
		/// <summary>
		/// 获取全部数据 
		/// </summary>
		public DataTable Select_All()
		{
			// The procedure takes no inputs, so a null array is passed.
			SqlParameter[] Parameters = null;

			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_OnlineUser_Select_All", Parameters);
		}
		#endregion
		//活跃会员
		public DataTable SeleOnlineusers(int times, string sessionid, string ip, string name, int uid, int type)
		{
			string proc_name = "PR_OnlineUser_Select_onlineusers";
			// Stored procedure parameters bind by name, so listing @O_IP before @O_SessionID here
			// need not match the procedure's declaration order. Each type is inferred from its
			// argument: int for times, uid and type, and string for the rest.
			SqlParameter[] param = new SqlParameter[] { 
                                                       new SqlParameter("@times",times),
													   new SqlParameter("@O_IP",ip),
													   new SqlParameter("@O_SessionID",sessionid),
													   new SqlParameter("@O_Name",name),
													   new SqlParameter("@uid",uid),
													   new SqlParameter("@Type",type)
			};
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc_name, param);
		}
		#region Private Functions and SQL Statements
		/// <summary>
		/// 获取参数
		/// </summary>
		/// <param name="OnlineUsersinfo">表实体</param>
		/// <returns>参数集合</returns>
		private static SqlParameter[] GetParameters(M_OnlineUsers OnlineUsersinfo)
		{
			// O_AddTime has no parameter here, so entity writes never send it. Values are set by
			// index, and indexes 0 to 5 must keep matching the array.
			SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4),
					new SqlParameter("@O_IP", SqlDbType.NVarChar,50),
					new SqlParameter("@O_SessionID", SqlDbType.NVarChar,50),
					new SqlParameter("@O_UpdateTime", SqlDbType.DateTime), 
                    new SqlParameter("@O_Name",SqlDbType.NVarChar,50),
					new SqlParameter("@Uid", SqlDbType.Int,4)			
								};
			parameters[0].Value = OnlineUsersinfo.O_ID;
			parameters[1].Value = OnlineUsersinfo.O_IP;
			parameters[2].Value = OnlineUsersinfo.O_SessionID;
			parameters[3].Value = OnlineUsersinfo.O_UpdateTime;
            parameters[4].Value = OnlineUsersinfo.O_Name;
			parameters[5].Value = OnlineUsersinfo.Uid;

			return parameters;
		}
		/// <summary>
		/// 获得实体的Reader对象
		/// </summary>
		/// <returns>实体的Reader对象</returns>
		private static M_OnlineUsers GetInfoFromReader(SqlDataReader rdr)
        {
            M_OnlineUsers OnlineUsersinfo = new M_OnlineUsers();
            // Maps the current row only, so the caller must already have called Read. Values pass
            // through ToString before DataConverter, so a DBNull arrives as an empty string.
            OnlineUsersinfo.O_ID = DataConverter.CLng(rdr["O_ID"].ToString());
            OnlineUsersinfo.O_IP = rdr["O_IP"].ToString();
            OnlineUsersinfo.O_SessionID = rdr["O_SessionID"].ToString();
            OnlineUsersinfo.O_UpdateTime = DataConverter.CDate(rdr["O_UpdateTime"].ToString());
            OnlineUsersinfo.O_Name = rdr["O_Name"].ToString();
            OnlineUsersinfo.Uid = DataConverter.CLng(rdr["Uid"].ToString());
            OnlineUsersinfo.O_AddTime = DataConverter.CDate(rdr["O_AddTime".ToString()]);
            // Closing here ends the reader for the caller as well; the caller's using block then
            // disposes the already-closed reader.
            rdr.Close();
            rdr.Dispose();
            return OnlineUsersinfo;
        }
		/// <summary>
		/// 获得实体的DataTable对象
		/// </summary>
		/// <returns>实体的DataTable对象对象</returns>
		private static M_OnlineUsers GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_OnlineUsers OnlineUsersinfo = new M_OnlineUsers();
			// Only row 0 is mapped; an empty table returns the entity as constructed.
			if (Rowsinfo.Rows.Count > 0)
			{
				OnlineUsersinfo.O_ID = DataConverter.CLng(Rowsinfo.Rows[0]["O_ID"].ToString());
				OnlineUsersinfo.O_IP = Rowsinfo.Rows[0]["O_IP"].ToString();
				OnlineUsersinfo.O_SessionID = Rowsinfo.Rows[0]["O_SessionID"].ToString();
				OnlineUsersinfo.O_UpdateTime = DataConverter.CDate(Rowsinfo.Rows[0]["O_UpdateTime"].ToString());
				OnlineUsersinfo.O_Name = Rowsinfo.Rows[0]["O_Name"].ToString();
				OnlineUsersinfo.Uid = DataConverter.CLng(Rowsinfo.Rows[0]["Uid"].ToString());
				OnlineUsersinfo.O_AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["O_AddTime"].ToString());
			}
			return OnlineUsersinfo;
		}
		
		#endregion
	}
}
