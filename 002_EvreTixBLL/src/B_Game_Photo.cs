/*
 * Manages game photo records through the data layer. It offers CRUD plus two photo listings
 * filtered by GID, one of which also filters on a check value. Each method forwards to one shared
 * data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_Game_Photo
    {
	    private static readonly ID_Game_Photo dal = EvreTix.DALFactory.IDal.CreateGame_Photo();
		public B_Game_Photo()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_Game_Photo gamePhoto)
		{
			return dal.GetInsert(gamePhoto);
		}
		public bool GetUpdate(M_Game_Photo gamePhoto)
		{
			return dal.GetUpdate(gamePhoto);
		}
		/// <summary>
		/// The single ID is forwarded, and the returned flag comes straight from the data layer.
		/// </summary>
		public bool DeleteByGroupID(int Game_PhotoID)
		{
			return dal.DeleteByGroupID(Game_PhotoID);
		}
		
		public M_Game_Photo GetSelect(int Game_PhotoID)
		{
			return dal.GetSelect(Game_PhotoID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        /// <summary>
        /// ¡™∆¨∞ÊÃÓøÏ≤È—Ø
        /// </summary>
        /// <param name="GID">∞Ê«È–ìÕ¨</param>
        /// <returns></returns>
        public DataTable GetGHPhotoByGID(int GID)
        {
            return dal.GetGHPhotoByGID(GID);
        }

        /// <summary>
        /// ∞¥我喊袰昊や膿頦 2010-9-28
        /// </summary>
        /// <param name="GCheck"></param>
        /// <returns></returns>
        public DataTable GetPhByCheck(int GCheck, int GID)
        {
            return dal.GetPhByCheck(GCheck, GID);
        }
		#endregion
		
    }
}
