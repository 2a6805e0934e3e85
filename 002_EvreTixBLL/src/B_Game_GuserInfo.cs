/*
 * Manages player info records through the data layer. It offers CRUD, a lookup by player UID and
 * the recording of answers. Each method forwards to one shared data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Game_GuserInfo
    {
        private static readonly ID_Game_GuserInfo dal = EvreTix.DALFactory.IDal.CreateGame_GuserInfo();
        public B_Game_GuserInfo()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_Game_GuserInfo gameGuserinfo)
		{
			return dal.GetInsert(gameGuserinfo);
		}
		public bool GetUpdate(M_Game_GuserInfo gameGuserinfo)
		{
			return dal.GetUpdate(gameGuserinfo);
		}
		public bool DeleteByGroupID(int Game_GuserInfoID)
		{
			return dal.DeleteByGroupID(Game_GuserInfoID);
		}	
		/// <summary>
		/// This looks up a record by its own ID, while GetSelectByUserID keys on the player's UID.
		/// </summary>
		public M_Game_GuserInfo GetSelect(int Game_GuserInfoID)
		{
			return dal.GetSelect(Game_GuserInfoID);
		}

        /// <summary>
        /// 根据UID查询该玩家信息
        /// </summary>
        /// <param name="Uid">玩家ID</param>
        /// <returns></returns>
        public M_Game_GuserInfo GetSelectByUserID(int Uid)
        {
            // The model is built by the data layer, which decides what to return for a UID with no
            // record.
            return dal.GetSelectByUserID(Uid);
        }
		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        /// <summary>
        /// 游戏回答
        /// </summary>
        /// <param name="GuserInfo">实体类对象</param>
        /// <returns></returns>
		public bool AddAnswer(M_Game_GuserInfo GuserInfo)
		{
			return dal.AddAnswer(GuserInfo);
		}
		#endregion
    }
}
