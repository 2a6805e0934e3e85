/*
 * Maps forum thread rows between the ZL_BBS_Threads table and the M_BBS_Threads model, sending
 * every statement through PlugHelper with SqlParameter arrays. Writes build their parameters in
 * GetParameters, or inline in AddThread, and single-row reads map columns back through
 * GetInfoFromReader. List queries return DataTables, and Select_AllByPage pairs with the
 * SelectCount overloads so callers can page a board's threads. The class holds no fields, so no
 * call order is required between methods and each call runs independently against the database.
 */
namespace EvreTix.SQLDAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using EvreTix.Model;
    using System.Data.Common;
    using EvreTix.Common;
    using EvreTix.IDAL;

    /// <summary>
    /// 数据访问类:ZL_BBS_Threads
    /// </summary>
    public class SD_BBS_Threads : ID_BBS_Threads
    {
        public SD_BBS_Threads() { }

        /// <summary>
        /// Inserts one thread and returns the new ThreadID, read back in the same batch, whereas
        /// AddThread returns an affected-row count instead.
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_Threads bbsthreads)
        {
            // The trailing select @@IDENTITY makes ExecuteScalar yield the identity value
            // generated by this INSERT rather than a row count; ThreadID itself is not in the
            // column list, so the database assigns it.
            string strSql = "INSERT INTO [dbo].[ZL_BBS_Threads] ([ForumID],[ThreadEmoticonID],[ThreadStyle],[Topic],[Category],[Description],[PostAuthor],[LastName],[PostTime],[LastTime],[LastViewedDate],[IsGood],[ThreadTop],[StickyDate],[IsLocked],[Visible],[HiddenCount],[DeletedCount],[IsVote],[TotalViews],[TotalReplies],[RatingSum],[TotalRatings],[ThreadStatus],[PostCount],[IsUrlcheck],[IsEmoticon],[IsTagResolve],[ThreadOrder],[IsThreadRevert],[IsPersonalsign],[IsAnonymity],[IsRobThread]) VALUES (@ForumID,@ThreadEmoticonID,@ThreadStyle,@Topic,@Category,@Description,@PostAuthor,@LastName,@PostTime,@LastTime,@LastViewedDate,@IsGood,@ThreadTop,@StickyDate,@IsLocked,@Visible,@HiddenCount,@DeletedCount,@IsVote,@TotalViews,@TotalReplies,@RatingSum,@TotalRatings,@ThreadStatus,@PostCount,@IsUrlcheck,@IsEmoticon,@IsTagResolve,@ThreadOrder,@IsThreadRevert,@IsPersonalsign,@IsAnonymity,@IsRobThread);select @@IDENTITY";
            // GetParameters also supplies @ThreadID, which this INSERT text never references, so
            // the value of ThreadID on the model is ignored here.
            SqlParameter[] parameters = GetParameters(bbsthreads);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
        /// <summary>
        /// Overwrites every column of the row whose ThreadID equals the model's ThreadID, so the
        /// model must be fully loaded first; any field left at its default is written as that
        /// default.
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_Threads bbsthreads)
        {
            string strSql = "UPDATE [dbo].[ZL_BBS_Threads] SET [ForumID] = @ForumID,[ThreadEmoticonID] = @ThreadEmoticonID,[ThreadStyle] = @ThreadStyle,[Topic] = @Topic,[Category] = @Category,[Description] = @Description,[PostAuthor] = @PostAuthor,[LastName] = @LastName,[PostTime] = @PostTime,[LastTime] = @LastTime,[LastViewedDate] = @LastViewedDate,[IsGood] = @IsGood,[ThreadTop] = @ThreadTop,[StickyDate] = @StickyDate,[IsLocked] = @IsLocked,[Visible] = @Visible,[HiddenCount] = @HiddenCount,[DeletedCount] = @DeletedCount,[IsVote] = @IsVote,[TotalViews] = @TotalViews,[TotalReplies] = @TotalReplies,[RatingSum] = @RatingSum,[TotalRatings] = @TotalRatings,[ThreadStatus] = @ThreadStatus,[PostCount] = @PostCount,[IsUrlcheck]=@IsUrlcheck,[IsEmoticon]=@IsEmoticon,[IsTagResolve]=@IsTagResolve,[ThreadOrder]=@ThreadOrder,[IsThreadRevert]=@IsThreadRevert,[IsPersonalsign]=@IsPersonalsign,[IsAnonymity]=@IsAnonymity,[IsRobThread]=@IsRobThread WHERE [ThreadID] = @ThreadID";
            // The same parameter array as the insert; here parameters[0], the model's ThreadID,
            // feeds the WHERE clause and picks the row to change.
            SqlParameter[] parameters = GetParameters(bbsthreads);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// Deletes the single thread row whose ThreadID matches; an id with no row changes nothing.
        /// </summary>
        public bool DeleteByGroupID(int ThreadID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_BBS_Threads] WHERE [ThreadID] = @ThreadID";
            SqlParameter[] parameters = { new SqlParameter("@ThreadID", SqlDbType.Int, 4) };
            parameters[0].Value = ThreadID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// Loads one thread by ThreadID; when no row matches it returns a freshly constructed model
        /// rather than null, so callers detect a miss by checking the returned fields, not by a
        /// null test.
        /// </summary>
        public EvreTix.Model.M_BBS_Threads GetSelect(int ThreadID)
        {
            string strSql = "SELECT [ThreadID],[ForumID],[ThreadEmoticonID],[ThreadStyle],[Topic],[Category],[Description],[PostAuthor],[LastName],[PostTime],[LastTime],[LastViewedDate],[IsGood],[ThreadTop],[StickyDate],[IsLocked],[Visible],[HiddenCount],[DeletedCount],[IsVote],[TotalViews],[TotalReplies],[RatingSum],[TotalRatings],[ThreadStatus],[PostCount],[IsUrlcheck],[IsEmoticon],[IsTagResolve],[ThreadOrder],[IsThreadRevert],[IsPersonalsign],[IsAnonymity],[IsRobThread] FROM [dbo].[ZL_BBS_Threads] WHERE [ThreadID] = @ThreadID";
            SqlParameter[] parameters = {
					        new SqlParameter("@ThreadID",SqlDbType.Int,4)			};
            parameters[0].Value = ThreadID;
            // GetInfoFromReader closes and disposes this reader itself before the using block
            // disposes it again on exit.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // Only the first row is read; ThreadID is expected to identify at most one row.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new EvreTix.Model.M_BBS_Threads();
                }
            }
        }
        /// <summary>
        /// Returns the whole table with no filter or ordering, so row order is whatever the server
        /// returns.
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [ThreadID],[ForumID],[ThreadEmoticonID],[ThreadStyle],[Topic],[Category],[Description],[PostAuthor],[LastName],[PostTime],[LastTime],[LastViewedDate],[IsGood],[ThreadTop],[StickyDate],[IsLocked],[Visible],[HiddenCount],[DeletedCount],[IsVote],[TotalViews],[TotalReplies],[RatingSum],[TotalRatings],[ThreadStatus],[PostCount],[IsUrlcheck],[IsEmoticon],[IsTagResolve],[ThreadOrder],[IsThreadRevert],[IsPersonalsign],[IsAnonymity],[IsRobThread] FROM [dbo].[ZL_BBS_Threads]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_All(int ForumID)
        {
            // The board's rows; rows with ThreadTop=1 are excluded through the subquery.
            string strSql = "SELECT * FROM ZL_BBS_Threads where ForumID=@ForumID and ThreadTop not in (select ThreadTop from ZL_BBS_Threads where ThreadTop=1) order by PostTime desc";
            // The subquery in the statement above scans the whole table, not just this board: if
            // no row anywhere has ThreadTop=1 it returns nothing and NOT IN then keeps every row
            // of the board.
            SqlParameter[] prams = { new SqlParameter("@ForumID", SqlDbType.Int, 4) };
            prams[0].Value = ForumID;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, prams);
        }
        /// <summary>
        /// Returns one page of a board's threads using TOP paging: the outer TOP takes a page, and
        /// the NOT IN subquery drops the ThreadIDs of all earlier pages under the same filter and
        /// sort. Pinned threads (threadTop 1) page by 10, others by 40, and type picks a filter or
        /// sort order. pageIndex must be at least 1, since 0 or less makes the skip count negative
        /// and SQL Server rejects a negative TOP.
        /// </summary>
        public DataTable Select_AllByPage(int forumID, int pageIndex, int threadTop, string type)
        {
            int pID = pageIndex;
            int stID = 0;
            string str = "";
            int all = 10;
            int istop = 0;
            // A threadTop other than 0 or 1 matches neither branch and keeps the defaults: skip 0,
            // take 10, unpinned rows, so every pageIndex returns the same first 10 unpinned
            // threads.
            if (threadTop == 1)
            {
                // Skip count for pinned threads: pageIndex 3 gives stID = (3 - 1) * 10 = 20, so
                // the page is rows 21 to 30 in the chosen order.
                stID = (pID - 1) * 10;
                all = 10;
                istop = 1;
            }
            else if (threadTop == 0)
            {
                // Skip count for ordinary threads: pageIndex 3 gives stID = (3 - 1) * 40 = 80, so
                // the page is rows 81 to 120; pageIndex 1 gives TOP 0 in the subquery, an empty
                // list, and NOT IN then excludes nothing.
                stID = (pID - 1) * 40;
                all = 40;
                istop = 0;
            }
            // Every branch below appends a condition directly after WHERE, so each must begin its
            // text with a predicate and supply its own ForumID test and ORDER BY.
            str = "SELECT TOP " + all + " * FROM ZL_BBS_Threads WHERE";

            // The nine category names are matched against the Category column; type enters the SQL
            // text only in this branch and only as one of these fixed literals.
            if (type == "安装" || type == "使用" || type == "疑问" || type == "不是BUG" || type == "已答复" || type == "有待解决" || type == "分享" || type == "经验" || type == "已解决")
            {
                str += " Category='" + type + "' AND ThreadTop=" + istop + "";
                // The inner query must repeat the outer filter and sort exactly, or the skipped
                // ThreadIDs would come from a different list and pages would overlap or leave
                // gaps.
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE  Category='" + type + "' AND  ThreadTop=" + istop + "";

                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "精华")
            {
                str += " IsGood=1 AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE IsGood=1 AND ThreadTop=" + istop + "";

                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "一天")
            {
                // getdate() is evaluated on the server, so the one-day window is relative to the
                // database clock, not the web server's.
                str += " posttime between dateadd(day,-1,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE " +
                    " posttime between dateadd(day,-1,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "两天")
            {
                str += " posttime between dateadd(day,-2,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE " +
                    " posttime between dateadd(day,-2,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "周")
            {
                // The week window is seven days back from the current server time, inclusive at
                // both ends through BETWEEN.
                str += " posttime between dateadd(day,-7,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE " +
                    " posttime between dateadd(day,-7,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "月")
            {
                // dateadd with m moves back one calendar month, so the window length varies with
                // the month, for example 28 to 31 days.
                str += " posttime between dateadd(m,-1,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE " +
                    " posttime between dateadd(m,-1,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "季")
            {
                // dateadd with q and -3 moves back three quarters, roughly nine months, from the
                // current time.
                str += " posttime between dateadd(q,-3,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE " +
                    " posttime between dateadd(q,-3,getdate()) and getdate() AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "热门")
            {
                // Threads with more than 20 replies; exactly 20 does not qualify.
                str += " TotalReplies>20 AND ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE TotalReplies>20 AND ThreadTop=" + istop + "";

                str += "  AND ForumID=@ForumID  ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else if (type == "回复")
            {
                // No extra filter; only the sort changes, to most replies first, in both the outer
                // and inner query so paging stays consistent.
                str += " ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE ThreadTop=" + istop + "";


                str += "  AND ForumID=@ForumID ORDER BY TotalReplies desc) ORDER BY TotalReplies desc";
            }
            else if (type == "查看")
            {
                // No extra filter; sorted by TotalViews descending for both the page and the
                // skipped set.
                str += "  ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE ThreadTop=" + istop + "";


                str += "  AND ForumID=@ForumID ORDER BY TotalViews desc) ORDER BY TotalViews desc";
            }
            else if (type == "最后发表")
            {
                // No extra filter; sorted by LastTime descending, the most recently active threads
                // first.
                str += "  ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE ThreadTop=" + istop + "";


                str += "  AND ForumID=@ForumID ORDER BY LastTime desc) ORDER BY LastTime desc";
            }
            else if (type == "投票")
            {
                // Only threads flagged with IsVote=1, newest first.
                str += " IsVote=1  AND  ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE IsVote=1  AND  ThreadTop=" + istop + "";

                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            else
            {
                // Any other type, including null or an empty string, falls back to all threads of
                // the board in the chosen pinned state, newest first.
                str += "  ThreadTop=" + istop + "";
                str += "  AND ForumID=@ForumID AND ThreadID NOT IN  (SELECT TOP " + stID + " ThreadID FROM ZL_BBS_Threads WHERE ThreadTop=" + istop + "";


                str += "  AND ForumID=@ForumID ORDER BY posttime desc) ORDER BY posttime desc";
            }
            // forumID is the only bound parameter; page size, skip count and pinned flag are
            // numbers from this method, concatenated into the text.
            SqlParameter[] prams = { new SqlParameter("@ForumID", forumID) };
            return PlugHelper.ExecuteTable(CommandType.Text, str, prams);
        }
        /// <summary>
        /// 根据指定的数量来选择结果集数量
        /// </summary>
        /// <param name="num">数量</param>
        public DataTable SelectByTopNum(int num, int ForumID)
        {
            // num is concatenated as a plain integer into TOP; 0 returns no rows and a negative
            // value makes SQL Server reject the statement.
            string strSql = "SELECT top " + num + " [ThreadID],[ForumID],[ThreadEmoticonID],[ThreadStyle],[Topic],[Category],[Description],[PostAuthor],[LastName],[PostTime],[LastTime],[LastViewedDate],[IsGood],[ThreadTop],[StickyDate],[IsLocked],[Visible],[HiddenCount],[DeletedCount],[IsVote],[TotalViews],[TotalReplies],[RatingSum],[TotalRatings],[ThreadStatus],[PostCount],[IsUrlcheck],[IsEmoticon],[IsTagResolve],[ThreadOrder],[IsThreadRevert],[IsPersonalsign],[IsAnonymity],[IsRobThread] FROM [dbo].[ZL_BBS_Threads] where ForumID=@ForumID order by PostTime desc";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@ForumID", SqlDbType.Int, 4) };
            parameter[0].Value = ForumID;
            // ForumID 0 means all boards: the board filter is dropped and parameters are passed as
            // null because the replacement text has no @ForumID.
            if (ForumID == 0)
            {
                strSql = "SELECT top " + num + " [ThreadID],[ForumID],[ThreadEmoticonID],[ThreadStyle],[Topic],[Category],[Description],[PostAuthor],[LastName],[PostTime],[LastTime],[LastViewedDate],[IsGood],[ThreadTop],[StickyDate],[IsLocked],[Visible],[HiddenCount],[DeletedCount],[IsVote],[TotalViews],[TotalReplies],[RatingSum],[TotalRatings],[ThreadStatus],[PostCount],[IsUrlcheck],[IsEmoticon],[IsTagResolve],[ThreadOrder],[IsThreadRevert],[IsPersonalsign],[IsAnonymity],[IsRobThread] FROM [dbo].[ZL_BBS_Threads] order by PostTime desc";
                parameter = null;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameter);
        }
        /// <summary>
        /// 根据指定版块置顶信息
        /// </summary>
        public DataTable SelectThreadsByIsTop(int ForumID)
        {
            // Pinned threads of one board, with no ORDER BY, so their order is not fixed.
            string sql = "select * from ZL_BBS_Threads where ThreadTop=1 and ForumID=@ForumID";
            SqlParameter[] prams = { new SqlParameter("@ForumID", ForumID) };
            return PlugHelper.ExecuteTable(CommandType.Text, sql, prams);
        }
        /// <summary>
        /// 返回总记录数
        /// </summary>
        public int SelectCount(int forumID)
        {
            // Counts only unpinned threads of the board, matching the rows that Select_AllByPage
            // pages through with threadTop 0; at 40 per page, a count of 85 means three pages.
            string sql = "SELECT count(*) FROM ZL_BBS_Threads WHERE ForumID=@ForumID AND ThreadTop=0";
            SqlParameter[] prams = { new SqlParameter("@ForumID", forumID) };
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, prams));
        }
        /// <summary>
        /// 返回总记录数
        /// </summary>
        public int SelectCount(int forumID, string type)
        {
            // The fixed text ends in AND, so every branch below must append a complete predicate,
            // which is why the fallbacks use 1=1.
            string sql = "select count(*) from ZL_BBS_Threads WHERE  ForumID=@ForumID AND THreadTop=0 AND ";
            if (type == "安装" || type == "使用" || type == "疑问" || type == "不是BUG" || type == "已答复"
               || type == "有待解决" || type == "分享" || type == "经验" || type == "已解决")
            {
                // The AND 1=1 is a no-op that keeps this branch shaped like the others; the
                // category literal comes only from the fixed list tested above.
                sql += "Category='" + type + "' AND 1=1";
            }
            else if (type == "精华")
            {
                sql += "IsGood=1";
            }
            else if (type == "一天")
            {
                // Each time window mirrors the matching filter in Select_AllByPage, measured on
                // the server clock.
                sql += "  posttime between dateadd(day,-1,getdate()) and getdate()";
            }
            else if (type == "两天")
            {
                sql += " posttime between dateadd(day,-2,getdate()) and getdate()";
            }
            else if (type == "周")
            {
                sql += " posttime between dateadd(day,-7,getdate()) and getdate()";
            }
            else if (type == "月")
            {
                sql += " posttime between dateadd(m,-1,getdate()) and getdate()";
            }
            else if (type == "季")
            {
                // This count's quarter window is dateadd(q,-1), one quarter back from now.
                sql += " posttime between dateadd(q,-1,getdate()) and getdate()";
            }
            else if (type == "热门")
            {
                // Same threshold as the paged query: more than 20 replies.
                sql += "TotalReplies>20";
            }
            else if (type == "投票")
            {
                sql += "IsVote=1  ";
            }
            else
            {
                // Types that only change sort order in Select_AllByPage, such as reply, view or
                // last-post ordering, have no branch here and count every unpinned thread, which
                // matches the rows those pages cover.
                sql += "1=1";
            }
            // Only ForumID is bound; the pinned state is fixed at 0 in the base text, so this
            // overload never counts pinned threads.
            SqlParameter[] prams = { new SqlParameter("@ForumID", forumID) };
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, prams));
        }
        /// <summary>
        /// 添加论坛主题
        /// </summary>
        /// <param name="th">实体BBS_Threadsinfo</param>
        public int AddThread(EvreTix.Model.M_BBS_Threads th)
        {
            // Holds the affected-row count from ExecuteNonQuery, so a successful insert returns 1
            // and the new ThreadID is not returned.
            int i = 0;
            // ThreadID is left out of the column list and is assigned by the database; parameter
            // names here are lower case and built inline instead of through GetParameters.
            string sqlstr = "INSERT INTO ZL_BBS_Threads (forumid,threademoticonid,threadstyle,topic,category,description,postauthor,lastname,posttime,lasttime,lastvieweddate,isgood,threadtop,stickydate,islocked,visible,hiddencount,deletedcount,isvote,totalviews,totalreplies,ratingsum,totalratings,threadstatus,postcount,isurlcheck,isemoticon,istagresolve,threadorder,isthreadrevert,ispersonalsign,isanonymity,isrobthread)" +
                "VALUES(@forumid,@threademoticonid,@threadstyle,@topic,@category,@description,@postauthor,@lastname,@posttime,@lasttime,@lastvieweddate,@isgood,@threadtop,@stickydate,@islocked,@visible,@hiddencount,@deletedcount,@isvote,@totalviews,@totalreplies,@ratingsum,@totalratings,@threadstatus,@postcount,@isurlcheck,@isemoticon,@istagresolve,@threadorder,@isthreadrevert,@ispersonalsign,@isanonymity,@isrobthread)";
            // Each SqlParameter infers its type from the model property's value, not from an
            // explicit SqlDbType or size as in GetParameters.
            SqlParameter[] parameters = {
                    new SqlParameter("@forumid",th.ForumID),
            new SqlParameter("@threademoticonid",th.ThreadEmoticonID),
            new SqlParameter("@threadstyle",th.ThreadStyle),
            new SqlParameter("@topic",th.Topic),
            new SqlParameter("@category",th.Category),
            new SqlParameter("@description",th.Description),
            new SqlParameter("@postauthor",th.PostAuthor),
            new SqlParameter("@lastname",th.LastName),
            new SqlParameter("@posttime",th.PostTime),
            new SqlParameter("@lasttime",th.LastTime),
            new SqlParameter("@lastvieweddate", th.LastViewedDate), 
            new SqlParameter("@isgood", th.IsGood),
            new SqlParameter("@threadtop", th.ThreadTop), 
            new SqlParameter("@stickydate", th.StickyDate),
            new SqlParameter("@islocked", th.IsLocked),
            new SqlParameter("@visible", th.Visible),
            new SqlParameter("@hiddencount", th.HiddenCount),
            new SqlParameter("@deletedcount", th.DeletedCount),
            new SqlParameter("@isvote", th.IsVote),
            new SqlParameter("@totalviews", th.TotalViews), 
            new SqlParameter("@totalreplies", th.TotalReplies),
            new SqlParameter("@ratingsum", th.RatingSum),
            new SqlParameter("@totalratings",th.TotalRatings),  
            new SqlParameter("@threadstatus", th.ThreadStatus),
            new SqlParameter("@postcount",th.PostCount), 
            new SqlParameter("@isurlcheck",th.IsUrlcheck),
            new SqlParameter("@isemoticon",th.IsEmoticon),
             new SqlParameter("@istagresolve", th.IsTagResolve),
            new SqlParameter("@threadorder", th.ThreadOrder),  
            new SqlParameter("@isthreadrevert",th.IsThreadRevert),
            new SqlParameter("@ispersonalsign",th.IsPersonalsign),
            new SqlParameter("@isanonymity", th.IsAnonymity),
            new SqlParameter("@isrobthread", th.IsRobThread) };

            i = PlugHelper.ExecuteNonQuery(CommandType.Text, sqlstr, parameters);

            return i;

        }

        /// <summary>
        /// Returns only topic and threadid of the newest five threads in one fixed category, across
        /// all boards.
        /// </summary>
        public DataTable GetFiveThreads()
        {
            string strSql = "select top 5  topic,threadid from ZL_BBS_Threads where category='公告' order by posttime desc";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// The increment is done inside the UPDATE, so concurrent views each add one without a
        /// separate read-modify-write; an unknown ThreadID updates no row and raises no error here.
        /// </summary>
        public void AddThreadTotalViews(int Threadid)
        {
            string strSql = "UPDATE ZL_BBS_Threads SET TotalViews = TotalViews+1 WHERE ThreadID=@ThreadID";
            SqlParameter[] prams = { new SqlParameter("@ThreadID", Threadid) };
            PlugHelper.ExecuteNonQuery(CommandType.Text, strSql, prams);
        }
        /// <summary>
        /// Adds one reply to the stored count in a single statement, the same pattern as the view
        /// counter; nothing is returned, so a missing thread goes unnoticed.
        /// </summary>
        public void AddThreadTotalReplies(int Threadid)
        {
            string sqlstr = "UPDATE ZL_BBS_Threads SET TotalReplies=TotalReplies+1 where threadid=@threadid";
            SqlParameter[] prams = { new SqlParameter("@ThreadID", Threadid) };
            PlugHelper.ExecuteNonQuery(CommandType.Text, sqlstr, prams);
        }


        /// <summary>
        /// Builds the 34 parameters shared by GetInsert and GetUpdate; array positions 0 to 33 are
        /// filled below by index, so adding a column means adding it to both the declaration and
        /// the assignments at the same position.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_Threads BBS_Threadsinfo)
        {
            // Explicit sizes are given for the string columns: ThreadStyle, Topic, Category and
            // Description at 255, PostAuthor and LastName at 50; ADO.NET truncates longer strings
            // to the declared size.
            SqlParameter[] parameters = {
					        new SqlParameter("@ThreadID",SqlDbType.Int,4),
					        new SqlParameter("@ForumID",SqlDbType.Int,4),
					        new SqlParameter("@ThreadEmoticonID",SqlDbType.Int,4),
					        new SqlParameter("@ThreadStyle",SqlDbType.NVarChar,255),
					        new SqlParameter("@Topic",SqlDbType.NVarChar,255),
					        new SqlParameter("@Category",SqlDbType.NVarChar,255),
					        new SqlParameter("@Description",SqlDbType.NVarChar,255),
					        new SqlParameter("@PostAuthor",SqlDbType.NVarChar,50),
					        new SqlParameter("@LastName",SqlDbType.NVarChar,50),
					        new SqlParameter("@PostTime",SqlDbType.DateTime,8),
					        new SqlParameter("@LastTime",SqlDbType.DateTime,8),
					        new SqlParameter("@LastViewedDate",SqlDbType.DateTime,8),
					        new SqlParameter("@IsGood",SqlDbType.Int,4),
					        new SqlParameter("@ThreadTop",SqlDbType.Int,4),
					        new SqlParameter("@StickyDate",SqlDbType.DateTime,8),
					        new SqlParameter("@IsLocked",SqlDbType.Int,4),
					        new SqlParameter("@Visible",SqlDbType.Int,4),
					        new SqlParameter("@HiddenCount",SqlDbType.Int,4),
					        new SqlParameter("@DeletedCount",SqlDbType.Int,4),
					        new SqlParameter("@IsVote",SqlDbType.Int,4),
					        new SqlParameter("@TotalViews",SqlDbType.Int,4),
					        new SqlParameter("@TotalReplies",SqlDbType.Int,4),
					        new SqlParameter("@RatingSum",SqlDbType.Int,4),
					        new SqlParameter("@TotalRatings",SqlDbType.Int,4),
					        new SqlParameter("@ThreadStatus",SqlDbType.Int,4),
					        new SqlParameter("@PostCount",SqlDbType.Int,4),
					        new SqlParameter("@isurlcheck",SqlDbType.Int,4),
					        new SqlParameter("@isemoticon", SqlDbType.Int,4),
					        new SqlParameter("@istagresolve",SqlDbType.Int,4),
					        new SqlParameter("@threadorder",SqlDbType.Int,4),
					        new SqlParameter("@isthreadrevert",SqlDbType.Int,4),
					        new SqlParameter("@ispersonalsign",SqlDbType.Int,4),
					        new SqlParameter("@isanonymity",SqlDbType.Int,4),
					        new SqlParameter("@isrobthread",SqlDbType.Int,4)};
            // Index 0 is ThreadID, used only by the UPDATE's WHERE clause; the insert ignores it.
            parameters[0].Value = BBS_Threadsinfo.ThreadID;
            parameters[1].Value = BBS_Threadsinfo.ForumID;
            parameters[2].Value = BBS_Threadsinfo.ThreadEmoticonID;
            parameters[3].Value = BBS_Threadsinfo.ThreadStyle;
            parameters[4].Value = BBS_Threadsinfo.Topic;
            parameters[5].Value = BBS_Threadsinfo.Category;
            parameters[6].Value = BBS_Threadsinfo.Description;
            parameters[7].Value = BBS_Threadsinfo.PostAuthor;
            parameters[8].Value = BBS_Threadsinfo.LastName;
            parameters[9].Value = BBS_Threadsinfo.PostTime;
            parameters[10].Value = BBS_Threadsinfo.LastTime;
            parameters[11].Value = BBS_Threadsinfo.LastViewedDate;
            parameters[12].Value = BBS_Threadsinfo.IsGood;
            parameters[13].Value = BBS_Threadsinfo.ThreadTop;
            parameters[14].Value = BBS_Threadsinfo.StickyDate;
            parameters[15].Value = BBS_Threadsinfo.IsLocked;
            parameters[16].Value = BBS_Threadsinfo.Visible;
            parameters[17].Value = BBS_Threadsinfo.HiddenCount;
            parameters[18].Value = BBS_Threadsinfo.DeletedCount;
            parameters[19].Value = BBS_Threadsinfo.IsVote;
            parameters[20].Value = BBS_Threadsinfo.TotalViews;
            parameters[21].Value = BBS_Threadsinfo.TotalReplies;
            parameters[22].Value = BBS_Threadsinfo.RatingSum;
            parameters[23].Value = BBS_Threadsinfo.TotalRatings;
            parameters[24].Value = BBS_Threadsinfo.ThreadStatus;
            parameters[25].Value = BBS_Threadsinfo.PostCount;
            parameters[26].Value = BBS_Threadsinfo.IsUrlcheck;
            parameters[27].Value = BBS_Threadsinfo.IsEmoticon;
            parameters[28].Value = BBS_Threadsinfo.IsTagResolve;
            parameters[29].Value = BBS_Threadsinfo.ThreadOrder;
            parameters[30].Value = BBS_Threadsinfo.IsThreadRevert;
            parameters[31].Value = BBS_Threadsinfo.IsPersonalsign;
            parameters[32].Value = BBS_Threadsinfo.IsAnonymity;
            parameters[33].Value = BBS_Threadsinfo.IsRobThread;
            return parameters;
        }
        /// <summary>
        /// Maps the reader's current row into a new model and then closes the reader, so it suits
        /// single-row reads only; callers must have called Read() first and cannot read further
        /// rows afterwards.
        /// </summary>
        private static EvreTix.Model.M_BBS_Threads GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_BBS_Threads BBS_Threadsinfo = new EvreTix.Model.M_BBS_Threads();
            // Integer columns go through ToString and DataConverter.CLng; a NULL column becomes
            // DBNull, whose ToString gives an empty string, before conversion.
            BBS_Threadsinfo.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());
            BBS_Threadsinfo.ForumID = DataConverter.CLng(rdr["ForumID"].ToString());
            BBS_Threadsinfo.ThreadEmoticonID = DataConverter.CLng(rdr["ThreadEmoticonID"].ToString());
            // String columns are copied through ToString, so a NULL column becomes an empty string
            // rather than null.
            BBS_Threadsinfo.ThreadStyle = rdr["ThreadStyle"].ToString();
            BBS_Threadsinfo.Topic = rdr["Topic"].ToString();
            BBS_Threadsinfo.Category = rdr["Category"].ToString();
            BBS_Threadsinfo.Description = rdr["Description"].ToString();
            BBS_Threadsinfo.PostAuthor = rdr["PostAuthor"].ToString();
            BBS_Threadsinfo.LastName = rdr["LastName"].ToString();
            // Date columns are converted from their string form by DataConverter.CDate, so the
            // result depends on that helper's parsing of the server's date text.
            BBS_Threadsinfo.PostTime = DataConverter.CDate(rdr["PostTime"].ToString());
            BBS_Threadsinfo.LastTime = DataConverter.CDate(rdr["LastTime"].ToString());
            BBS_Threadsinfo.LastViewedDate = DataConverter.CDate(rdr["LastViewedDate"].ToString());
            BBS_Threadsinfo.IsGood = DataConverter.CLng(rdr["IsGood"].ToString());
            BBS_Threadsinfo.ThreadTop = DataConverter.CLng(rdr["ThreadTop"].ToString());
            BBS_Threadsinfo.StickyDate = DataConverter.CDate(rdr["StickyDate"].ToString());
            BBS_Threadsinfo.IsLocked = DataConverter.CLng(rdr["IsLocked"].ToString());
            BBS_Threadsinfo.Visible = DataConverter.CLng(rdr["Visible"].ToString());
            BBS_Threadsinfo.HiddenCount = DataConverter.CLng(rdr["HiddenCount"].ToString());
            BBS_Threadsinfo.DeletedCount = DataConverter.CLng(rdr["DeletedCount"].ToString());
            BBS_Threadsinfo.IsVote = DataConverter.CLng(rdr["IsVote"].ToString());
            BBS_Threadsinfo.TotalViews = DataConverter.CLng(rdr["TotalViews"].ToString());
            BBS_Threadsinfo.TotalReplies = DataConverter.CLng(rdr["TotalReplies"].ToString());
            BBS_Threadsinfo.RatingSum = DataConverter.CLng(rdr["RatingSum"].ToString());
            BBS_Threadsinfo.TotalRatings = DataConverter.CLng(rdr["TotalRatings"].ToString());
            BBS_Threadsinfo.ThreadStatus = DataConverter.CLng(rdr["ThreadStatus"].ToString());
            BBS_Threadsinfo.PostCount = DataConverter.CLng(rdr["PostCount"].ToString());
            BBS_Threadsinfo.IsUrlcheck = DataConverter.CLng(rdr["IsUrlcheck"].ToString());
            BBS_Threadsinfo.IsEmoticon = DataConverter.CLng(rdr["IsEmoticon"].ToString());
            BBS_Threadsinfo.IsTagResolve = DataConverter.CLng(rdr["IsTagResolve"].ToString());
            BBS_Threadsinfo.ThreadOrder = DataConverter.CLng(rdr["ThreadOrder"].ToString());
            BBS_Threadsinfo.IsThreadRevert = DataConverter.CLng(rdr["IsThreadRevert"].ToString());
            BBS_Threadsinfo.IsPersonalsign = DataConverter.CLng(rdr["IsPersonalsign"].ToString());
            BBS_Threadsinfo.IsAnonymity = DataConverter.CLng(rdr["IsAnonymity"].ToString());
            BBS_Threadsinfo.IsRobThread = DataConverter.CLng(rdr["IsRobThread"].ToString());

            // The reader is closed here, inside the mapper, which also ends the caller's ability
            // to use it.
            rdr.Close();
            rdr.Dispose();

            return BBS_Threadsinfo;
        }
        /// <summary>
        /// Maps only the first row of a DataTable into a model with the same conversions as
        /// GetInfoFromReader; any further rows are ignored.
        /// </summary>
        private static EvreTix.Model.M_BBS_Threads GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_BBS_Threads BBS_Threadsinfo = new EvreTix.Model.M_BBS_Threads();
            // An empty table skips all assignments and returns a default-constructed model,
            // matching GetSelect's behaviour when no row is found.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_Threadsinfo.ThreadID = 			DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());
                BBS_Threadsinfo.ForumID = 			DataConverter.CLng(Rowsinfo.Rows[0]["ForumID"].ToString());
                BBS_Threadsinfo.ThreadEmoticonID = 			DataConverter.CLng(Rowsinfo.Rows[0]["ThreadEmoticonID"].ToString());
                BBS_Threadsinfo.ThreadStyle = 			Rowsinfo.Rows[0]["ThreadStyle"].ToString();
                BBS_Threadsinfo.Topic = 			Rowsinfo.Rows[0]["Topic"].ToString();
                BBS_Threadsinfo.Category = 			Rowsinfo.Rows[0]["Category"].ToString();
                BBS_Threadsinfo.Description = 			Rowsinfo.Rows[0]["Description"].ToString();
                BBS_Threadsinfo.PostAuthor = 			Rowsinfo.Rows[0]["PostAuthor"].ToString();
                BBS_Threadsinfo.LastName = 			Rowsinfo.Rows[0]["LastName"].ToString();
                BBS_Threadsinfo.PostTime = 			DataConverter.CDate(Rowsinfo.Rows[0]["PostTime"].ToString());
                BBS_Threadsinfo.LastTime = 			DataConverter.CDate(Rowsinfo.Rows[0]["LastTime"].ToString());
                BBS_Threadsinfo.LastViewedDate = 			DataConverter.CDate(Rowsinfo.Rows[0]["LastViewedDate"].ToString());
                BBS_Threadsinfo.IsGood = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsGood"].ToString());
                BBS_Threadsinfo.ThreadTop = 			DataConverter.CLng(Rowsinfo.Rows[0]["ThreadTop"].ToString());
                BBS_Threadsinfo.StickyDate = 			DataConverter.CDate(Rowsinfo.Rows[0]["StickyDate"].ToString());
                BBS_Threadsinfo.IsLocked = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsLocked"].ToString());
                BBS_Threadsinfo.Visible = 			DataConverter.CLng(Rowsinfo.Rows[0]["Visible"].ToString());
                BBS_Threadsinfo.HiddenCount = 			DataConverter.CLng(Rowsinfo.Rows[0]["HiddenCount"].ToString());
                BBS_Threadsinfo.DeletedCount = 			DataConverter.CLng(Rowsinfo.Rows[0]["DeletedCount"].ToString());
                BBS_Threadsinfo.IsVote = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsVote"].ToString());
                BBS_Threadsinfo.TotalViews = 			DataConverter.CLng(Rowsinfo.Rows[0]["TotalViews"].ToString());
                BBS_Threadsinfo.TotalReplies = 			DataConverter.CLng(Rowsinfo.Rows[0]["TotalReplies"].ToString());
                BBS_Threadsinfo.RatingSum = 			DataConverter.CLng(Rowsinfo.Rows[0]["RatingSum"].ToString());
                BBS_Threadsinfo.TotalRatings = 			DataConverter.CLng(Rowsinfo.Rows[0]["TotalRatings"].ToString());
                BBS_Threadsinfo.ThreadStatus = 			DataConverter.CLng(Rowsinfo.Rows[0]["ThreadStatus"].ToString());
                BBS_Threadsinfo.PostCount = 			DataConverter.CLng(Rowsinfo.Rows[0]["PostCount"].ToString());
                BBS_Threadsinfo.IsUrlcheck = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsUrlcheck"].ToString());
                BBS_Threadsinfo.IsEmoticon = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsEmoticon"].ToString());
                BBS_Threadsinfo.IsTagResolve = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsTagResolve"].ToString());
                BBS_Threadsinfo.ThreadOrder = 			DataConverter.CLng(Rowsinfo.Rows[0]["ThreadOrder"].ToString());
                BBS_Threadsinfo.IsThreadRevert = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsThreadRevert"].ToString());
                BBS_Threadsinfo.IsPersonalsign = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsPersonalsign"].ToString());
                BBS_Threadsinfo.IsAnonymity = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsAnonymity"].ToString());
                BBS_Threadsinfo.IsRobThread = 			DataConverter.CLng(Rowsinfo.Rows[0]["IsRobThread"].ToString());

            }
            return BBS_Threadsinfo;
        }
    }
}
