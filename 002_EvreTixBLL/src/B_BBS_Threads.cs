/*
 * Thread business layer. Most methods forward to the shared data-access object: CRUD, per-forum
 * listing, top-N, pinned threads, paging, counts, the front-page ranking, and view and reply
 * counters. The two report methods take a different path. They skip that object and run a text
 * query straight against ZL_BBS_Threads through PlugHelper, with the time bounds bound as
 * SqlParameters.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Threads
    /// </summary>
    public class B_BBS_Threads
    {
        /// <summary>
        /// Shared, factory-built data-access object, created once when the type is first used.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_Threads dal = EvreTix.DALFactory.IDal.CreateBBS_Threads();
        public B_BBS_Threads()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_Threads bbsThreads)
        {

            return dal.GetInsert(bbsThreads);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_Threads bbsThreads)
        {
            return dal.GetUpdate(bbsThreads);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_ThreadsID)
        {

            return dal.DeleteByGroupID(BBS_ThreadsID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_Threads GetSelect(int BBS_ThreadsID)
        {
            return dal.GetSelect(BBS_ThreadsID);
        }
        /// <summary>
        /// 获得数据表所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// Overload of Select_All that narrows the rows to one forum; the filtering happens in the
        /// data-access method.
        /// </summary>
        public DataTable Select_All(int ForumID)
        {
            return dal.Select_All(ForumID);
        }
        /// <summary>
        /// num and ForumID are passed in that order; how many rows come back for num of zero or
        /// less is up to the data-access method.
        /// </summary>
        public DataTable SelectByTopNum(int num, int ForumID)
        {
            return dal.SelectByTopNum(num, ForumID);
        }
        /// <param name="ForumID"></param>
        /// <returns></returns>
        public DataTable SelectThreadsByIsTop(int ForumID)
        {
             // Returns the pinned threads of the given forum, as selected by the data-access
             // method.
             return dal.SelectThreadsByIsTop(ForumID);
        }
        /// <summary>
        /// 按时间循环论坛统计报表
        /// </summary>
        /// <param name="stratTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataTable SelectCountByTime( string stratTime,string endTime)
        {
            // The window starts at stratTime and ends at endTime, both included by between.
            string strSql = "select * from ZL_BBS_Threads where PostTime between @stratTime and @endTime";
            // A null bound is replaced with an empty string, so each parameter always carries a
            // string value rather than null.
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@stratTime", stratTime ?? ""), new SqlParameter("@endTime", endTime ?? "") };
            // Runs outside the factory-created data-access object, so a switch to another
            // data-access implementation does not reach these report queries.
            return PlugHelper.ExecuteTable (CommandType.Text, strSql, sp);
        }
        /// <summary>
        /// 按天统计论坛报表
        /// </summary>
        /// <returns></returns>
        public DataTable seleectCountByToday(string stratTime, string endTime)
        {
            // Same query text and parameters as SelectCountByTime; the day window comes only from
            // the two strings the caller passes.
            string strSql = "select * from ZL_BBS_Threads where PostTime between @stratTime and @endTime";
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@stratTime", stratTime ?? ""), new SqlParameter("@endTime", endTime ?? "") };
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, sp);
        }
        /// <summary>
        /// Page size and the meaning of threadTop and type are set in the data-access method; this
        /// layer passes the four values through.
        /// </summary>
        public DataTable Select_AllByPage(int forumID, int pageIndex, int threadTop, string type)
        {
            return dal.Select_AllByPage(forumID, pageIndex, threadTop, type);
        }
        /// <summary>
        /// Count for one forum, usable with Select_AllByPage to work out the page total.
        /// </summary>
        public int SelectCount(int forumID)
        {
            return dal.SelectCount(forumID);
        }
        /// <summary>
        /// Overload that also filters by type, matching the type argument of Select_AllByPage.
        /// </summary>
        public int SelectCount(int forumID, string type)
        {
            return dal.SelectCount(forumID, type);
        }
        /// <summary>
        /// 论坛首页帖子排行
        /// </summary>
        /// <returns></returns>
        public DataTable GetFiveThreads()
        {
            // Takes no arguments; the row count and ordering of the ranking are fixed in the
            // data-access method.
            return dal.GetFiveThreads();
        }
        /// <summary>
        /// 增加论坛的帖子总浏览数
        /// </summary>
        /// <returns></returns>
        public void AddThreadTotalViews(int Threadid)
        {
            // Returns nothing, so a caller cannot tell whether a row with that thread ID existed.
            dal.AddThreadTotalViews(Threadid);
        }
        /// <summary>
        /// 更新论坛的总回复字段
        /// </summary>
        /// <returns></returns>
        public void AddThreadTotalReplies(int Threadid)
        {
            // Like AddThreadTotalViews, this gives no result back; whether the count changed is
            // invisible here.
            dal.AddThreadTotalReplies(Threadid);
        }
        #endregion  BasicMethod
    }
}
