/*
 * Records when a user last logged into a game: each ZL_Game_LastLogin row holds UserID, Gid and
 * LoginTime under its own ID. Every write takes its parameters from GetParameters, which binds all
 * four model fields by name. GetSelect maps one row through GetInfoFromReader. UpdateTime changes
 * only the time, on rows found by the user and game pair rather than by ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
/**
* 数据层 - 游戏最后登录
* 表名：ZL_Game_LastLogin
* 说明：数据层
*/
namespace EvreTix.SQLDAL
{
	public class SD_Game_LastLogin:ID_Game_LastLogin
	{
		
		
		#region 构造函数
		public SD_Game_LastLogin()
		{
		
		}
		#endregion

		#region ID_Game_LastLogin数据层基本接口函数-增删改查

		/// <summary>
		/// 增加记录，成功返回主键值
		/// </summary>
		public int GetInsert(M_Game_LastLogin gamelastlogin)
		{
			// The batch inserts the row and then selects @@IDENTITY, the last identity value
			// created in the session. ExecuteScalar returns that value and ObjectToInt32 turns it
			// into the new ID.
			string sql="INSERT INTO [dbo].[ZL_Game_LastLogin] ([UserID],[Gid],[LoginTime]) VALUES (@UserID,@Gid,@LoginTime);select @@IDENTITY";
			SqlParameter[] sp = GetParameters(gamelastlogin);
			return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,sql,sp));
		}

		/// <summary>
		/// 更新记录
 		/// </summary>
		public bool GetUpdate(M_Game_LastLogin gamelastlogin)
		{
			// All three data columns are overwritten, so a partly filled model writes whatever its
			// other properties hold into the rest of the row.
			string sql="UPDATE [dbo].[ZL_Game_LastLogin] SET [UserID] = @UserID,[Gid] = @Gid,[LoginTime] = @LoginTime WHERE [ID] = @ID";
			SqlParameter[] sp = GetParameters(gamelastlogin);
			return PlugHelper.ExecuteSql(sql, sp);
		}	
		
		/// <summary>
		/// 根据主键，删除记录
		/// </summary>
		public bool DeleteByGroupID(int ID)
		{
			string sql="DELETE FROM [dbo].[ZL_Game_LastLogin] WHERE [ID] = @ID";
			SqlParameter[] ZL_Game_LastLoginParm ={
			new SqlParameter("@ID",SqlDbType.Int,4)};
			ZL_Game_LastLoginParm[0].Value=ID;
			return PlugHelper.ExecuteSql(sql, ZL_Game_LastLoginParm);
		}

		/// <summary>
		/// 根据主键，返回一条记录
		/// </summary>
		public M_Game_LastLogin GetSelect(int ID)
		{
			string sql="SELECT [ID],[UserID],[Gid],[LoginTime] FROM [dbo].[ZL_Game_LastLogin] WHERE [ID] = @ID";
			SqlParameter[] ZL_Game_LastLoginParm ={
			new SqlParameter("@ID",SqlDbType.Int,4)};
			ZL_Game_LastLoginParm[0].Value=ID;
			using(SqlDataReader rdr=PlugHelper.ExecuteReader(CommandType.Text,sql,ZL_Game_LastLoginParm))
			{
				// A missing ID gives a new M_Game_LastLogin with default values rather than null.
				if(rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_Game_LastLogin();
				}
			}
		}		   
		
		/// <summary>
		/// 返回所有记录
		/// </summary>
		public DataTable Select_All()
		{
			string sql="SELECT [ID],[UserID],[Gid],[LoginTime] FROM [dbo].[ZL_Game_LastLogin]";
			return PlugHelper.ExecuteTable(CommandType.Text,sql,null);
		}
		
		//返回指字字段列表如"ID","RoutName","OptionsNote"通过参数返回
		public DataTable SelectWhere(string select, string where, string order)
		{
			string sql="SELECT "+select+" FROM [dbo].[ZL_Game_LastLogin] ";
			if (!string.IsNullOrEmpty(where))
			{
				sql=sql + " where " + where;
			}
			if (!string.IsNullOrEmpty(order))
			{
				sql=sql + " order by " + order;
			}
			return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
		}


        /// <summary>
        /// 更新最后登录时间
        /// </summary>
        /// <param name="gamelastlogin"></param>
        /// <returns></returns>
        public bool UpdateTime(M_Game_LastLogin gamelastlogin)
        {
            // Rows are found by Gid and UserID, not by ID, so the model's ID is sent but not used.
            // Every row for that user and game gets the new LoginTime. If no row exists, nothing
            // is inserted, so a first login has to go through GetInsert.
            string sql = "UPDATE  [dbo].[ZL_Game_LastLogin] SET LoginTime=@LoginTime WHERE Gid=@Gid and UserID=@UserID";
            SqlParameter[] sp = GetParameters(gamelastlogin);
            return PlugHelper.ExecuteSql(sql, sp);
        }


		#endregion

		#region Parameters

		private static SqlParameter[] GetParameters(M_Game_LastLogin Game_LastLogininfo)
		{
			// LoginTime is bound as SQL datetime, so it must lie within that type's range, which
			// DateTime.MinValue does not.
			SqlParameter[] Game_LastLoginParm ={
				new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@UserID",SqlDbType.Int,4),
				new SqlParameter("@Gid",SqlDbType.Int,4),
				new SqlParameter("@LoginTime",SqlDbType.DateTime,8)};
			Game_LastLoginParm[0].Value = Game_LastLogininfo.ID;
			Game_LastLoginParm[1].Value = Game_LastLogininfo.UserID;
			Game_LastLoginParm[2].Value = Game_LastLogininfo.Gid;
			Game_LastLoginParm[3].Value = Game_LastLogininfo.LoginTime;
			return Game_LastLoginParm;
		}
		
		private static M_Game_LastLogin GetInfoFromReader(SqlDataReader rdr)
		{
			M_Game_LastLogin Game_LastLogininfo = new M_Game_LastLogin();
			Game_LastLogininfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			Game_LastLogininfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			Game_LastLogininfo.Gid = DataConverter.CLng(rdr["Gid"].ToString());
			// LoginTime goes through ToString and is parsed back from that text by
			// DataConverter.CDate.
			Game_LastLogininfo.LoginTime = DataConverter.CDate(rdr["LoginTime"].ToString());
			// Closing here ends the reader before GetSelect's using block disposes it.
			rdr.Close();
			rdr.Dispose();
			return Game_LastLogininfo;
		}
		
		private static M_Game_LastLogin GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Game_LastLogin Game_LastLogininfo = new M_Game_LastLogin();
			if (Rowsinfo.Rows.Count > 0)
			{
				Game_LastLogininfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				Game_LastLogininfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				Game_LastLogininfo.Gid = DataConverter.CLng(Rowsinfo.Rows[0]["Gid"].ToString());
				Game_LastLogininfo.LoginTime = DataConverter.CDate(Rowsinfo.Rows[0]["LoginTime"].ToString());
			}
			return Game_LastLogininfo;
		}
		#endregion
	}
}
