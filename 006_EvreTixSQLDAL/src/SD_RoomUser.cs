/*
 * Manages ZL_RoomUser rows, each linking a UserId and UserGradeId to a VideoRoomHallID, with
 * IsHallRoom telling two kinds of VideoRoomHallID apart. Besides insert, update, delete and
 * single-row reads, it offers a paged query built from caller-supplied WHERE and ORDER BY text, a
 * membership check, and passthrough methods that run the caller's SQL. The two DeleteNoUserList
 * methods prune membership: they resolve a comma-separated list of user names to UserIDs through
 * ZL_User, then delete the room rows whose UserId is not among them. GetInfoFromReader turns one
 * reader row into a model and GetListInfoFromReader turns all rows into a list; both close the
 * reader.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_RoomUser:ID_RoomUser
    {

        public SD_RoomUser()
        { }

        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_RoomUser roomuser)
        {
            string strSql = "INSERT INTO [dbo].[ZL_RoomUser] ([UserId],[UserGradeId],[VideoRoomHallID],[IsHallRoom]) VALUES (@UserId,@UserGradeId,@VideoRoomHallID,@IsHallRoom)";
            // SCOPE_IDENTITY returns the identity created by this insert in the current scope, and
            // ObjectToInt32 turns it into the new id.
            strSql = strSql + ";SELECT SCOPE_IDENTITY()";
            SqlParameter[] param = GetParameters(roomuser);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,param));
        }


        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_RoomUser roomuser)
        {
            // All four data columns are overwritten for the row whose id equals the model's id.
            string strSql = "UPDATE [dbo].[ZL_RoomUser] SET [UserId] = @UserId,[UserGradeId] = @UserGradeId,[VideoRoomHallID] = @VideoRoomHallID,[IsHallRoom] = @IsHallRoom WHERE [id] = @id";
            SqlParameter[] param = GetParameters(roomuser);
            return SqlHelper.ExecuteSql(strSql,param);
        }

        /// <summary>
        /// 根据房间ID和房间状态删除不存在的人员ID
        /// </summary>
        public bool DeleteNoUserListByHallRoom(string userlist, int VideoRoomHallID,bool IsHallRoom) {
            // Each name gets its own parameter. For example, "a,b" becomes @UserName0 and
            // @UserName1, giving UserName in (@UserName0,@UserName1). An empty userlist still
            // yields one empty name.
            string[] names = userlist.Split(',');
            string[] nameKeys = new string[names.Length];
            SqlParameter[] nameParams = new SqlParameter[names.Length];
            for (int n = 0; n < names.Length; n++) {
                nameKeys[n] = "@UserName" + n;
                nameParams[n] = new SqlParameter(nameKeys[n], SqlDbType.NVarChar) { Value = names[n] };
            }
            string strSql = "select * from [dbo].[ZL_User] where UserName in (" + string.Join(",", nameKeys) + ")";
            // This single @IsHallRoom parameter is passed both to the check query and to the
            // delete that follows.
            SqlParameter parm=new SqlParameter("@IsHallRoom", SqlDbType.Bit); parm.Value = IsHallRoom;
            DataTable usertable = SqlHelper.ExecuteTable(CommandType.Text, strSql, nameParams);
            if (usertable != null && usertable.Rows.Count>0) {
                string stateUserlist = "";
                // Collects the found UserIDs into a comma list, e.g. users 3 and 7 give "3,7,".
                // The next step drops the final comma, leaving "3,7" for the NOT IN clause.
                for (int i = 0; i < usertable.Rows.Count; i++) {
                    stateUserlist = stateUserlist + usertable.Rows[i]["UserID"].ToString() + ",";
                }
                if (stateUserlist.Substring(stateUserlist.Length - 1, 1) == ",") {
                    stateUserlist = stateUserlist.Substring(0,stateUserlist.Length - 1);
                }
                string TestSql = "select * from [dbo].[ZL_RoomUser] where IsHallRoom=@IsHallRoom and VideoRoomHallID=" + VideoRoomHallID;
                DataTable usertestable = SqlHelper.ExecuteTable(CommandType.Text,TestSql, parm);
                // The delete runs only if this VideoRoomHallID has rows of this IsHallRoom kind;
                // otherwise the method returns false and changes nothing.
                if (usertestable.Rows.Count > 0) {
                    // Keeps only the rows whose UserId was found. With "3,7", a row for user 9 in
                    // the same hall and kind is deleted.
                    string strDeleteSql = "delete from [dbo].[ZL_RoomUser] where UserId not in ("+ stateUserlist + ") and IsHallRoom=@IsHallRoom and VideoRoomHallID=" + VideoRoomHallID;
                    return SqlHelper.ExecuteSql(strDeleteSql, parm);
                }
                return false;
            }
            // Reached when none of the names match a user, so every row of this VideoRoomHallID
            // and IsHallRoom kind is removed.
            string strUserLessSql = "delete from [dbo].[ZL_RoomUser] where VideoRoomHallID=" + VideoRoomHallID + " and IsHallRoom=@IsHallRoom";
            return SqlHelper.ExecuteSql(strUserLessSql, parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string strSql = "DELETE FROM [dbo].[ZL_RoomUser] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[]{
                    new SqlParameter("@id", SqlDbType.Int,4){Value = id}			};
            return SqlHelper.ExecuteSql(strSql,param);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_RoomUser GetSelect(int id)
        {
            string strSql = "SELECT [id],[UserId],[UserGradeId],[VideoRoomHallID],[IsHallRoom] FROM [dbo].[ZL_RoomUser] WHERE [id] = @id";
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4){Value = id}};
			// No match yields a new empty M_RoomUser rather than null.
			using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
			{
				if (dr.Read())
				{
					return GetInfoFromReader(dr);
				}
				else
				{
					return new M_RoomUser();
				}
			}
        }
        
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<M_RoomUser> GetSelectAll(int page, int pageSize,out int sumPage,string andWhere, string order)
        {
            if (pageSize < 0) pageSize = 0;
            // Makes page zero-based: 0 and 1 both mean the first page, and page 3 becomes 2.
            if (page <= 1) page = 0; else page = page - 1;
            // andWhere is appended after where 1=1 and again after the NOT IN clause, so it must
            // begin with a connector such as and. The order text is inserted unchanged into both
            // the inner and the outer query.
            if (andWhere == null) andWhere = "";
            string strCountSql = "select count(*) FROM [ZL_RoomUser] where 1=1 " + andWhere;
            // sumPage receives the total count of matching rows, not a page count.
            sumPage = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text,strCountSql));
            // Clamps the page to the last one the count allows. For example, with 25 rows,
            // pageSize 10 and page 6 requested, page becomes 5; 25/10=2 is smaller, so page
            // becomes 2, the query skips the first 20 ids, and rows 21 to 25 are returned.
            page = sumPage / pageSize < page ? sumPage / pageSize : page;
            // Takes TOP pageSize rows whose id is not among the first page*pageSize ids under the
            // same filter and order.
            string strSql = "SELECT   TOP   " + pageSize + "   *   FROM   [ZL_RoomUser]  "
                + "WHERE   (id   NOT   IN   (SELECT   TOP   " + page * pageSize + "   id   FROM   [ZL_RoomUser] where 1=1 " + andWhere + "   " + order + "))  " + andWhere + "  " + order;
      
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text,strSql))
            {
                return GetListInfoFromReader(dr);
            }
        }

        /// <summary>
        /// 根据房间删除不存在的人员ID
        /// </summary>
        /// <param name="userlist">人员ID列表</param>
        /// <param name="VideoRoomHallID">房间ID</param>
        public bool DeleteNoUserListByRoom(string userlist, int VideoRoomHallID) {
            // Follows the same steps as DeleteNoUserListByHallRoom but without the IsHallRoom
            // filter, so rows of both kinds for this VideoRoomHallID are affected.
            string[] names = userlist.Split(',');
            string[] nameKeys = new string[names.Length];
            SqlParameter[] nameParams = new SqlParameter[names.Length];
            for (int n = 0; n < names.Length; n++)
            {
                nameKeys[n] = "@UserName" + n;
                nameParams[n] = new SqlParameter(nameKeys[n], SqlDbType.NVarChar) { Value = names[n] };
            }
            string strSql = "select * from [dbo].[ZL_User] where UserName in (" + string.Join(",", nameKeys) + ")";
            DataTable usertable = SqlHelper.ExecuteTable(CommandType.Text, strSql, nameParams);
            if (usertable != null && usertable.Rows.Count > 0)
            {
                string stateUserlist = "";
                for (int i = 0; i < usertable.Rows.Count; i++)
                {
                    stateUserlist = stateUserlist + usertable.Rows[i]["UserID"].ToString() + ",";
                }
                if (stateUserlist.Substring(stateUserlist.Length - 1, 1) == ",")
                {
                    stateUserlist = stateUserlist.Substring(0, stateUserlist.Length - 1);
                }
                string TestSql = "select * from [dbo].[ZL_RoomUser] where VideoRoomHallID=" + VideoRoomHallID;
                DataTable usertestable = SqlHelper.ExecuteTable(CommandType.Text, TestSql);
                if (usertestable.Rows.Count > 0)
                {
                    string strDeleteSql = "delete from [dbo].[ZL_RoomUser] where UserId not in (" + stateUserlist + ") and VideoRoomHallID=" + VideoRoomHallID;
                    return SqlHelper.ExecuteSql(strDeleteSql);
                }
                return false;
            }
            // No listed name matched a user, so every row for this VideoRoomHallID is deleted.
            string strUserLessSql = "delete from [dbo].[ZL_RoomUser] where VideoRoomHallID=" + VideoRoomHallID;
            return SqlHelper.ExecuteSql(strUserLessSql);
        }

        /// <summary>
        /// 根据大厅ID和房间表示获得房间人员列表
        /// </summary>
        /// <param name="VideoRoomHallID">大厅ID或者房间ID</param>
        /// <param name="IsHallRoom">是否大厅(是则为房间)</param>
        public DataTable GetRoomUserListByRoomHall(int VideoRoomHallID, bool IsHallRoom)
        {
            // IsHallRoom is used in the filter but is not among the result columns.
            string strSql = "SELECT [id],[UserId],[UserGradeId],[VideoRoomHallID] FROM [dbo].[ZL_RoomUser] WHERE [VideoRoomHallID] = @VideoRoomHallID and IsHallRoom=@IsHallRoom";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@VideoRoomHallID", SqlDbType.Int,4){Value = VideoRoomHallID},
                    new SqlParameter("@IsHallRoom", SqlDbType.Bit) { Value = IsHallRoom }
                };
            return SqlHelper.ExecuteTable(CommandType.Text,strSql,param);
        }

        /// <summary>
        /// 根据用户ID,房间ID判断当前房间是否存在此用户
        /// </summary>
        public bool IsExistRoom(int UserID, int VideoRoomHallID) {
            string strSql = "SELECT [id],[UserId],[UserGradeId],[VideoRoomHallID] FROM [dbo].[ZL_RoomUser] WHERE [UserId] = @UserId and VideoRoomHallID=@VideoRoomHallID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@UserID", SqlDbType.Int,4){Value = UserID},
                    new SqlParameter("@VideoRoomHallID", SqlDbType.Int, 4) { Value = VideoRoomHallID }
                };
            DataTable dt= SqlHelper.ExecuteTable(CommandType.Text,strSql, param);
            // True when at least one row links this user to this VideoRoomHallID, of either
            // IsHallRoom kind.
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// 通过Sql获取实体数据
        /// </summary>
        public M_RoomUser GetSelectBySqlParams(string sql, SqlParameter[] param) {
            // The caller's SQL must return id, UserId, UserGradeId, VideoRoomHallID and
            // IsHallRoom, because GetInfoFromReader reads each of them by name. Only the first row
            // is used.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_RoomUser();
                }
            }
        }
        /// <summary>
        /// 根据SQL语句返回数据列表
        /// </summary>
        public List<M_RoomUser> GetSelectList(string sql,SqlParameter[] param) {
            // Has the same column requirement as GetSelectBySqlParams. Every row becomes a model,
            // and no rows give an empty list.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sql,param))
            {
                return GetListInfoFromReader(dr);
            }
        }
        /// <summary>
        /// 获得一个数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [id],[UserId],[UserGradeId],[VideoRoomHallID],[IsHallRoom] FROM [dbo].[ZL_RoomUser]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <param name="sql">sql语句</param>
        /// <param name="param">参数</param>
        public DataTable GetSelectTableBySql(string sql,SqlParameter[] param) {
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }


        /// <summary>
        /// 根据房间ID和房间类型获得列表
        /// </summary>
        /// <param name="RoomID">房间ID</param>
        /// <param name="IsHallRoom">是/否大厅的机会</param>
        public DataTable GetRoomIDManageList(int RoomID,int IsHallRoom) {
            // IsHallRoom is taken as an int here, so callers pass 0 or 1.
            string strSql = "select * from ZL_RoomUser where IsHallRoom=@IsHallRoom and VideoRoomHallID=@VideoRoomHallID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@VideoRoomHallID", SqlDbType.Int,4){Value = RoomID},
                    new SqlParameter("@IsHallRoom", SqlDbType.Int, 4) { Value = IsHallRoom }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }



		/// <summary>
		/// 设置RoomUser参数
		/// </summary>
        private static SqlParameter[] GetParameters(M_RoomUser RoomUserinfo)
		{
                // The insert text ignores @id, while GetUpdate uses it in its WHERE clause.
                SqlParameter[] parameters ={
				     new SqlParameter("@id", SqlDbType.Int,4){Value = RoomUserinfo.id},
					 new SqlParameter("@UserId", SqlDbType.Int,4){Value = RoomUserinfo.UserId},
					 new SqlParameter("@UserGradeId", SqlDbType.Int,4){Value = RoomUserinfo.UserGradeId},
					 new SqlParameter("@VideoRoomHallID", SqlDbType.Int,4){Value = RoomUserinfo.VideoRoomHallID},
					 new SqlParameter("@IsHallRoom", SqlDbType.Bit){Value = RoomUserinfo.IsHallRoom}};
                return parameters;
		}
        
        
        /// <summary>
		/// 获得实体信息
		/// </summary>
        private static M_RoomUser GetInfoFromReader(SqlDataReader rdr)
        {
            // Converts the row the caller has already advanced to; IsHallRoom goes through its
            // string form into DataConverter.CBool.
            M_RoomUser info = new M_RoomUser();
            info.id = DataConverter.CLng(rdr["id"].ToString());
            info.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            info.UserGradeId = DataConverter.CLng(rdr["UserGradeId"].ToString());
            info.VideoRoomHallID = DataConverter.CLng(rdr["VideoRoomHallID"].ToString());
            info.IsHallRoom = DataConverter.CBool(rdr["IsHallRoom"].ToString());
            // Because the reader is closed here, each query yields at most one model.
            rdr.Close();
            rdr.Dispose();
            return info;
        }

        /// <summary>
        /// 返回列表
        /// </summary>
        private static List<M_RoomUser> GetListInfoFromReader(SqlDataReader rdr)
        {
            List<M_RoomUser> list = new List<M_RoomUser>();
            // Reads until the reader is exhausted, so the list keeps the order in which the query
            // returned the rows.
            while (rdr.Read())
            {
                M_RoomUser info = new M_RoomUser();
                info.id =DataConverter.CLng(rdr["id"].ToString());
                info.UserId = DataConverter.CLng(rdr["UserId"].ToString());
                info.UserGradeId = DataConverter.CLng(rdr["UserGradeId"].ToString());
                info.VideoRoomHallID = DataConverter.CLng(rdr["VideoRoomHallID"].ToString());
                info.IsHallRoom = DataConverter.CBool(rdr["IsHallRoom"].ToString());
                list.Add(info);
            }
            rdr.Close();
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Rowsinfo行数不为0时获得实体信息
        /// </summary>
        private static M_RoomUser GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_RoomUser info = new M_RoomUser();
            // Only the first row is copied; an empty table leaves all fields at their defaults.
            if (Rowsinfo.Rows.Count > 0)
            {
                 info.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                    info.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                    info.UserGradeId = DataConverter.CLng(Rowsinfo.Rows[0]["UserGradeId"].ToString());
                    info.VideoRoomHallID = DataConverter.CLng(Rowsinfo.Rows[0]["VideoRoomHallID"].ToString());
                    info.IsHallRoom = DataConverter.CBool(Rowsinfo.Rows[0]["IsHallRoom"].ToString());
            }
            return info;
        }

        #endregion
    }
}
