/*
 * Business-layer front for BBs_PanblockTypeManage records. Its insert reports success as a bool
 * rather than returning a new ID. Besides the forwarded CRUD calls, it builds one filtered query
 * through the data layer's general SelectWhere.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBs_PanblockTypeManage 的摘要说明
    /// </summary>
    public class B_BBs_PanblockTypeManage
    {
        /// <summary>
        /// Static and created once by the factory; shared by every instance.
        /// </summary>
        private static readonly ID_BBs_PanblockTypeManage dal = IDal.CreateBBs_PanblockTypeManage();
        public B_BBs_PanblockTypeManage()
        {
        }
        /// <summary>
        /// Unlike most insert wrappers in this layer, this returns the data layer's success flag,
        /// not a new record ID.
        /// </summary>
        public bool GetInsert(M_BBs_PanblockTypeManage bbsPanblocktypemanage)
        {
            return dal.GetInsert(bbsPanblocktypemanage);
        }
        public bool GetUpdate(M_BBs_PanblockTypeManage bbsPanblocktypemanage)
        {
            return dal.GetUpdate(bbsPanblocktypemanage);
        }
        public M_BBs_PanblockTypeManage GetSelect(int BBs_PanblockTypeManageID)
        {
            return dal.GetSelect(BBs_PanblockTypeManageID);
        }
        public bool DeleteByGroupID(int Bid)
        {
            return dal.DeleteByGroupID(Bid);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable GetBBSbyGID(int id)
        {
            // Asks SelectWhere for every column, filtered on GID, with an empty order clause. For
            // example, id 7 gives the condition " GID=7".
            return dal.SelectWhere(" * ", " GID=" + id, "");
        }
    }
}
