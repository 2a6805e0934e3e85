/*
 * Passes custom ad records between callers and the data layer. Each public method hands its
 * argument unchanged to one shared data-access object and returns that object's result, with no
 * checks or caching here.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_CustomAds
    {
	    /// <summary>
	    /// The factory runs once, when the type is first used, and every instance shares the
	    /// result, so the empty constructor costs nothing.
	    /// </summary>
	    private static readonly ID_BBS_CustomAds dal = EvreTix.DALFactory.IDal.CreateBBS_CustomAds();
		public B_BBS_CustomAds()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_BBS_CustomAds bbsCustomads)
		{
			return dal.GetInsert(bbsCustomads);
		}
		public bool GetUpdate(M_BBS_CustomAds bbsCustomads)
		{
			return dal.GetUpdate(bbsCustomads);
		}
		public bool DeleteByGroupID(int BBS_CustomAdsID)
		{
			return dal.DeleteByGroupID(BBS_CustomAdsID);
		}
		
		public M_BBS_CustomAds GetSelect(int BBS_CustomAdsID)
		{
			return dal.GetSelect(BBS_CustomAdsID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}
