/*
 * Passes site settings records between callers and the data layer. Every method is a one-line
 * forward to a shared data-access object.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_SiteSettings
    {
	    private static readonly ID_BBS_SiteSettings dal = EvreTix.DALFactory.IDal.CreateBBS_SiteSettings();
		public B_BBS_SiteSettings()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_BBS_SiteSettings bbsSitesettings)
		{
			return dal.GetInsert(bbsSitesettings);
		}
		public bool GetUpdate(M_BBS_SiteSettings bbsSitesettings)
		{
			return dal.GetUpdate(bbsSitesettings);
		}
		public bool DeleteByGroupID(int BBS_SiteSettingsID)
		{
			return dal.DeleteByGroupID(BBS_SiteSettingsID);
		}
		
		/// <summary>
		/// The model comes from the data layer, which also decides what comes back when no record
		/// has this ID.
		/// </summary>
		public M_BBS_SiteSettings GetSelect(int BBS_SiteSettingsID)
		{
			return dal.GetSelect(BBS_SiteSettingsID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}
