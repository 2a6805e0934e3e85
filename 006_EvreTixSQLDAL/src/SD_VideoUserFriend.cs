/*
 * Reads and writes rows of ZL_VideoUserFriend using inline parameterised SQL; each row links a
 * UserId to a FriendId under a UserGroupId with an AddTime. GetParameters turns an entity into the
 * five parameters shared by insert and update. GetSelect maps a row back through
 * GetInfoFromReader. The two per-user queries return raw DataTables of every column where
 * UserGroupid is 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_VideoUserFriend : ID_VideoUserFriend
    {
        public SD_VideoUserFriend()
        {
        }


        #region  ExecuteNonQuery

        public int GetInsert(M_VideoUserFriend videouserfriend)
        {
           string strSql="INSERT INTO [dbo].[ZL_VideoUserFriend] ([UserId],[FriendId],[UserGroupId],[AddTime]) VALUES (@UserId,@FriendId,@UserGroupId,@AddTime);select @@IDENTITY";
           SqlParameter[] parameters =GetParameters(videouserfriend);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,parameters));
        }

        /// <summary>
        /// ID only selects the row and is never itself rewritten; the other four columns are all
        /// overwritten from the entity.
        /// </summary>
        public bool GetUpdate(M_VideoUserFriend videouserfriend)
        {
            string strSql="UPDATE [dbo].[ZL_VideoUserFriend] SET [UserId] = @UserId,[FriendId] = @FriendId,[UserGroupId] = @UserGroupId,[AddTime] = @AddTime WHERE [ID] = @ID";
             SqlParameter[] parameters =GetParameters(videouserfriend);
             return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// Removes only the row whose ID column equals the argument; UserGroupId plays no part in
        /// the match.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
              string strSql="DELETE FROM [dbo].[ZL_VideoUserFriend] WHERE [ID] = @ID";
              SqlParameter[] parameters = {
new SqlParameter("@ID", SqlDbType.Int,4)};
              parameters[0].Value = ID;
              return SqlHelper.ExecuteSql(strSql,parameters);
        }

        #endregion
        
        #region  ExecuteReader
        
    	public M_VideoUserFriend GetSelect(int ID)
    	{
    		  string strSql="SELECT [ID],[UserId],[FriendId],[UserGroupId],[AddTime] FROM [dbo].[ZL_VideoUserFriend] WHERE [ID] = @ID";
    		  SqlParameter[] parameters = {
new SqlParameter("@ID", SqlDbType.Int,4)};
  parameters[0].Value = ID;
    		  using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql,parameters))
    		  {
    		 	    // A missing ID gives a new, empty M_VideoUserFriend instead of null, so
    		 	    // callers check ID to tell a miss from a hit.
    		 	    if (rdr.Read())
    		 	    {
    		 	    	return GetInfoFromReader(rdr);
    		 	    }
    		 	    else
    		 	    {
    		 	    	return new M_VideoUserFriend();
    		 	    }
            }
        }
 
        #endregion
        
             
        #region  FillDataSet
        
    	public DataTable Select_All()
    	{
    		  string strSql = "SELECT [ID],[UserId],[FriendId],[UserGroupId],[AddTime] FROM [dbo].[ZL_VideoUserFriend]";
              return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    	}

        #endregion

        #region   参数赋值

         /// <summary>
         /// Values are filled by position, so the array order and the index assignments must be
         /// edited together.
         /// </summary>
         private static SqlParameter[] GetParameters(M_VideoUserFriend VideoUserFriendinfo)
        {
                    SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int,4),
	                    new SqlParameter("@UserId", SqlDbType.Int,4),
	                    new SqlParameter("@FriendId", SqlDbType.Int,4),
	                    new SqlParameter("@UserGroupId", SqlDbType.Int,4),
	                    new SqlParameter("@AddTime", SqlDbType.DateTime,8)};
					 parameters[0].Value = VideoUserFriendinfo.ID;
					parameters[1].Value = VideoUserFriendinfo.UserId;
					parameters[2].Value = VideoUserFriendinfo.FriendId;
					parameters[3].Value = VideoUserFriendinfo.UserGroupId;
					parameters[4].Value = VideoUserFriendinfo.AddTime;
					return parameters;

        }

        #endregion

        #region   实体赋值
        /// <summary>
        /// Expects Read to have succeeded already; after copying the row it closes and disposes the
        /// reader, so no further rows can be read.
        /// </summary>
        private static M_VideoUserFriend GetInfoFromReader(SqlDataReader rdr)
        {
               M_VideoUserFriend VideoUserFriendinfo = new M_VideoUserFriend();
					VideoUserFriendinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
					VideoUserFriendinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
					VideoUserFriendinfo.FriendId = DataConverter.CLng(rdr["FriendId"].ToString());
					VideoUserFriendinfo.UserGroupId = DataConverter.CLng(rdr["UserGroupId"].ToString());
					VideoUserFriendinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
               rdr.Close();
               rdr.Dispose();
               return VideoUserFriendinfo;
        }

        /// <summary>
        /// Only the first row is used; an empty table returns a default-constructed entity.
        /// </summary>
        private static M_VideoUserFriend GetInfoFromDataTable(DataTable Rowsinfo)
        {
               M_VideoUserFriend VideoUserFriendinfo = new M_VideoUserFriend();
				if (Rowsinfo.Rows.Count > 0)
				{
					VideoUserFriendinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
					VideoUserFriendinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
					VideoUserFriendinfo.FriendId = DataConverter.CLng(Rowsinfo.Rows[0]["FriendId"].ToString());
					VideoUserFriendinfo.UserGroupId = DataConverter.CLng(Rowsinfo.Rows[0]["UserGroupId"].ToString());
					VideoUserFriendinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
				 }
               return VideoUserFriendinfo;
        }
      #endregion

        #region ID_VideoUserFriend 成员


        /// <summary>
        /// Returns every column of the user's rows whose UserGroupid is 1; the parameter type is
        /// inferred from the int value, so it is sent as an integer.
        /// </summary>
        public DataTable SelectFriend(int UserID)
        {
            string str = "select * from ZL_VideoUserFriend where UserID=@UserID and UserGroupid=1";
            SqlParameter[] pram =
            {
                new SqlParameter("@UserID",UserID)
            };

            return SqlHelper.ExecuteTable(CommandType.Text,str,pram);
        }

        /// <summary>
        /// Applies the same filter as SelectFriend, UserID plus UserGroupid 1, and returns the rows
        /// as a DataTable.
        /// </summary>
        public DataTable SelectMSR(int UserID)
        {
            string str = "select * from ZL_VideoUserFriend where UserID=@UserID and UserGroupid=1";
            SqlParameter[] pram =
            {
                new SqlParameter("@UserID",UserID)
            };

            return SqlHelper.ExecuteTable(CommandType.Text, str, pram);
        }

        #endregion
    }
}
