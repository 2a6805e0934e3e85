/*
 * Passes user activation records between callers and the data layer. Each method forwards to a
 * shared data-access object without adding any checks.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_UserActivation
    {
	    private static readonly ID_BBS_UserActivation dal = EvreTix.DALFactory.IDal.CreateBBS_UserActivation();
		public B_BBS_UserActivation()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_BBS_UserActivation bbsUseractivation)
		{
			return dal.GetInsert(bbsUseractivation);
		}
		public bool GetUpdate(M_BBS_UserActivation bbsUseractivation)
		{
			return dal.GetUpdate(bbsUseractivation);
		}
		public bool DeleteByGroupID(int BBS_UserActivationID)
		{
			return dal.DeleteByGroupID(BBS_UserActivationID);
		}
		
		public M_BBS_UserActivation GetSelect(int BBS_UserActivationID)
		{
			return dal.GetSelect(BBS_UserActivationID);
		}
		/// <summary>
		/// The whole table comes back in one DataTable, with no filtering or paging applied here.
		/// </summary>
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}
