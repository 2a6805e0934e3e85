/*
 * Passes vote inserts, updates, deletes and queries to a shared, factory-built data-access object,
 * and ranks votes by how many vote records each has. The ranking first asks the vote-record layer
 * for every VID with its record count. It then fetches those votes from this class's own data
 * layer in one query.
 */
using EvreTix.Common;
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Text;

namespace EvreTix.BLL
{
	public class B_Zone_Vote
	{
		public B_Zone_Vote()
		{}

		public int GetInsert(M_Zone_Vote zoneVote)
		{
			return dal.GetInsert(zoneVote); 
		}

		public bool GetUpdate(M_Zone_Vote zoneVote)
		{
			return dal.GetUpdate(zoneVote);
		}

		public bool DeleteByGroupID(int Zone_VoteID)
		{
			return dal.DeleteByGroupID(Zone_VoteID);
		}

		public M_Zone_Vote GetSelect(int Zone_VoteID)
		{
			return dal.GetSelect(Zone_VoteID);
		}

		public DataTable Select_All()
		{
			return dal.Select_All();
		}

        public DataTable GetAllVotes(int uid)
        {
            return dal.GetAllVotes(uid);
        }
        public DataTable SelectWhere(string select, string where, string order)
        {
            return dal.SelectWhere(select, where, order);
        }
        public DataTable GetMaxVote() 
        {
            B_Zone_VoteRecord bll = new B_Zone_VoteRecord();
            // Grouping by VID lists only votes with at least one record, so votes nobody chose
            // never appear. For example, records for VIDs 3, 3 and 5 give rows (3,2) and (5,1).
            // This query's ordering is not relied on, because the final query sorts again.
            DataTable dt = bll.SelectWhere(" VID,count(VID) as countvid ", " 1=1 group by vid", " countvid desc");
            // If the record query returns null or no rows, the method returns null rather than an
            // empty table.
            if (dt != null && dt.Rows.Count>0) 
            {
                StringBuilder strB = new StringBuilder();
                for (int i = 0; i < dt.Rows.Count;i++)
                {
                    // Each VID is appended to the builder, whose text becomes the contents of the
                    // IN (...) list in the final query.
                    StringHelper.AppendString(strB, dt.Rows[i]["VID"].ToString());
                }
                // The votes come back in the same order, the most-voted first.
                return dal.SelectWhere(" * ", " VID in (" + strB + ")", "(select count(VID) from [dbo].[ZL_Zone_VoteRecord] r where r.VID=ZL_Zone_Vote.VID) desc");
            } return null;
        }

		private static readonly ID_Zone_Vote dal=EvreTix.DALFactory.IDal.CreateZone_Vote();
	} 
}
