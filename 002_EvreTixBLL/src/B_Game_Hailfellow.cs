/*
 * Manages friend relations between users through the data layer. It offers insert, update, select,
 * a friend list per user and a delete keyed by a pair of user IDs. There is no delete by single
 * record ID here.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_Game_Hailfellow
    {
        /// <summary>
        /// This field is an instance field, not a static one. Each new B_Game_Hailfellow asks the
        /// factory for its own data-access object, unlike the shared static fields in the other
        /// classes.
        /// </summary>
        private readonly ID_Game_Hailfellow dal = EvreTix.DALFactory.IDal.CreateGame_Hailfellow();
       
        public B_Game_Hailfellow()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		/// <summary>
		/// This insert returns a bool rather than an integer, so no new key reaches the caller.
		/// </summary>
		public bool GetInsert(M_Game_Hailfellow gameHailfellow)
		{
			return dal.GetInsert(gameHailfellow);
		}
		public bool GetUpdate(M_Game_Hailfellow gameHailfellow)
		{
			return dal.GetUpdate(gameHailfellow);
		}
		
		public M_Game_Hailfellow GetSelect(int Game_HailfellowID)
		{
			return dal.GetSelect(Game_HailfellowID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        /// <summary>
        /// 账菴我弇憩
        /// </summary>
        /// <param name="gamehailfellow"></param>
        /// <returns></returns>
        public bool GetUpdatehail(M_Game_Hailfellow gamehailfellow)
        {
            return dal.GetUpdatehail(gamehailfellow);
        }

        /// <summary>
        /// 根据馆长id获取用户好友列
        /// </summary>
        /// <param name="Uid"></param>
        /// <returns></returns>
        public DataTable GetSelecFid(int Uid)
        {
            return dal.GetSelecFid(Uid);
        }

        /// <summary>
        /// 根据Uid和hailUId删除好友
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="hailUID"></param>
        /// <returns></returns>
        public bool DeleteByGroupName(int uid,int hailUID)
        {
            return dal.DeleteByGroupName(uid, hailUID);
        }
		#endregion
    }
}
