/*
 * Passes post tag records between callers and the data layer. Each method forwards its argument to
 * a shared data-access object and returns that object's result as is.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.BLL
{
    public class B_BBS_PostTags
    {
	    private static readonly ID_BBS_PostTags dal = EvreTix.DALFactory.IDal.CreateBBS_PostTags();
		public B_BBS_PostTags()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
		public int GetInsert(M_BBS_PostTags bbsPosttags)
		{
			return dal.GetInsert(bbsPosttags);
		}
		public bool GetUpdate(M_BBS_PostTags bbsPosttags)
		{
			return dal.GetUpdate(bbsPosttags);
		}
		/// <summary>
		/// Only the single ID given is forwarded, and the returned flag is the data layer's own.
		/// </summary>
		public bool DeleteByGroupID(int BBS_PostTagsID)
		{
			return dal.DeleteByGroupID(BBS_PostTagsID);
		}
		
		public M_BBS_PostTags GetSelect(int BBS_PostTagsID)
		{
			return dal.GetSelect(BBS_PostTagsID);
		}
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion
		
    }
}
