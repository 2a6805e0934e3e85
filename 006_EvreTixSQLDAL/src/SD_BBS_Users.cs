/*
 * Reads and writes forum member rows in ZL_BBS_Users as M_BBS_Users objects, sending every call
 * through PlugHelper. Writes share GetParameters, which fills 45 parameters from one model.
 * Single-row reads use a reader and GetInfoFromReader, while list screens get raw DataTables. A
 * lookup that finds no row returns a new empty M_BBS_Users, never null. GetUserByKey appends only
 * the filters that are switched on, keeping each filter value in a parameter and picking the sort
 * column from a fixed list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_BBS_Users 论坛会员
    /// </summary>
    public class SD_BBS_Users : ID_BBS_Users
    {
        public SD_BBS_Users()
        { }
        /// <summary>
        /// 增加一条数据, 返回新的UserID
        /// </summary>
        public int GetInsert(M_BBS_Users bbsUsers)
        {
            // UserID is not in the column list, so the table assigns the key. The trailing select
            // @@IDENTITY returns it on the same connection as a numeric value that ObjectToInt32
            // converts; a NULL result becomes 0.
            string sqlStr = "INSERT INTO [dbo].[ZL_BBS_Users] ([UserName],[UserPassword],[UserSex],[UserRoleID],[UserAccountStatus],[ModerationLevel],[UserEmail],[PasswordQuestion],[PasswordAnswer],[WebAddress],[WebLog],[WebGallery],[UserRank],[Birthday],[NewMessage],[TotalPosts],[UserMoney],[Experience],[UserFaceUrl],[UserRegisterIP],[UserActivityIP],[UserRegisterTime],[UserPostTime],[UserActivityTime],[ReferrerName],[RealName],[Occupation],[Address],[QQ],[ICQ],[AIM],[MSN],[Yahoo],[Skype],[Interests],[UserMate],[UserTitle],[Reputation],[UserActivityDay],[BankMoney],[BankDate],[UserSign],[UserBio],[UserNote]) VALUES (@UserName,@UserPassword,@UserSex,@UserRoleID,@UserAccountStatus,@ModerationLevel,@UserEmail,@PasswordQuestion,@PasswordAnswer,@WebAddress,@WebLog,@WebGallery,@UserRank,@Birthday,@NewMessage,@TotalPosts,@UserMoney,@Experience,@UserFaceUrl,@UserRegisterIP,@UserActivityIP,@UserRegisterTime,@UserPostTime,@UserActivityTime,@ReferrerName,@RealName,@Occupation,@Address,@QQ,@ICQ,@AIM,@MSN,@Yahoo,@Skype,@Interests,@UserMate,@UserTitle,@Reputation,@UserActivityDay,@BankMoney,@BankDate,@UserSign,@UserBio,@UserNote);select @@IDENTITY";
            SqlParameter[] sqlParams = GetParameters(bbsUsers);
            // PlugHelper forwards to SqlHelper, so this runs on the shared connection string.
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, sqlParams));
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_BBS_Users bbsUsers)
        {
            // Overwrites every column, password included, of the row whose UserID matches
            // bbsUsers.UserID. String fields left null in the model are written as NULL, because
            // CreateCommand turns null input values into DBNull.Value, so the model should be
            // fully loaded first, e.g. from GetSelect.
            string sqlStr = "UPDATE [dbo].[ZL_BBS_Users] SET [UserName] = @UserName,[UserPassword] = @UserPassword,[UserSex] = @UserSex,[UserRoleID] = @UserRoleID,[UserAccountStatus] = @UserAccountStatus,[ModerationLevel] = @ModerationLevel,[UserEmail] = @UserEmail,[PasswordQuestion] = @PasswordQuestion,[PasswordAnswer] = @PasswordAnswer,[WebAddress] = @WebAddress,[WebLog] = @WebLog,[WebGallery] = @WebGallery,[UserRank] = @UserRank,[Birthday] = @Birthday,[NewMessage] = @NewMessage,[TotalPosts] = @TotalPosts,[UserMoney] = @UserMoney,[Experience] = @Experience,[UserFaceUrl] = @UserFaceUrl,[UserRegisterIP] = @UserRegisterIP,[UserActivityIP] = @UserActivityIP,[UserRegisterTime] = @UserRegisterTime,[UserPostTime] = @UserPostTime,[UserActivityTime] = @UserActivityTime,[ReferrerName] = @ReferrerName,[RealName] = @RealName,[Occupation] = @Occupation,[Address] = @Address,[QQ] = @QQ,[ICQ] = @ICQ,[AIM] = @AIM,[MSN] = @MSN,[Yahoo] = @Yahoo,[Skype] = @Skype,[Interests] = @Interests,[UserMate] = @UserMate,[UserTitle] = @UserTitle,[Reputation] = @Reputation,[UserActivityDay] = @UserActivityDay,[BankMoney] = @BankMoney,[BankDate] = @BankDate,[UserSign] = @UserSign,[UserBio] = @UserBio,[UserNote] = @UserNote WHERE [UserID] = @UserID";
            SqlParameter[] sqlParams = GetParameters(bbsUsers);
            // ExecuteSql is true only if a row changed, so an unknown UserID returns false.
            return PlugHelper.ExecuteSql(sqlStr, sqlParams);
        }
        /// <summary>
        /// 修改会员资料(密码不变)
        /// </summary>
        public bool GetUpdates(M_BBS_Users bbsUsers)
        {
            // Same statement as GetUpdate minus the UserPassword column, so the stored password is
            // kept whatever bbsUsers.UserPassword holds.
            string sqlStr = "UPDATE [dbo].[ZL_BBS_Users] SET [UserName] = @UserName,[UserSex] = @UserSex,[UserRoleID] = @UserRoleID,[UserAccountStatus] = @UserAccountStatus,[ModerationLevel] = @ModerationLevel,[UserEmail] = @UserEmail,[PasswordQuestion] = @PasswordQuestion,[PasswordAnswer] = @PasswordAnswer,[WebAddress] = @WebAddress,[WebLog] = @WebLog,[WebGallery] = @WebGallery,[UserRank] = @UserRank,[Birthday] = @Birthday,[NewMessage] = @NewMessage,[TotalPosts] = @TotalPosts,[UserMoney] = @UserMoney,[Experience] = @Experience,[UserFaceUrl] = @UserFaceUrl,[UserRegisterIP] = @UserRegisterIP,[UserActivityIP] = @UserActivityIP,[UserRegisterTime] = @UserRegisterTime,[UserPostTime] = @UserPostTime,[UserActivityTime] = @UserActivityTime,[ReferrerName] = @ReferrerName,[RealName] = @RealName,[Occupation] = @Occupation,[Address] = @Address,[QQ] = @QQ,[ICQ] = @ICQ,[AIM] = @AIM,[MSN] = @MSN,[Yahoo] = @Yahoo,[Skype] = @Skype,[Interests] = @Interests,[UserMate] = @UserMate,[UserTitle] = @UserTitle,[Reputation] = @Reputation,[UserActivityDay] = @UserActivityDay,[BankMoney] = @BankMoney,[BankDate] = @BankDate,[UserSign] = @UserSign,[UserBio] = @UserBio,[UserNote] = @UserNote WHERE [UserID] = @UserID";
            SqlParameter[] sqlParams = GetParameters(bbsUsers);
            return PlugHelper.ExecuteSql(sqlStr, sqlParams);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int UserID)
        {
            // Removes rows with this UserID; returns false when none matched.
            string sqlStr = "DELETE FROM [dbo].[ZL_BBS_Users] WHERE [UserID] = @UserID";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@UserID", SqlDbType.Int, 4)
            };
            // The value is set after construction because the constructor overload used here only
            // fixes the name, type and size.
            sqlParams[0].Value = UserID;
            return PlugHelper.ExecuteSql(sqlStr, sqlParams);
        }
        /// <summary>
        /// 获得单条数据的实体
        /// </summary>
        public M_BBS_Users GetSelect(int UserID)
        {
            string sqlStr = "SELECT * FROM [dbo].[ZL_BBS_Users] WHERE [UserID] = @UserID";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@UserID", SqlDbType.Int, 4)
            };
            sqlParams[0].Value = UserID;
            // Disposing the reader at the end of the using block also closes its connection,
            // because SqlHelper.ExecuteReader opens it with CommandBehavior.CloseConnection. On a
            // hit, GetInfoFromReader closes it earlier.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sqlParams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // A miss returns a new empty model, so callers cannot detect it with a null check.
                return new M_BBS_Users();
            }
        }
        /// <summary>
        /// 按用户名获得实体
        /// </summary>
        public M_BBS_Users GetBBsUserByName(string username)
        {
            // Equality follows the column's collation. If several rows share the name, only the
            // first row the server returns is mapped, and without ORDER BY which row that is is
            // not fixed.
            string sqlStr = "SELECT * FROM [dbo].[ZL_BBS_Users] WHERE [UserName] = @UserName";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@UserName", SqlDbType.NVarChar, 255)
            };
            // A null username becomes DBNull in CreateCommand, and = NULL matches nothing under
            // the default ANSI_NULLS setting, so the empty model is returned.
            sqlParams[0].Value = username;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sqlParams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // Same empty-model fallback as GetSelect.
                return new M_BBS_Users();
            }
        }
        /// <summary>
        /// 获得全部数据
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr = "SELECT * FROM [dbo].[ZL_BBS_Users]";
            // Passing null for the parameters is allowed, because CreateCommand skips a null
            // array.
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 组合查询: key 按用户名(dropId为2时按邮箱)模糊查询, roleId>0 按角色, state不为0 按账户状态,
        /// timeId>0 最后活动时间不早于time, tId>0 注册时间不早于tim;
        /// sort 1发帖数 2最后活动时间 3注册时间 4账户状态 其它UserID; i为1升序,其它降序
        /// </summary>
        public DataTable GetUserByKey(string key, int roleId, int state, int timeId, DateTime time, int tId, DateTime tim, int sort, int i, int dropId)
        {
            // WHERE 1=1 lets each optional filter below be appended the same way, as an AND
            // clause.
            string sqlStr = "SELECT * FROM [dbo].[ZL_BBS_Users] WHERE 1=1";
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(key))
            {
                // The pattern is joined on the server, so key stays a parameter, but % or _ typed
                // in key still act as LIKE wildcards. dropId 2 searches UserEmail; any other value
                // searches UserName.
                sqlStr += dropId == 2 ? " AND [UserEmail] LIKE '%'+@key+'%'" : " AND [UserName] LIKE '%'+@key+'%'";
                // The NVarChar size of 255 means a longer key is cut to 255 characters before it
                // is sent.
                sqlParams.Add(new SqlParameter("@key", SqlDbType.NVarChar, 255) { Value = key });
            }
            if (roleId > 0)
            {
                sqlStr += " AND [UserRoleID] = @roleId";
                sqlParams.Add(new SqlParameter("@roleId", SqlDbType.Int, 4) { Value = roleId });
            }
            if (state != 0)
            {
                sqlStr += " AND [UserAccountStatus] = @state";
                sqlParams.Add(new SqlParameter("@state", SqlDbType.Int, 4) { Value = state });
            }
            if (timeId > 0)
            {
                sqlStr += " AND [UserActivityTime] >= @time";
                sqlParams.Add(new SqlParameter("@time", SqlDbType.DateTime) { Value = time });
            }
            if (tId > 0)
            {
                sqlStr += " AND [UserRegisterTime] >= @tim";
                sqlParams.Add(new SqlParameter("@tim", SqlDbType.DateTime) { Value = tim });
            }
            string order;
            // Only these fixed column names ever reach the ORDER BY, never text from the caller.
            switch (sort)
            {
                case 1: order = "[TotalPosts]"; break;
                case 2: order = "[UserActivityTime]"; break;
                case 3: order = "[UserRegisterTime]"; break;
                case 4: order = "[UserAccountStatus]"; break;
                default: order = "[UserID]"; break;
            }
            sqlStr += " ORDER BY " + order + (i == 1 ? " ASC" : " DESC");
            // Example: key "ab", roleId 3, state 0, timeId 0, tId 0, sort 1, i 1, dropId 1 gives
            // SELECT * FROM [dbo].[ZL_BBS_Users] WHERE 1=1 AND [UserName] LIKE '%'+@key+'%' AND
            // [UserRoleID] = @roleId ORDER BY [TotalPosts] ASC, with parameters @key and @roleId.
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, sqlParams.ToArray());
        }
        /// <summary>
        /// 按发帖数降序
        /// </summary>
        public DataTable GetUserByPosts()
        {
            // Ties in TotalPosts come back in no fixed order.
            return PlugHelper.ExecuteTable(CommandType.Text, "SELECT * FROM [dbo].[ZL_BBS_Users] ORDER BY [TotalPosts] DESC", null);
        }
        /// <summary>
        /// 按最后活动时间降序
        /// </summary>
        public DataTable GetUserByUserActivityTime()
        {
            // SQL Server sorts NULL activity times lowest, so they appear last in this descending
            // order.
            return PlugHelper.ExecuteTable(CommandType.Text, "SELECT * FROM [dbo].[ZL_BBS_Users] ORDER BY [UserActivityTime] DESC", null);
        }
        /// <summary>
        /// 按注册时间降序
        /// </summary>
        public DataTable GetUserByUserRegisterTime()
        {
            // Newest registrations first; NULL times come last.
            return PlugHelper.ExecuteTable(CommandType.Text, "SELECT * FROM [dbo].[ZL_BBS_Users] ORDER BY [UserRegisterTime] DESC", null);
        }
        /// <summary>
        /// 按账户状态降序 (1正常 -1锁定 -2未验证)
        /// </summary>
        public DataTable GetUserByUserAccountStatus()
        {
            // With the statuses in the summary, rows come out as 1, then -1, then -2.
            return PlugHelper.ExecuteTable(CommandType.Text, "SELECT * FROM [dbo].[ZL_BBS_Users] ORDER BY [UserAccountStatus] DESC", null);
        }
        /// <summary>
        /// dropId 1按角色查询 2按账户状态查询, key为角色ID或状态值
        /// </summary>
        public DataTable GetUserByKeys(string key, int dropId)
        {
            string sqlStr = "SELECT * FROM [dbo].[ZL_BBS_Users]";
            // Any dropId other than 1 or 2 adds no WHERE, so every row is returned and the @key
            // parameter below goes unreferenced.
            if (dropId == 1)
            {
                sqlStr += " WHERE [UserRoleID] = @key";
            }
            else if (dropId == 2)
            {
                sqlStr += " WHERE [UserAccountStatus] = @key";
            }
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@key", SqlDbType.Int, 4)
            };
            // key is sent as an Int after DataConverter.CLng converts it.
            sqlParams[0].Value = DataConverter.CLng(key);
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, sqlParams);
        }
        /// <summary>
        /// 参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_Users info)
        {
            // Values are assigned below by array index, so adding or moving a parameter here means
            // renumbering every assignment. The names must match the @ placeholders in the INSERT
            // and UPDATE texts. Each call builds new objects, so one array is never shared between
            // commands.
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@UserID", SqlDbType.Int,4),
                new SqlParameter("@UserName", SqlDbType.NVarChar,255),
                new SqlParameter("@UserPassword", SqlDbType.NVarChar,255),
                new SqlParameter("@UserSex", SqlDbType.Int,4),
                new SqlParameter("@UserRoleID", SqlDbType.Int,4),
                new SqlParameter("@UserAccountStatus", SqlDbType.Int,4),
                new SqlParameter("@ModerationLevel", SqlDbType.Int,4),
                new SqlParameter("@UserEmail", SqlDbType.NVarChar,255),
                new SqlParameter("@PasswordQuestion", SqlDbType.NVarChar,255),
                new SqlParameter("@PasswordAnswer", SqlDbType.NVarChar,255),
                new SqlParameter("@WebAddress", SqlDbType.NVarChar,255),
                new SqlParameter("@WebLog", SqlDbType.NVarChar,255),
                new SqlParameter("@WebGallery", SqlDbType.NVarChar,255),
                new SqlParameter("@UserRank", SqlDbType.NVarChar,255),
                new SqlParameter("@Birthday", SqlDbType.DateTime),
                new SqlParameter("@NewMessage", SqlDbType.Int,4),
                new SqlParameter("@TotalPosts", SqlDbType.Int,4),
                new SqlParameter("@UserMoney", SqlDbType.Int,4),
                new SqlParameter("@Experience", SqlDbType.Int,4),
                new SqlParameter("@UserFaceUrl", SqlDbType.NVarChar,255),
                new SqlParameter("@UserRegisterIP", SqlDbType.NVarChar,255),
                new SqlParameter("@UserActivityIP", SqlDbType.NVarChar,255),
                new SqlParameter("@UserRegisterTime", SqlDbType.DateTime),
                new SqlParameter("@UserPostTime", SqlDbType.DateTime),
                new SqlParameter("@UserActivityTime", SqlDbType.DateTime),
                new SqlParameter("@ReferrerName", SqlDbType.NVarChar,255),
                new SqlParameter("@RealName", SqlDbType.NVarChar,255),
                new SqlParameter("@Occupation", SqlDbType.NVarChar,255),
                new SqlParameter("@Address", SqlDbType.NVarChar,255),
                new SqlParameter("@QQ", SqlDbType.NVarChar,255),
                new SqlParameter("@ICQ", SqlDbType.NVarChar,255),
                new SqlParameter("@AIM", SqlDbType.NVarChar,255),
                new SqlParameter("@MSN", SqlDbType.NVarChar,255),
                new SqlParameter("@Yahoo", SqlDbType.NVarChar,255),
                new SqlParameter("@Skype", SqlDbType.NVarChar,255),
                new SqlParameter("@Interests", SqlDbType.NText),
                new SqlParameter("@UserMate", SqlDbType.NVarChar,255),
                new SqlParameter("@UserTitle", SqlDbType.NVarChar,255),
                new SqlParameter("@Reputation", SqlDbType.Int,4),
                new SqlParameter("@UserActivityDay", SqlDbType.Int,4),
                new SqlParameter("@BankMoney", SqlDbType.Int,4),
                new SqlParameter("@BankDate", SqlDbType.DateTime),
                new SqlParameter("@UserSign", SqlDbType.NText),
                new SqlParameter("@UserBio", SqlDbType.NText),
                new SqlParameter("@UserNote", SqlDbType.NText)
            };
            // Index i here must match the i-th entry above; e.g. index 14 is @Birthday and index
            // 44 is @UserNote.
            sqlParams[0].Value = info.UserID;
            sqlParams[1].Value = info.UserName;
            sqlParams[2].Value = info.UserPassword;
            sqlParams[3].Value = info.UserSex;
            sqlParams[4].Value = info.UserRoleID;
            sqlParams[5].Value = info.UserAccountStatus;
            sqlParams[6].Value = info.ModerationLevel;
            sqlParams[7].Value = info.UserEmail;
            sqlParams[8].Value = info.PasswordQuestion;
            sqlParams[9].Value = info.PasswordAnswer;
            sqlParams[10].Value = info.WebAddress;
            sqlParams[11].Value = info.WebLog;
            sqlParams[12].Value = info.WebGallery;
            sqlParams[13].Value = info.UserRank;
            sqlParams[14].Value = info.Birthday;
            sqlParams[15].Value = info.NewMessage;
            sqlParams[16].Value = info.TotalPosts;
            sqlParams[17].Value = info.UserMoney;
            sqlParams[18].Value = info.Experience;
            sqlParams[19].Value = info.UserFaceUrl;
            sqlParams[20].Value = info.UserRegisterIP;
            sqlParams[21].Value = info.UserActivityIP;
            sqlParams[22].Value = info.UserRegisterTime;
            sqlParams[23].Value = info.UserPostTime;
            sqlParams[24].Value = info.UserActivityTime;
            sqlParams[25].Value = info.ReferrerName;
            sqlParams[26].Value = info.RealName;
            sqlParams[27].Value = info.Occupation;
            sqlParams[28].Value = info.Address;
            sqlParams[29].Value = info.QQ;
            sqlParams[30].Value = info.ICQ;
            sqlParams[31].Value = info.AIM;
            sqlParams[32].Value = info.MSN;
            sqlParams[33].Value = info.Yahoo;
            sqlParams[34].Value = info.Skype;
            sqlParams[35].Value = info.Interests;
            sqlParams[36].Value = info.UserMate;
            sqlParams[37].Value = info.UserTitle;
            sqlParams[38].Value = info.Reputation;
            sqlParams[39].Value = info.UserActivityDay;
            sqlParams[40].Value = info.BankMoney;
            sqlParams[41].Value = info.BankDate;
            sqlParams[42].Value = info.UserSign;
            sqlParams[43].Value = info.UserBio;
            sqlParams[44].Value = info.UserNote;
            return sqlParams;
        }
        /// <summary>
        /// 导出实体
        /// </summary>
        private static M_BBS_Users GetInfoFromReader(SqlDataReader rdr)
        {
            // Columns are read by name, so the query must return each of them, as SELECT * does; a
            // missing column throws IndexOutOfRangeException. String columns use ToString, which
            // turns a NULL into an empty string.
            M_BBS_Users info = new M_BBS_Users();
            // Integer and date columns go through DataConverter.CLng and CDate, so DataConverter
            // decides how a NULL in them is mapped.
            info.UserID = DataConverter.CLng(rdr["UserID"]);
            info.UserName = rdr["UserName"].ToString();
            info.UserPassword = rdr["UserPassword"].ToString();
            info.UserSex = DataConverter.CLng(rdr["UserSex"]);
            info.UserRoleID = DataConverter.CLng(rdr["UserRoleID"]);
            info.UserAccountStatus = DataConverter.CLng(rdr["UserAccountStatus"]);
            info.ModerationLevel = DataConverter.CLng(rdr["ModerationLevel"]);
            info.UserEmail = rdr["UserEmail"].ToString();
            info.PasswordQuestion = rdr["PasswordQuestion"].ToString();
            info.PasswordAnswer = rdr["PasswordAnswer"].ToString();
            info.WebAddress = rdr["WebAddress"].ToString();
            info.WebLog = rdr["WebLog"].ToString();
            info.WebGallery = rdr["WebGallery"].ToString();
            info.UserRank = rdr["UserRank"].ToString();
            info.Birthday = DataConverter.CDate(rdr["Birthday"]);
            info.NewMessage = DataConverter.CLng(rdr["NewMessage"]);
            info.TotalPosts = DataConverter.CLng(rdr["TotalPosts"]);
            info.UserMoney = DataConverter.CLng(rdr["UserMoney"]);
            info.Experience = DataConverter.CLng(rdr["Experience"]);
            info.UserFaceUrl = rdr["UserFaceUrl"].ToString();
            info.UserRegisterIP = rdr["UserRegisterIP"].ToString();
            info.UserActivityIP = rdr["UserActivityIP"].ToString();
            info.UserRegisterTime = DataConverter.CDate(rdr["UserRegisterTime"]);
            info.UserPostTime = DataConverter.CDate(rdr["UserPostTime"]);
            info.UserActivityTime = DataConverter.CDate(rdr["UserActivityTime"]);
            info.ReferrerName = rdr["ReferrerName"].ToString();
            info.RealName = rdr["RealName"].ToString();
            info.Occupation = rdr["Occupation"].ToString();
            info.Address = rdr["Address"].ToString();
            info.QQ = rdr["QQ"].ToString();
            info.ICQ = rdr["ICQ"].ToString();
            info.AIM = rdr["AIM"].ToString();
            info.MSN = rdr["MSN"].ToString();
            info.Yahoo = rdr["Yahoo"].ToString();
            info.Skype = rdr["Skype"].ToString();
            info.Interests = rdr["Interests"].ToString();
            info.UserMate = rdr["UserMate"].ToString();
            info.UserTitle = rdr["UserTitle"].ToString();
            info.Reputation = DataConverter.CLng(rdr["Reputation"]);
            info.UserActivityDay = DataConverter.CLng(rdr["UserActivityDay"]);
            info.BankMoney = DataConverter.CLng(rdr["BankMoney"]);
            info.BankDate = DataConverter.CDate(rdr["BankDate"]);
            info.UserSign = rdr["UserSign"].ToString();
            info.UserBio = rdr["UserBio"].ToString();
            info.UserNote = rdr["UserNote"].ToString();
            // Closing here also closes the connection through CommandBehavior.CloseConnection, so
            // only one row is ever read from a reader passed in. The caller's using block later
            // disposes it again, which SqlDataReader allows.
            rdr.Close();
            rdr.Dispose();
            return info;
        }
    }
}
