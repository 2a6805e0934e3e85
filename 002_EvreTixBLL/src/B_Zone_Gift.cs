/*
 * Passes gift-record inserts, updates, deletes and queries to a shared, factory-built data-access
 * object, and adds two lookups by user.
 */
using EvreTix.Common;
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
	public class B_Zone_Gift
	{
		public B_Zone_Gift()
		{}

		public int GetInsert(M_Zone_Gift zoneGift)
		{
			return dal.GetInsert(zoneGift); 
		}

		public bool GetUpdate(M_Zone_Gift zoneGift)
		{
			return dal.GetUpdate(zoneGift);
		}

		public bool DeleteByGroupID(int Zone_GiftID)
		{
			return dal.DeleteByGroupID(Zone_GiftID);
		}

		public M_Zone_Gift GetSelect(int Zone_GiftID)
		{
			return dal.GetSelect(Zone_GiftID);
		}

		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        public DataTable GetGiftByGiftUID(int uid)
        {
            // Both lookups select every column for one user ID and sort by GiftTime, newest first.
            // This one matches GiftUserID and the next one matches AcceptedUserID, so uid 4 here
            // gives " GiftUserID=4".
            return dal.SelectWhere(" * ", " GiftUserID=" + uid, " GiftTime desc");
        }

        public DataTable GetGiftByAcceptedUID(int uid)
        {
            return dal.SelectWhere(" * ", " AcceptedUserID=" + uid, " GiftTime desc");
        }

		private static readonly ID_Zone_Gift dal=EvreTix.DALFactory.IDal.CreateZone_Gift();
	} 
}
