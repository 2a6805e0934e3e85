/*
 * Business-layer wrapper for bidding-price records. Each call goes unchanged to a data-access
 * object chosen by the factory, and its result is returned as is.
 */
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model.Content;
using EvreTix.IDAL.Content;
using EvreTix.DALFactory;

namespace EvreTix.BLL.Content
{
    public class B_GetBiddingPrice
    {
        /// <summary>
        /// Created once by IDal.CreateBiddingPrice and shared by every instance, so the class holds
        /// no per-instance state.
        /// </summary>
        private static readonly ID_GetBiddingPrice dal = EvreTix.DALFactory.IDal.CreateBiddingPrice();
        public B_GetBiddingPrice() { }

        #region I_DAL
        public int GetInsertBiddingPrice(M_GetBiddingPrice mg)
        {
            return dal.GetInsertBiddingPrice(mg);
        }
        public M_GetBiddingPrice PennyManagement(int FK_GeneralID, int FK_UserID, int FK_BiddingPlatformID)
        {
            return dal.PennyManagement(FK_GeneralID, FK_UserID, FK_BiddingPlatformID);
        }
        public M_GetBiddingPrice GetMoneySend(int FK_GeneralID,int FK_BiddingPlatformID,string FK_UserListID)
        {
            return dal.GetMoneySend(FK_GeneralID, FK_BiddingPlatformID, FK_UserListID);
        }
        public M_GetBiddingPrice GetMoneyBtn(int FK_GeneralID, int FK_BiddingPlatformID, string FK_UserListID)
        {
            return dal.GetMoneyBtn(FK_GeneralID, FK_BiddingPlatformID, FK_UserListID);
        }
        public int GetMoneyFlagUpdate(int FK_UserListID, int BiddingPlatformID, int GID)
        {
            return dal.GetMoneyFlagUpdate(FK_UserListID, BiddingPlatformID, GID);
        }
        /// <summary>
        /// BiddingPrice is a float and is passed through without rounding or checks here.
        /// </summary>
        public int GetBiddingPriceUpdate(int FK_UserListID, int BiddingPlatformID, int GID, float BiddingPrice)
        {
            return dal.GetBiddingPriceUpdate(FK_UserListID, BiddingPlatformID, GID, BiddingPrice);
        }
        #endregion

    }
}
