/*
 * Reads and writes friend links in ZL_Frient and maps them to and from M_Frient through SqlHelper.
 * Insert and update take their parameters from GetParameters. Single-row reads go through a
 * SqlDataReader that GetInfoFromReader maps and then closes. Listings return raw DataTables, one
 * joined with ZL_User and ZL_UserBase for the friend's userName and userface. Group and state
 * changes write integer arguments straight into the SQL text.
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
    /// 好友信息
    /// </summary>
    public class SD_Frient :ID_Frient
    {
        #region Insert
        /// <summary>
        /// 插入数据
        /// </summary>
        public int GetInsert(M_Frient frient)
        {
        	// 获取insert sql
        	string spName = "INSERT INTO [dbo].[ZL_Frient] ([UserID],[State],[AddTime],[TypeID],[FriendID]) VALUES (@UserID,@State,@AddTime,@TypeID,@FriendID);select @@IDENTITY";
			// GetParameters also supplies @ID, which this statement never references. The new key
			// comes back from select @@IDENTITY and is converted to int by ObjectToInt32.
			SqlParameter[] parameters = GetParameters(frient);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, spName, parameters));
        }
        #endregion
        #region Update
        /// <summary>
        /// 编辑数据
        /// </summary>
        public bool GetUpdate(M_Frient frient)
        {
        	// 获取Edit sql
        	string spName = "UPDATE [dbo].[ZL_Frient] SET [UserID] = @UserID,[State] = @State,[AddTime] = @AddTime,[TypeID] = @TypeID,[FriendID] = @FriendID WHERE [ID] = @ID";
			// The parameter set is the same as for insert, so here @ID picks the row and every
			// other column is overwritten with the model's values.
			SqlParameter[] parameters = GetParameters(frient);
			return SqlHelper.ExecuteSql(spName, parameters);
        }

        public bool DeleteByGroupID(int ID)
        {
            // Despite the method name, the match is on the link's own ID column, so only the link
            // with that ID is removed, not a group.
            string spName = "DELETE FROM [dbo].[ZL_Frient] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(spName, parameters);
        }
        #endregion

        #region GetSelect
        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        public M_Frient GetSelect(int ID)
        {
            string spName = "SELECT [ID],[UserID],[State],[AddTime],[TypeID],[FriendID] FROM [dbo].[ZL_Frient] WHERE [ID] = @ID";
			SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
			parameters[0].Value = ID;
			using(SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, spName, parameters))
            {
				// Only the first row is read. An unknown ID yields an empty M_Frient rather than
				// null, so callers must inspect its fields instead of testing for null.
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
				    return new M_Frient();
				}
			}
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        public DataTable Select_All()
        {
            string spName = "SELECT [ID],[UserID],[State],[AddTime],[TypeID],[FriendID] FROM [dbo].[ZL_Frient]";
            return  SqlHelper.ExecuteTable(CommandType.Text, spName); 
        }
        /// <summary>
        /// 根据用户编号获取好友信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable Select_Alls(int id)
        {
            // The inner joins keep only friends that have both a ZL_User and a ZL_UserBase row.
            // For id 7 the text ends with f.UserID=7, so every friend of user 7 is listed with
            // that friend's userName and userface.
            string spName="SELECT f.[ID],f.[UserID],f.State,f.AddTime,u.userName,f.TypeID,f.FriendID,e.userface FROM [dbo].[ZL_UserBase] as e ,[dbo].[ZL_Frient] as f ,dbo.ZL_User as u where f.FriendID=u.userID and u.userID=e.userID and f.UserID="+id;
            return SqlHelper.ExecuteTable(CommandType.Text,spName);
        }
        /// <summary>
        /// 修改好友状态
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="state"></param>
        public int Update_State(int uid,int state)
        {
            // The match is on FriendID, so every link that points at user uid gets the new state,
            // not just one link.
            string sqlstr = "UPDATE ZL_Frient  SET State = " + state + " where FriendID=" + uid;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteTable(CommandType.Text, sqlstr));
        }
        #endregion

        #region GetParameters
        /// <summary>
        /// 添加参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_Frient Frientinfo)
        {
        	// Values are assigned by array index below, so this order and those assignments must
        	// change together.
        	SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@State", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@TypeID", SqlDbType.Int,4),
					new SqlParameter("@FriendID", SqlDbType.Int,4)};
			parameters[0].Value = Frientinfo.ID;
			parameters[1].Value = Frientinfo.UserID;
			parameters[2].Value = Frientinfo.State;
			parameters[3].Value = Frientinfo.AddTime;
			parameters[4].Value = Frientinfo.TypeID;
			parameters[5].Value = Frientinfo.FriendID;
            return parameters;
        }
        #endregion

        #region GetInfoFromReader
        /// <summary>
		/// 构建数据模型
		/// </summary>
		private static M_Frient GetInfoFromReader(SqlDataReader rdr)
		{
			M_Frient Frientinfo = new M_Frient();
            // Each column is read as text and converted by DataConverter, so these names must
            // match the columns selected in GetSelect.
            Frientinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Frientinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Frientinfo.State = DataConverter.CLng(rdr["State"].ToString());
            Frientinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Frientinfo.TypeID = DataConverter.CLng(rdr["TypeID"].ToString());
            Frientinfo.FriendID = DataConverter.CLng(rdr["FriendID"].ToString());
            
			// The reader is closed right after the first row is mapped. The using block in
			// GetSelect then disposes it a second time.
			rdr.Close();
			rdr.Dispose();
            return Frientinfo;
		}
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_Frient GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            
            M_Frient Frientinfo = new M_Frient();
            // An empty table gives a blank model rather than null. When several rows are present,
            // only the first is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                Frientinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Frientinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Frientinfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                Frientinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Frientinfo.TypeID = DataConverter.CLng(Rowsinfo.Rows[0]["TypeID"].ToString());
                Frientinfo.FriendID = DataConverter.CLng(Rowsinfo.Rows[0]["FriendID"].ToString());
            }
            return Frientinfo;
        }
        #endregion
        #region 修改
        /// <summary>
        /// 修改好友分组
        /// </summary>
        /// <param name="id"></param>
        /// <param name="gropID"></param>
        public int  updateFriendGrup(int id,int gropID)
        {
            // Sets TypeID of the link with this ID to gropID, with both integers written into the
            // SQL text. The method returns what ExecuteNonQuery reports.
            string sqlstr = "update ZL_Frient set TypeID=" + gropID + "  where ID=" + id;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr);
        }
        #endregion
    }
}
