/*
 * Keeps rows of ZL_UserGroup, each holding a group name and a UserID, and reads them back through
 * SqlHelper. Insert and update take their parameters from GetParameters. GetSelect maps one row
 * through GetInfoFromReader, which closes the reader, or returns a blank M_UserGroup when nothing
 * matches. The DataTable queries list groups by UserID, and Select_Alls adds a per-group count of
 * matching zl_frient rows.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_UserGroup : ID_UserGroup
    {
        public SD_UserGroup() { }

        #region  UserGroup接口实现

        /// <summary>
        /// 插入一条新纪录
        /// </summary>
        public int GetInsert(M_UserGroup usergroup)
        {
            // Only the name and UserID are written, and the trailing select @@IDENTITY makes the
            // scalar the new ID.
            string strSql = "INSERT INTO [dbo].[ZL_UserGroup] ([UserGroupName],[UserID]) VALUES (@UserGroupName,@UserID);select @@IDENTITY";

            SqlParameter[] parameters = GetParameters(usergroup);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        public bool GetUpdate(M_UserGroup usergroup)
        {
            // Both the name and UserID are overwritten, so an update can move a group to another
            // user. The model's ID picks the row.
            string strSql = "UPDATE [dbo].[ZL_UserGroup] SET [UserGroupName] = @UserGroupName,[UserID] = @UserID WHERE [ID] = @ID";

            SqlParameter[] parameters = GetParameters(usergroup);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 按ID删除一条记录
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_UserGroup] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					        new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_UserGroup GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[UserGroupName],[UserID] FROM [dbo].[ZL_UserGroup] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					        new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // No match returns a new M_UserGroup, not null.
                return new M_UserGroup();
            }
        }
        /// <summary>
        /// 按用户ID得到记录列表
        /// </summary>
        public DataTable Select_All(int id)
        {
            // The int is written straight into the SQL text, so id 7 gives "where UserID=7". Only
            // the three named columns are returned.
            string strSql = "SELECT [ID],[UserGroupName],[UserID] FROM [dbo].[ZL_UserGroup] where UserID=" + id + "";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// Has no filter, so it returns the groups of all users.
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [ID],[UserGroupName],[UserID] FROM [dbo].[ZL_UserGroup]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        public DataTable Select_Alls(int id)
        {
            // For each of the user's groups, MyFriend counts the zl_frient rows whose typeid is
            // that group's ID and whose userID equals the group's UserID. For example, group 3 of
            // user 7 with two such rows gives MyFriend 2, and a group with none gives 0.
            string strSql="select g.ID,g.UserGroupName,(select count(*) from zl_frient as f where f.typeid=g.id and f.userID=g.userID)as 'MyFriend' from dbo.ZL_UserGroup as g where g.UserID="+id+"";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        public DataTable selectMyGroupByMyId(int id)
        {
            // Uses the same filter as Select_All(int) but returns every column of the table.
            string strSql = "select * from ZL_UserGroup where UserID=" + id;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// Parameters处理
        /// </summary>
        private static SqlParameter[] GetParameters(M_UserGroup UserGroupinfo)
        {
            // The array order must match the index assignments below, and @ID is used only by the
            // update.
            SqlParameter[] parameters = {
					    new SqlParameter("@ID", SqlDbType.Int,4),
					    new SqlParameter("@UserGroupName", SqlDbType.NVarChar,50),
					    new SqlParameter("@UserID", SqlDbType.Int,4)};
            parameters[0].Value = UserGroupinfo.ID;
            parameters[1].Value = UserGroupinfo.UserGroupName;
            parameters[2].Value = UserGroupinfo.UserID;
            return parameters;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_UserGroup GetInfoFromReader(SqlDataReader rdr)
        {
            M_UserGroup UserGroupinfo = new M_UserGroup();
            UserGroupinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            UserGroupinfo.UserGroupName = rdr["UserGroupName"].ToString();
            UserGroupinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            // Closes the caller's reader, so GetSelect reads one row at most.
            rdr.Close();
            rdr.Dispose();
            return UserGroupinfo;
        }

        private static M_UserGroup GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_UserGroup UserGroupinfo = new M_UserGroup();
            // Only the first row is copied, and an empty table gives a default M_UserGroup.
            if (Rowsinfo.Rows.Count > 0)
            {
                UserGroupinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                UserGroupinfo.UserGroupName = Rowsinfo.Rows[0]["UserGroupName"].ToString();
                UserGroupinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
            }
            return UserGroupinfo;
        }
        #endregion
    }
}
