/*
 * Passes favorite-user records between callers and the data layer. Each method forwards its
 * argument to one shared data-access object and returns that object's result unchanged.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_FavoriteUsers
    {
	    private static readonly ID_BBS_FavoriteUsers dal = EvreTix.DALFactory.IDal.CreateBBS_FavoriteUsers();
        public B_BBS_FavoriteUsers()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		/// <summary>
		/// The integer comes straight from the data layer, so its meaning and its value on failure
		/// are decided there.
		/// </summary>
		public int GetInsert(M_BBS_FavoriteUsers bbsFavoriteusers)
		{
			return dal.GetInsert(bbsFavoriteusers);
		}
		public bool GetUpdate(M_BBS_FavoriteUsers bbsFavoriteusers)
		{
			return dal.GetUpdate(bbsFavoriteusers);
		}
		public bool DeleteByGroupID(int BBS_FavoriteUsersID)
		{
			return dal.DeleteByGroupID(BBS_FavoriteUsersID);
		}
		
		public M_BBS_FavoriteUsers GetSelect(int BBS_FavoriteUsersID)
		{
			return dal.GetSelect(BBS_FavoriteUsersID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}
