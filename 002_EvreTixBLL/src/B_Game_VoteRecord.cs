/*
 * Business-layer front for game vote records. It covers add, update and delete by record ID, a
 * full listing, a single lookup, and queries keyed by vote ID (with an optional second ID). All of
 * these go to one static data-access object created by the factory.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_VoteRecord 的摘要说明
    /// </summary>
    public class B_Game_VoteRecord
    {
        /// <summary>
        /// Built once by the factory and shared by every instance.
        /// </summary>
        private static readonly ID_Game_VoteRecord dal = IDal.CreateGameVoteRecord();
        public B_Game_VoteRecord()
        {
        }
        public bool AddGameVoteRecord(M_Game_VoteRecord GameVoteRecord)
        {
            return dal.AddGameVoteRecord(GameVoteRecord);
        }
        public bool UpdateGameVoteRecord(M_Game_VoteRecord GameVoteRecord)
        {
            return dal.UpdateGameVoteRecord(GameVoteRecord);
        }
        public bool DeleteGameVoteRecord(int Rid)
        {
            return dal.DeleteGameVoteRecord(Rid);
        }
        public DataTable GetGameVoteRecordAll()
        {
            return dal.GetGameVoteRecordAll();
        }
        public M_Game_VoteRecord GetGameVoteRecordByRid(int Rid)
        {
            return dal.GetGameVoteRecordByRid(Rid);
        }
        public DataTable GetGameVoteRecordCount(int vid)
        {
            // Returns the data layer's table for this vote ID unchanged; how the counts are
            // grouped is set there.
            return dal.GetGameVoteRecordCount(vid);
        }
        public DataTable GetGameVoteRecord(int vid)
        {
            // Two overloads: this one filters by vote ID alone, and the next also passes the
            // second ID through.
            return dal.GetGameVoteRecord(vid);
        }
        public DataTable GetGameVoteRecord(int vid,int sid)
        {
            return dal.GetGameVoteRecord(vid, sid);
        }
    }
}
