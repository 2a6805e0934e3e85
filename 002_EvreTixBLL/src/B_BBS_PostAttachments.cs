/*
 * Post-attachment business layer with no logic of its own. Insert, update, delete-by-ID, single
 * read and full-table read each make one call on the shared data-access object. The bool, int,
 * model or DataTable that call returns comes back to the caller untouched.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_PostAttachments
    /// </summary>
    public class B_BBS_PostAttachments
    {
        /// <summary>
        /// Static readonly, so the factory call happens once per application domain and its object
        /// serves all B_BBS_PostAttachments instances.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_PostAttachments dal = EvreTix.DALFactory.IDal.CreateBBS_PostAttachments();
        public B_BBS_PostAttachments()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_PostAttachments bbsPostattachments)
        {

            return dal.GetInsert(bbsPostattachments);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_PostAttachments bbsPostattachments)
        {
            return dal.GetUpdate(bbsPostattachments);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_PostAttachmentsID)
        {

            return dal.DeleteByGroupID(BBS_PostAttachmentsID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_PostAttachments GetSelect(int BBS_PostAttachmentsID)
        {
            return dal.GetSelect(BBS_PostAttachmentsID);
        }
        /// <summary>
        /// 获得数据表所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion  BasicMethod
    }
}
