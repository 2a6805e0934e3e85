/*
 * Forwards M_Bidding operations to a data-access object from the factory, held in a static field.
 * It lists bids by user ID or by bidding-platform ID, counts bids for a document ID, and inserts a
 * bid. It also lists a user's bids on one document and sets GetBidFlag for a BiddingPlatformID.
 * Arguments and results are never checked or reshaped here.
 */
using EvreTix.Common;
using EvreTix.SQLDAL;
using EvreTix.Model;
using EvreTix.DALFactory;
using System.Collections.Generic;
using EvreTix.IDAL.Content;
using EvreTix.Model.Content;

namespace EvreTix.BLL.Content
{
    public class B_Bidding
    {
        /// <summary>
        /// Built once on first use of the class and shared by every instance.
        /// </summary>
        private static readonly ID_Bidding dal = DALFactory.IDal.CreateBidding();

        //绑定方法
        public List<M_Bidding> GetContentList(int UserID)
        {
            return dal.GetContentList(UserID);
        }
        //绑定方法
        public List<M_Bidding> GetContentListBid(int BiddingPlatformID)
        {
            return dal.GetContentListBid(BiddingPlatformID);
        }

        /// <summary>
        /// 查询出表中投标信息的总数判断此文档是否有投标
        /// </summary>
        /// <param name="FK_GeneralID"></param>
        /// <returns></returns>
        public int GetBiddingAll(int FK_GeneralID)
        {
            return dal.GetBiddingAll(FK_GeneralID);
        }

        //投标方法
        public int GetInsertBidding(M_Bidding mb)
        {
            return dal.GetInsertBidding(mb);
        }

       //查询方法
        public List<M_Bidding> GetBidFlagg(int FK_UserID, int FK_GeneralID)
        {
            return dal.GetBidFlagg(FK_UserID, FK_GeneralID);
        }
       //添加选择中标
        public int UpdateGetBidFlag(int BiddingPlatformID, int GetBidFlag)
        {
            // The flag value is written exactly as given; no range is enforced here.
            return dal.UpdateGetBidFlag(BiddingPlatformID, GetBidFlag);
        }

    }
}
