/*
 * Thread-rating business layer in which every method is a one-line pass-through to the shared
 * data-access object. The inserted int, the update or delete bool, the single model and the
 * all-rows DataTable all come straight from that object.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_ThreadRating
    /// </summary>
    public class B_BBS_ThreadRating
    {
        /// <summary>
        /// Static readonly: the factory runs once, on first use of the type, and all instances
        /// reuse its object.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_ThreadRating dal = EvreTix.DALFactory.IDal.CreateBBS_ThreadRating();
        public B_BBS_ThreadRating()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_ThreadRating bbsThreadrating)
        {

            return dal.GetInsert(bbsThreadrating);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_ThreadRating bbsThreadrating)
        {
            return dal.GetUpdate(bbsThreadrating);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_ThreadRatingID)
        {

            return dal.DeleteByGroupID(BBS_ThreadRatingID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_ThreadRating GetSelect(int BBS_ThreadRatingID)
        {
            return dal.GetSelect(BBS_ThreadRatingID);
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
