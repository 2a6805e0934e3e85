/*
 * Manages present (gift pack) records. CRUD calls are forwarded to one shared data-access object.
 * A lookup by type builds its WHERE text here for the generic SelectWhere.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    public class B_Zone_Present
    {
	    private static readonly ID_Zone_Present dal = EvreTix.DALFactory.IDal.CreateZone_Present();
        public B_Zone_Present()
		{}
		#region  ≥…‘±∑Ω∑¢≤ºµƒéO≈∆Ø∫Ç˝
        public int GetInsert(M_Zone_Present zonePresent)
		{
			return dal.GetInsert(zonePresent);
		}
        public bool GetUpdate(M_Zone_Present zonePresent)
		{
			return dal.GetUpdate(zonePresent);
		}
		public bool DeleteByGroupID(int Zone_PresentID)
		{
			return dal.DeleteByGroupID(Zone_PresentID);
		}
        public M_Zone_Present GetSelect(int Zone_PresentID)
		{
			return dal.GetSelect(Zone_PresentID);
		}
		/// <summary>
		/// The full table comes back in one DataTable, unfiltered.
		/// </summary>
		public DataTable Select_All()
		{
			return dal.Select_All();
		}
		#endregion

        /// <summary>
        /// 根据TypeID查询相关礼包列表
        /// </summary>
        /// <param name="tid">遊戲TypeID</param>
        /// <returns></returns>
        public DataTable GetPresentByTypeid(int tid)
        {
          // The int is appended to the condition, so 3 gives " PresentType=3". All columns are
          // asked for and the ordering is empty.
          return  dal.SelectWhere(" * ", " PresentType=" + tid, "");
        }
    }
}
