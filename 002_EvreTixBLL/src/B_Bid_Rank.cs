/*
 * Forwards rank records' create, update, delete and lookup calls unchanged to one shared
 * data-access object from the factory, so each result comes from that object.
 */
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
    public class B_Bid_Rank
    {
        /// <summary>
        /// Static and not readonly: created once on first use, shared by every instance, and
        /// replaceable by any caller.
        /// </summary>
        public static ID_Bid_Rank dal = IDal.CreateBidRank();
        //插入资质等级
        public int GetInsert(M_Bid_Rank bidRank) {
            return dal.GetInsert(bidRank);
        }

        //修改资质等级
        public bool GetUpdate(M_Bid_Rank bid_rank) {
            return dal.GetUpdate(bid_rank);
        }

        //删除资质等级
        public bool GetDelete(int id)
        {
            return dal.GetDelete(id);
        }

        //根据资质ID查询资质等级
        public M_Bid_Rank GetBidRankById(int id)
        {
            return dal.GetBidRankById(id);
        }

        //查询所有资质等级
        public List<M_Bid_Rank> GetBidRanks()
        {
            return dal.GetBidRanks();
        }

        //根据资质等级查询等级
        public M_Bid_Rank GetBidRankByQualify(int quality) {
            return dal.GetBidRankByQualify(quality);
        }

        /// <summary>
        /// Overload taking only a remark string, unlike the model-based update above; what it
        /// changes is decided entirely by the data-access object.
        /// </summary>
        public bool GetUpdate(string remark) {
            return dal.GetUpdate(remark);
        }
    }
}
