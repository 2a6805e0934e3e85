/*
 * Business-layer front for BBS_PostInTags records. Create, update, delete, single lookup and full
 * listing are each a one-line call on a shared, factory-created data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_PostInTags 的摘要说明
    /// </summary>
    public class B_BBS_PostInTags
    {
        /// <summary>
        /// Static, so the factory runs once per type initialisation and all instances share the
        /// result.
        /// </summary>
        private static readonly ID_BBS_PostInTags dal = IDal.CreateBBS_PostInTags();
        public B_BBS_PostInTags()
        {
        }
        public int GetInsert(M_BBS_PostInTags bbsPostintags)
        {
            return dal.GetInsert(bbsPostintags);
        }
        public bool GetUpdate(M_BBS_PostInTags bbsPostintags)
        {
            return dal.GetUpdate(bbsPostintags);
        }
        public bool DeleteByGroupID(int BBS_PostInTagsID)
        {
            return dal.DeleteByGroupID(BBS_PostInTagsID);
        }
        public M_BBS_PostInTags GetSelect(int BBS_PostInTagsID)
        {
            return dal.GetSelect(BBS_PostInTagsID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
