/*
 * Looks up one friend link in ZL_Frient for a given member and friend pair, and maps the matching
 * row's ID, UserID and FriendID into an M_UserFriendTable.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员好友(好友关系表ZL_Frient)
    /// </summary>
    public class B_UserFriend
    {
        public B_UserFriend()
        { }
        /// <summary>
        /// userID的好友中是否有friendID, 没有时返回ID为0的实体
        /// </summary>
        public M_UserFriendTable GetUserFriendByUserIDAndFriendID(int userID, int friendID)
        {
            string strSql = "SELECT [ID],[UserID],[FriendID] FROM [dbo].[ZL_Frient] WHERE [UserID] = @UserID AND [FriendID] = @FriendID";
            SqlParameter[] parameters = {
                    new SqlParameter("@UserID", SqlDbType.Int, 4) { Value = userID },
                    new SqlParameter("@FriendID", SqlDbType.Int, 4) { Value = friendID }
                };
            M_UserFriendTable info = new M_UserFriendTable();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // Only the first row is read, so if the pair is stored twice the later duplicates
                // are ignored.
                if (rdr.Read())
                {
                    info.ID = DataConverter.CLng(rdr["ID"]);
                    info.UserID = DataConverter.CLng(rdr["UserID"]);
                    info.FriendID = DataConverter.CLng(rdr["FriendID"]);
                }
            }
            return info;
        }
    }
}
