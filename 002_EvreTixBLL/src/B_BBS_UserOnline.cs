/*
 * Tracks online users through the data layer: record CRUD, two online counts and lookups by
 * session ID. Each method forwards to one shared data-access object. To handle a visitor, a caller
 * can test a session ID with FindSessionID and then load its row with FindbySessionID, or call
 * FindbySessionID on its own.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_UserOnline
    {
	    private static readonly ID_BBS_UserOnline dal = EvreTix.DALFactory.IDal.CreateBBS_UserOnline();
        public B_BBS_UserOnline()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_BBS_UserOnline bbsUseronline)
		{
			return dal.GetInsert(bbsUseronline);
		}
		public bool GetUpdate(M_BBS_UserOnline bbsUseronline)
		{
			return dal.GetUpdate(bbsUseronline);
		}
		public bool DeleteByGroupID(int BBS_UserOnlineID)
		{
			return dal.DeleteByGroupID(BBS_UserOnlineID);
		}
		
		public M_BBS_UserOnline GetSelect(int BBS_UserOnlineID)
		{
			return dal.GetSelect(BBS_UserOnlineID);
		}
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 返回在线人数
        /// </summary>
        /// <returns></returns>
        public int Select_AllCount()
        {
            // The count is produced by the data layer, so this class adds no caching and no time
            // window.
            return dal.Select_AllCount();
        }
        /// <summary>
        /// 注册用户在线
        /// </summary>
        /// <returns></returns>
        public int Select_regOnline()
        {
            // This is a separate query from Select_AllCount. Comparing the two counts is left to
            // the caller.
            return dal.Select_regOnline();
        }
		#endregion

        /// <summary>
        /// 根据SessionID判断用户是否已经在线
        /// </summary>
        /// <param name="SeesionID"></param>
        /// <returns></returns>
        public bool FindSessionID(string SeesionID)
        {
            // The session ID string is forwarded untouched, and how null or empty values are
            // handled is up to the data layer.
            return dal.FindSessionID(SeesionID);
        }
        /// <summary>
        /// 根据sessionID查找在线表记录信息
        /// </summary>
        /// <param name="SeesionID"></param>
        /// <returns></returns>
        public M_BBS_UserOnline FindbySessionID(string SeesionID)
        {
            // This returns the full row for the session, while FindSessionID returns only a yes or
            // no for the same key.
            return dal.FindbySessionID(SeesionID);
        }
    }
}
