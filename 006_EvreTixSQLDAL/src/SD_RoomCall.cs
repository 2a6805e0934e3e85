/*
 * Stores and loads ZL_RoomCall rows, each holding a UserId, UpdateTime, VideoHall and VideoRoomID,
 * as M_RoomCall models through SqlHelper. Insert and update share the five-parameter array from
 * GetParameters. Single-row reads, including those from caller-supplied SQL, map the first row
 * through GetInfoFromReader and fall back to an empty model. GetDataTableByDataTimeNow returns the
 * id and userid of rows whose UpdateTime is older than a given number of milliseconds before the
 * current time.
 */
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 类名：SD_RoomCall
	/// </summary>
	public class SD_RoomCall : EvreTix.IDAL.ID_RoomCall
	{
		#region 构造函数
		public SD_RoomCall()
		{
		}
		#endregion

		#region 添加数据

		public int GetInsert(EvreTix.Model.M_RoomCall roomcall)
		{
			string strSql = "INSERT INTO [dbo].[ZL_RoomCall] ([UserId],[UpdateTime],[VideoHall],[VideoRoomID]) VALUES (@UserId,@UpdateTime,@VideoHall,@VideoRoomID);select @@IDENTITY";
			System.Data.SqlClient.SqlParameter[] parameters = GetParameters(roomcall);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(System.Data.CommandType.Text, strSql, parameters));
		}

		#endregion

		#region 更新数据

		/// <summary>
		/// Rewrites all four data columns of the row whose id equals roomcall.id.
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_RoomCall roomcall)
		{
			string strSql = "UPDATE [dbo].[ZL_RoomCall] SET [UserId] = @UserId,[UpdateTime] = @UpdateTime,[VideoHall] = @VideoHall,[VideoRoomID] = @VideoRoomID WHERE [id] = @id";
			System.Data.SqlClient.SqlParameter[] parameters = GetParameters(roomcall);
			return SqlHelper.ExecuteSql(strSql, parameters);
		}

		#endregion

		#region 删除数据

		public bool DeleteByGroupID(int id)
		{
			string strSql = "DELETE FROM [dbo].[ZL_RoomCall] WHERE [id] = @id";
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = id;
			return SqlHelper.ExecuteSql(strSql, parameters);
		}

		#endregion

		#region 绑定数据

		/// <summary>
		/// Returns an empty M_RoomCall, not null, when no row has this id.
		/// </summary>
		public EvreTix.Model.M_RoomCall GetSelect(int id)
		{
			string strSql = "SELECT [id],[UserId],[UpdateTime],[VideoHall],[VideoRoomID] FROM [dbo].[ZL_RoomCall] WHERE [id] = @id";
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = id;
			using (System.Data.SqlClient.SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, strSql, parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new EvreTix.Model.M_RoomCall();
				}
			}
		}

		/// <summary>
		/// Runs caller-supplied SQL text with its parameters. Because the first row goes through
		/// GetInfoFromReader, the query must return the id, UserId, UpdateTime, VideoHall and
		/// VideoRoomID columns, and any further rows are ignored.
		/// </summary>
		public EvreTix.Model.M_RoomCall GetSelectBySqlParams(string sql, System.Data.SqlClient.SqlParameter[] param)
		{
			using (System.Data.SqlClient.SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, sql, param))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new EvreTix.Model.M_RoomCall();
				}
			}
		}

		#endregion

		#region 获取DataTable

		public System.Data.DataTable Select_All()
		{
			string strSql = "SELECT [id],[UserId],[UpdateTime],[VideoHall],[VideoRoomID] FROM [dbo].[ZL_RoomCall]";
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, strSql, null);

		}
		public System.Data.DataTable GetDataTableByDataTimeNow(int ticks)
		{
			string strSql = "SELECT [id],[userid] FROM [dbo].[ZL_RoomCall]" + " where updatetime<dateadd(ms,-" + ticks + ",@date)";

			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@date", System.Data.SqlDbType.DateTime);
			parameters[0].Value = System.DateTime.Now;
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, strSql, parameters);
		}
		/// <summary>
		/// Executes the caller's SQL and returns all its rows unchanged.
		/// </summary>
		public System.Data.DataTable GetSelectTableBySql(string sql, System.Data.SqlClient.SqlParameter[] param)
		{
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, sql, param);
		}
		#endregion

		#region 参数赋值

		/// <summary>
		/// Names and order must match the @ placeholders used by GetInsert and GetUpdate; every
		/// parameter is typed Int or DateTime with a fixed size.
		/// </summary>
		private static System.Data.SqlClient.SqlParameter[] GetParameters(EvreTix.Model.M_RoomCall RoomCallinfo)
		{
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[5];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = RoomCallinfo.id;
			parameters[1] = new System.Data.SqlClient.SqlParameter("@UserId", System.Data.SqlDbType.Int, 4);
			parameters[1].Value = RoomCallinfo.UserId;
			parameters[2] = new System.Data.SqlClient.SqlParameter("@UpdateTime", System.Data.SqlDbType.DateTime, 8);
			parameters[2].Value = RoomCallinfo.UpdateTime;
			parameters[3] = new System.Data.SqlClient.SqlParameter("@VideoHall", System.Data.SqlDbType.Int, 4);
			parameters[3].Value = RoomCallinfo.VideoHall;
			parameters[4] = new System.Data.SqlClient.SqlParameter("@VideoRoomID", System.Data.SqlDbType.Int, 4);
			parameters[4].Value = RoomCallinfo.VideoRoomID;
			return parameters;
		}

		#endregion

		#region 获取对像

		/// <summary>
		/// Expects the reader already positioned on a row by Read. It maps that row and then closes
		/// and disposes the reader, so only one row can be read per query.
		/// </summary>
		private static EvreTix.Model.M_RoomCall GetInfoFromReader(System.Data.SqlClient.SqlDataReader rdr)
		{
			EvreTix.Model.M_RoomCall InfoRoomCall = new EvreTix.Model.M_RoomCall();
			InfoRoomCall.id = EvreTix.Common.DataConverter.CLng(rdr["id"].ToString());
			InfoRoomCall.UserId = EvreTix.Common.DataConverter.CLng(rdr["UserId"].ToString());
			InfoRoomCall.UpdateTime = EvreTix.Common.DataConverter.CDate(rdr["UpdateTime"].ToString());
			InfoRoomCall.VideoHall = EvreTix.Common.DataConverter.CLng(rdr["VideoHall"].ToString());
			InfoRoomCall.VideoRoomID = EvreTix.Common.DataConverter.CLng(rdr["VideoRoomID"].ToString());
			rdr.Close();
			rdr.Dispose();
			return InfoRoomCall;
		}

		/// <summary>
		/// Copies the first row only; an empty table yields a default model.
		/// </summary>
		private static EvreTix.Model.M_RoomCall GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
		{
			EvreTix.Model.M_RoomCall InfoRoomCall = new EvreTix.Model.M_RoomCall();
			if (Rowsinfo.Rows.Count>0)
			{
				InfoRoomCall.id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
				InfoRoomCall.UserId = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
				InfoRoomCall.UpdateTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["UpdateTime"].ToString());
				InfoRoomCall.VideoHall = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["VideoHall"].ToString());
				InfoRoomCall.VideoRoomID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["VideoRoomID"].ToString());
			}
			 return InfoRoomCall;
		}

		#endregion

	}

}
