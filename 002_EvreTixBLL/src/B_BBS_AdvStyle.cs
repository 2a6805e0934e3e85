/*
 * Business-layer front for BBS_AdvStyle records that passes insert, update, delete, single-record
 * and full-table reads to a data-access object. Results come back unchanged from that object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_AdvStyle 的摘要说明
    /// </summary>
    public class B_BBS_AdvStyle
    {
        /// <summary>
        /// The factory creates this object once, when the class is first used, and every instance
        /// shares it. The constructor therefore does nothing, and instances hold no state of their
        /// own.
        /// </summary>
        private static readonly ID_BBS_AdvStyle dal = IDal.CreateBBS_AdvStyle();
        public B_BBS_AdvStyle()
        {
        }
        public int GetInsert(M_BBS_AdvStyle bbsAdvstyle)
        {
            return dal.GetInsert(bbsAdvstyle);
        }
        public bool GetUpdate(M_BBS_AdvStyle bbsAdvstyle)
        {
            return dal.GetUpdate(bbsAdvstyle);
        }
        /// <summary>
        /// The record ID is passed to the data layer's DeleteByGroupID as given.
        /// </summary>
        public bool DeleteByGroupID(int BBS_AdvStyleID)
        {
            return dal.DeleteByGroupID(BBS_AdvStyleID);
        }
        public M_BBS_AdvStyle GetSelect(int BBS_AdvStyleID)
        {
            return dal.GetSelect(BBS_AdvStyleID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
