/*
 * Business-layer front for BBS_PrivateMessages records. Insert, update, delete, single-record
 * lookup and full listing each go unchanged to one data-access object that the factory creates and
 * all instances share.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_PrivateMessages 的摘要说明
    /// </summary>
    public class B_BBS_PrivateMessages
    {
        /// <summary>
        /// Created once by the factory when the class is first used; because it is readonly and
        /// static, it is never replaced afterwards.
        /// </summary>
        private static readonly ID_BBS_PrivateMessages dal = IDal.CreateBBS_PrivateMessages();
        public B_BBS_PrivateMessages()
        {
        }
        public int GetInsert(M_BBS_PrivateMessages bbsPrivatemessages)
        {
            return dal.GetInsert(bbsPrivatemessages);
        }
        public bool GetUpdate(M_BBS_PrivateMessages bbsPrivatemessages)
        {
            return dal.GetUpdate(bbsPrivatemessages);
        }
        public bool DeleteByGroupID(int BBS_PrivateMessagesID)
        {
            return dal.DeleteByGroupID(BBS_PrivateMessagesID);
        }
        public M_BBS_PrivateMessages GetSelect(int BBS_PrivateMessagesID)
        {
            return dal.GetSelect(BBS_PrivateMessagesID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
