/*
 * Stores and fetches forum posts in ZL_BBS_Posts. Each row belongs to a thread through ThreadID
 * and points to the post it answers through ParentID, and ParentID 0 marks a thread's opening
 * post. Writes go through GetParameters, which fills one parameter per column from an M_BBS_Posts
 * model. Single-row reads go through PlugHelper.ExecuteReader and GetInfoFromReader, while list
 * reads return DataTables straight from PlugHelper.ExecuteTable. Queries split a thread into its
 * opening post (GetSelectZpost) and its replies (GetPostByTid, GetPostByTidPt), and deletes act
 * either on one post or on a whole thread.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_BBS_Posts
    /// </summary>
    public class SD_BBS_Posts : ID_BBS_Posts
    {
        public SD_BBS_Posts()
        { }
        #region 基本方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_BBS_Posts bbsposts)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // The INSERT names no @PostID, so the model's PostID never reaches the row. The new
            // key comes back from the trailing SELECT @@IDENTITY, which ExecuteScalar returns and
            // ObjectToInt32 converts.
            sqlStr = "INSERT INTO [dbo].[ZL_BBS_Posts] ([ThreadID],[ParentID],[PostAuthor],[Subject],[Body],[IPAddress],[Visible],[PostDate]) VALUES (@ThreadID,@ParentID,@PostAuthor,@Subject,@Body,@IPAddress,@Visible,@PostDate);select @@IDENTITY";
            paravalues = GetParameters(bbsposts);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, paravalues));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_BBS_Posts bbsposts)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // Every column is overwritten from the model, so a model with unset fields writes its
            // defaults; load the row with GetSelect first when changing only part of it. The
            // model's PostID picks the row.
            sqlStr = "UPDATE [dbo].[ZL_BBS_Posts] SET [ThreadID] = @ThreadID,[ParentID] = @ParentID,[PostAuthor] = @PostAuthor,[Subject] = @Subject,[Body] = @Body,[IPAddress] = @IPAddress,[Visible] = @Visible,[PostDate] = @PostDate WHERE [PostID] = @PostID";
            paravalues = GetParameters(bbsposts);
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int PostID)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // The statement names only the row with this PostID; other posts in the thread,
            // including those whose ParentID is this post, are not part of it.
            sqlStr = "DELETE FROM [dbo].[ZL_BBS_Posts] WHERE [PostID] = @PostID";
            paravalues = new SqlParameter[] {
    		new SqlParameter("@PostID", SqlDbType.Int, 4)
               };
            paravalues[0].Value = PostID;
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_BBS_Posts GetSelect(int PostID)
        {
            string sqlStr;
            SqlParameter[] parms;
            sqlStr = "SELECT [PostID],[ThreadID],[ParentID],[PostAuthor],[Subject],[Body],[IPAddress],[Visible],[PostDate] FROM [dbo].[ZL_BBS_Posts] WHERE [PostID] = @PostID";
            parms = new SqlParameter[] {
    		new SqlParameter("@PostID", SqlDbType.Int, 4)
               };
            parms[0].Value = PostID;

            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, parms))
            {
                // At most the first row is read, since PostID is expected to match one row.
                if (sdr.Read())
                { return GetInfoFromReader(sdr); }
                else
                {
                    // No match gives an empty model instead of null, so callers must test its
                    // fields rather than test for null.
                    return new M_BBS_Posts();
                }
            }
        }
        /// <summary>
        /// 取得子贴数量
        /// </summary>
        public int GetReplyCount(int ThreadID, int PostID)
        {
            // Counts only direct answers. With ThreadID 5 and PostID 12, a reply whose ParentID is
            // 12 counts, but a reply to that reply, whose ParentID is that reply's own ID, does
            // not.
            string sqlStr = "SELECT count(*) FROM [dbo].[ZL_BBS_Posts] WHERE ThreadID=@ThreadID AND ParentID=@PostID";
            SqlParameter[] paras = new SqlParameter[] { 
                new SqlParameter("@ThreadID", ThreadID),
                new SqlParameter("@PostID", PostID)
            };
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, paras));
        }
        /// <summary>
        /// Returns the thread's opening post, the row with ParentID 0, or an empty model if there
        /// is none. The query has no ORDER BY, so if several rows had ParentID 0, which one comes
        /// back is not fixed.
        /// </summary>
        public M_BBS_Posts GetSelectZpost(int ThreadID)
        {
            string sqlStr;
            SqlParameter[] parms;
            sqlStr = "SELECT [PostID],[ThreadID],[ParentID],[PostAuthor],[Subject],[Body],[IPAddress],[Visible],[PostDate] FROM [dbo].[ZL_BBS_Posts] WHERE [ThreadID]=@ThreadID and [ParentID] = 0";
            parms = new SqlParameter[] {
    		new SqlParameter("@ThreadID", SqlDbType.Int, 4)
               };
            parms[0].Value = ThreadID;
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, parms))
            {
                if (sdr.Read())
                { return GetInfoFromReader(sdr); }
                else
                {
                    return new M_BBS_Posts();
                }
            }
        }
        /// <summary>
        /// 根据TID得到回复贴
        /// </summary> 
        public DataTable GetPostByTid(int ThreadID)
        {
            // ParentID != 0 leaves out the opening post, so the table holds every reply in the
            // thread at any depth.
            string strSql = "select * from ZL_BBS_Posts where ThreadID=@ThreadID and ParentID !=0";
            SqlParameter[] para =
		{
    		new SqlParameter("@ThreadID", SqlDbType.Int, 4)
               };
            para[0].Value = ThreadID;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, para);
        }

        /// <summary>
        /// 根据TID和作者得到回复贴
        /// </summary>
        public DataTable GetPostByTidPt(int ThreadID, string PostAuthor)
        {
            // This adds an exact author match to the GetPostByTid filter. These parameters take
            // their SQL types from the values passed rather than from declared types.
            string strSql = "select * from ZL_BBS_Posts where ThreadID=@ThreadID and PostAuthor=@PostAuthor and ParentID!=0";
            SqlParameter[] para =
		        {
    		    new SqlParameter("@ThreadID", ThreadID),
                new SqlParameter("@PostAuthor", PostAuthor)
               };
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, para);
        }
        /// <summary>
        /// 取得所有的列表
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr;
            sqlStr = "SELECT [PostID],[ThreadID],[ParentID],[PostAuthor],[Subject],[Body],[IPAddress],[Visible],[PostDate] FROM [dbo].[ZL_BBS_Posts]";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 删除主题
        /// </summary>
        public bool DeleteByThreadID(int ThreadID)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // Removes every post of the thread in one statement, the opening post and its replies
            // alike.
            sqlStr = "DELETE FROM [dbo].[ZL_BBS_Posts] WHERE [ThreadID] = @ThreadID";
            paravalues = new SqlParameter[] {
    		new SqlParameter("@ThreadID", SqlDbType.Int, 4)
               };
            paravalues[0].Value = ThreadID;
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        #endregion 基本方法
        #region Private Method

        /// <summary>
        /// 设置参数值
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_Posts BBS_Postsinfo)
        {
            // The order here fixes the indexes used below. All nine parameters are sent to both
            // INSERT and UPDATE, and a string longer than its declared size (50 for author and IP,
            // 255 for subject) is cut to that length when sent.
            SqlParameter[] parms = new SqlParameter[] {
    		new SqlParameter("@PostID", SqlDbType.Int, 4),
		    new SqlParameter("@ThreadID", SqlDbType.Int, 4),
		    new SqlParameter("@ParentID", SqlDbType.Int, 4),
		    new SqlParameter("@PostAuthor", SqlDbType.NVarChar, 50),
		    new SqlParameter("@Subject", SqlDbType.NVarChar, 255),
		    new SqlParameter("@Body", SqlDbType.NText),
		    new SqlParameter("@IPAddress", SqlDbType.NVarChar, 50),
		    new SqlParameter("@Visible", SqlDbType.Int, 4),
		    new SqlParameter("@PostDate", SqlDbType.DateTime, 8)};
            parms[0].Value = BBS_Postsinfo.PostID;
            parms[1].Value = BBS_Postsinfo.ThreadID;
            parms[2].Value = BBS_Postsinfo.ParentID;
            parms[3].Value = BBS_Postsinfo.PostAuthor;
            parms[4].Value = BBS_Postsinfo.Subject;
            parms[5].Value = BBS_Postsinfo.Body;
            parms[6].Value = BBS_Postsinfo.IPAddress;
            parms[7].Value = BBS_Postsinfo.Visible;
            parms[8].Value = BBS_Postsinfo.PostDate;
            return parms;
        }

        /// <summary>
        /// 从DataReader中读取数据信息
        /// </summary>
        private static M_BBS_Posts GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Posts BBS_Postsinfo = new M_BBS_Posts();
            // Each value is turned into text first and then converted, so the column names here
            // must match the select list of the calling query.
            BBS_Postsinfo.PostID = DataConverter.CLng(rdr["PostID"].ToString());
            BBS_Postsinfo.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());
            BBS_Postsinfo.ParentID = DataConverter.CLng(rdr["ParentID"].ToString());
            BBS_Postsinfo.PostAuthor = rdr["PostAuthor"].ToString();
            BBS_Postsinfo.Subject = rdr["Subject"].ToString();
            BBS_Postsinfo.Body = rdr["Body"].ToString();
            BBS_Postsinfo.IPAddress = rdr["IPAddress"].ToString();
            BBS_Postsinfo.Visible = DataConverter.CLng(rdr["Visible"].ToString());
            BBS_Postsinfo.PostDate = DataConverter.CDate(rdr["PostDate"].ToString());
            // The reader is closed and disposed here, so this must be its last use; the caller's
            // using block disposes it again on exit.
            rdr.Close();
            rdr.Dispose();
            return BBS_Postsinfo;
        }
        /// <summary>
        /// 从DataTable中读取取数据信息
        /// </summary>
        private static M_BBS_Posts GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Posts BBS_Postsinfo = new M_BBS_Posts();
            // An empty table gives a default model, and with several rows only the first is
            // mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_Postsinfo.PostID = DataConverter.CLng(Rowsinfo.Rows[0]["PostID"].ToString());
                BBS_Postsinfo.ThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());
                BBS_Postsinfo.ParentID = DataConverter.CLng(Rowsinfo.Rows[0]["ParentID"].ToString());
                BBS_Postsinfo.PostAuthor = Rowsinfo.Rows[0]["PostAuthor"].ToString();
                BBS_Postsinfo.Subject = Rowsinfo.Rows[0]["Subject"].ToString();
                BBS_Postsinfo.Body = Rowsinfo.Rows[0]["Body"].ToString();
                BBS_Postsinfo.IPAddress = Rowsinfo.Rows[0]["IPAddress"].ToString();
                BBS_Postsinfo.Visible = DataConverter.CLng(Rowsinfo.Rows[0]["Visible"].ToString());
                BBS_Postsinfo.PostDate = DataConverter.CDate(Rowsinfo.Rows[0]["PostDate"].ToString());
            }
            return BBS_Postsinfo;
        }
        #endregion 私有方法
    }
}
