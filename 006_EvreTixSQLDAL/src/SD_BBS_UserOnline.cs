/*
 * Reads and writes rows of the ZL_BBS_UserOnline table through the PlugHelper data calls and
 * implements ID_BBS_UserOnline. Each row records an online session with its forum, thread, IP
 * address and come and last times. Insert and update share GetParameters, which turns an
 * M_BBS_UserOnline into a fixed array of eleven typed parameters. Single-row lookups share
 * GetInfoFromReader, which copies one reader row back into a model. Lookups by ID or SessionID
 * return an empty model instead of null when nothing matches, and the count methods let callers
 * size the online list or test whether a session is already stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_UserOnline : ID_BBS_UserOnline
    {
        public SD_BBS_UserOnline()
        { }

        #region  ExtendedMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_BBS_UserOnline bbsuseronline)
        {
            // The INSERT does not set UserOnlineID, so the @UserOnlineID parameter that
            // GetParameters also supplies goes unused here. No identity is selected afterwards, so
            // the returned int is the ExecuteSql result passed through ObjectToInt32, not the new
            // row's key.
            string strSql = "INSERT INTO [dbo].[ZL_BBS_UserOnline] ([ForumID],[SessionID],[UserName],[IPAddress],[IsInvisible],[ForumName],[ThreadID],[Topic],[ComeTime],[LastTime]) VALUES (@ForumID,@SessionID,@UserName,@IPAddress,@IsInvisible,@ForumName,@ThreadID,@Topic,@ComeTime,@LastTime)";
            SqlParameter[] parameters = GetParameters(bbsuseronline);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(strSql, parameters));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_BBS_UserOnline bbsuseronline)
        {
            // UserOnlineID in the WHERE clause picks the row and is the only field not
            // overwritten. Every other column takes the model's value, so a caller changing one
            // field should pass a fully loaded model, for example from GetSelect.
            string strSql = "UPDATE [dbo].[ZL_BBS_UserOnline] SET [ForumID] = @ForumID,[SessionID] = @SessionID,[UserName] = @UserName,[IPAddress] = @IPAddress,[IsInvisible] = @IsInvisible,[ForumName] = @ForumName,[ThreadID] = @ThreadID,[Topic] = @Topic,[ComeTime] = @ComeTime,[LastTime] = @LastTime WHERE [UserOnlineID] = @UserOnlineID";
            SqlParameter[] parameters = GetParameters(bbsuseronline);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// Deletes the row whose UserOnlineID matches, the same key that GetSelect and GetUpdate
        /// use. The bool is whatever PlugHelper.ExecuteSql returns.
        /// </summary>
        public bool DeleteByGroupID(int UserOnlineID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_BBS_UserOnline] WHERE [UserOnlineID] = @UserOnlineID";
            SqlParameter[] parameters = new SqlParameter[]{
				      new SqlParameter("@UserOnlineID", SqlDbType.Int,4)};
            parameters[0].Value = UserOnlineID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public M_BBS_UserOnline GetSelect(int UserOnlineID)
        {
            string strSql = "SELECT [ForumID],[SessionID],[UserName],[IPAddress],[IsInvisible],[ForumName],[ThreadID],[Topic],[ComeTime],[LastTime],[UserOnlineID] FROM [dbo].[ZL_BBS_UserOnline] WHERE [UserOnlineID] = @UserOnlineID";

            SqlParameter[] parameters = { new SqlParameter("@UserOnlineID", SqlDbType.Int, 4) };
            parameters[0].Value = UserOnlineID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // Only the first row is read. GetInfoFromReader closes the reader itself, and the
                // using block disposes it again on exit.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A miss yields a freshly constructed model, never null, so callers must
                    // recognise a miss by its field values rather than by a null check.
                    return new M_BBS_UserOnline();
                }
            }
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [ForumID],[SessionID],[UserName],[IPAddress],[IsInvisible],[ForumName],[ThreadID],[Topic],[ComeTime],[LastTime],[UserOnlineID] FROM [dbo].[ZL_BBS_UserOnline]";
            // There is no filter or ordering, so every online row comes back, with columns in the
            // same order GetSelect reads them.
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public bool FindSessionID(string SessionID)
        {
            // COUNT(ForumID) skips rows whose ForumID is NULL. For example, two rows with this
            // SessionID and non-null ForumIDs give 2, which is greater than 0 and yields true.
            string strSql = "SELECT count(ForumID) FROM [dbo].[ZL_BBS_UserOnline] where SessionID=@SessionID";
            SqlParameter[] parameters = { new SqlParameter("@SessionID", SqlDbType.NVarChar, 255) };
            parameters[0].Value = SessionID;
            bool answer = false;
            if (PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters)) > 0)
            {
                answer = true;
            }
            else
            {
                answer = false;
            }
            return answer;
        }


        public M_BBS_UserOnline FindbySessionID(string SessionID)
        {
            // There is no ORDER BY, so if several rows share the SessionID, the one returned is
            // whichever the reader delivers first.
            string strSql = "SELECT [ForumID],[SessionID],[UserName],[IPAddress],[IsInvisible],[ForumName],[ThreadID],[Topic],[ComeTime],[LastTime],[UserOnlineID] FROM [dbo].[ZL_BBS_UserOnline] where SessionID=@SessionID";
            SqlParameter[] parameters = { new SqlParameter("@SessionID", SqlDbType.NVarChar, 255) };
            parameters[0].Value = SessionID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_BBS_UserOnline();
                }
            }
        }

        /// <summary>
        /// 获得在线总数
        /// </summary>
        public int Select_AllCount()
        {
            // Counts every row with a non-null ForumID, with or without a user name;
            // Select_regOnline narrows this to rows that have a name.
            string strSql = "SELECT count(ForumID) FROM [dbo].[ZL_BBS_UserOnline]";
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, null));
        }
        public int Select_regOnline()
        {
            // UserName<>'' drops empty names and also NULL names, because a comparison with NULL
            // is never true. With three rows named 'a', '' and NULL, the result is 1.
            string strSql = "SELECT count(ForumID) FROM [dbo].[ZL_BBS_UserOnline] where UserName<>''";
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, null));
        }

        #endregion  ExtendedMethod

        #region  BasicMethod

        /// <summary>
        /// Values are assigned by index, so the assignments below must stay aligned with the array
        /// order, and a new column needs both a declaration and a matching index. A SqlParameter
        /// with a Size sends at most that many characters of a longer string.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_UserOnline BBS_UserOnlineinfo)
        {

            SqlParameter[] parameters={
					new SqlParameter("@ForumID", SqlDbType.Int,4),
					new SqlParameter("@SessionID", SqlDbType.NVarChar,255),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@IPAddress", SqlDbType.NVarChar,50),
					new SqlParameter("@IsInvisible", SqlDbType.Int,4),
					new SqlParameter("@ForumName", SqlDbType.NVarChar,255),
					new SqlParameter("@ThreadID", SqlDbType.Int,4),
					new SqlParameter("@Topic", SqlDbType.NVarChar,255),
					new SqlParameter("@ComeTime", SqlDbType.DateTime),
					new SqlParameter("@LastTime", SqlDbType.DateTime),
					new SqlParameter("@UserOnlineID", SqlDbType.Int,4)};
            parameters[0].Value = BBS_UserOnlineinfo.ForumID;
            parameters[1].Value = BBS_UserOnlineinfo.SessionID;
            parameters[2].Value = BBS_UserOnlineinfo.UserName;
            parameters[3].Value = BBS_UserOnlineinfo.IPAddress;
            parameters[4].Value = BBS_UserOnlineinfo.IsInvisible;
            parameters[5].Value = BBS_UserOnlineinfo.ForumName;
            parameters[6].Value = BBS_UserOnlineinfo.ThreadID;
            parameters[7].Value = BBS_UserOnlineinfo.Topic;
            parameters[8].Value = BBS_UserOnlineinfo.ComeTime;
            parameters[9].Value = BBS_UserOnlineinfo.LastTime;
            parameters[10].Value = BBS_UserOnlineinfo.UserOnlineID;

            return parameters;
        }

        /// <summary>
        /// Expects the reader to be positioned on a row holding all eleven columns. Integer and
        /// date fields go through DataConverter.CLng and CDate on their string form, so a NULL
        /// column reaches the converter as an empty string.
        /// </summary>
        private static M_BBS_UserOnline GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_UserOnline aModel = new M_BBS_UserOnline();

            aModel.ForumID = DataConverter.CLng(rdr["ForumID"].ToString());
            aModel.SessionID = rdr["SessionID"].ToString();
            aModel.UserName = rdr["UserName"].ToString();
            aModel.IPAddress = rdr["IPAddress"].ToString();
            aModel.IsInvisible = DataConverter.CLng(rdr["IsInvisible"].ToString());
            aModel.ForumName = rdr["ForumName"].ToString();
            aModel.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());
            aModel.Topic = rdr["Topic"].ToString();
            aModel.ComeTime = DataConverter.CDate(rdr["ComeTime"].ToString());
            aModel.LastTime = DataConverter.CDate(rdr["LastTime"].ToString());
            aModel.UserOnlineID = DataConverter.CLng(rdr["UserOnlineID"].ToString());

            // The reader is closed here, so only one row can ever be taken from it and the caller
            // must not read further.
            rdr.Close();
            rdr.Dispose();

            return aModel;
        }

        /// <summary>
        /// Maps only the first row. An empty table returns the model exactly as its constructor
        /// left it.
        /// </summary>
        private static M_BBS_UserOnline GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_UserOnline aModel = new M_BBS_UserOnline();

            if (Rowsinfo.Rows.Count > 0)
            {
                aModel.ForumID = DataConverter.CLng(Rowsinfo.Rows[0]["ForumID"].ToString());
                aModel.SessionID = Rowsinfo.Rows[0]["SessionID"].ToString();
                aModel.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                aModel.IPAddress = Rowsinfo.Rows[0]["IPAddress"].ToString();
                aModel.IsInvisible = DataConverter.CLng(Rowsinfo.Rows[0]["IsInvisible"].ToString());
                aModel.ForumName = Rowsinfo.Rows[0]["ForumName"].ToString();
                aModel.ThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());
                aModel.Topic = Rowsinfo.Rows[0]["Topic"].ToString();
                aModel.ComeTime = DataConverter.CDate(Rowsinfo.Rows[0]["ComeTime"].ToString());
                aModel.LastTime = DataConverter.CDate(Rowsinfo.Rows[0]["LastTime"].ToString());
                aModel.UserOnlineID = DataConverter.CLng(Rowsinfo.Rows[0]["UserOnlineID"].ToString());
            }

            return aModel;
        }
        #endregion  BasicMethod
    }
}
