/*
 * Business-layer front for BBS_Subscriptions records. Each of its five operations forwards its
 * argument to one static, factory-created data-access object and returns that object's result
 * unchanged.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Subscriptions 的摘要说明
    /// </summary>
    public class B_BBS_Subscriptions
    {
        /// <summary>
        /// Created once per type initialisation and shared by every instance, so the empty
        /// constructor needs no setup.
        /// </summary>
        private static readonly ID_BBS_Subscriptions dal = IDal.CreateBBS_Subscriptions();
        public B_BBS_Subscriptions()
        {
        }
        public int GetInsert(M_BBS_Subscriptions bbsSubscriptions)
        {
            return dal.GetInsert(bbsSubscriptions);
        }
        public bool GetUpdate(M_BBS_Subscriptions bbsSubscriptions)
        {
            return dal.GetUpdate(bbsSubscriptions);
        }
        public bool DeleteByGroupID(int BBS_SubscriptionsID)
        {
            return dal.DeleteByGroupID(BBS_SubscriptionsID);
        }
        public M_BBS_Subscriptions GetSelect(int BBS_SubscriptionsID)
        {
            return dal.GetSelect(BBS_SubscriptionsID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
