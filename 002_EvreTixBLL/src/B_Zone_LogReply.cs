/*
 * Blog-reply business layer whose methods each make one call on the shared data-access object. The
 * int, bool, model or DataTable that call yields is returned directly, without checks.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_LogReply 博客回复
    /// </summary>
    public class B_Zone_LogReply
    {
        /// <summary>
        /// Static readonly: one factory-built object, created on first use and shared by all
        /// instances.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_LogReply dal = EvreTix.DALFactory.IDal.CreateZone_LogReply();
        public B_Zone_LogReply()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Zone_LogReply zoneLogreply)
        {

            return dal.GetInsert(zoneLogreply);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Zone_LogReply zoneLogreply)
        {
            return dal.GetUpdate(zoneLogreply);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int Zone_LogReplyID)
        {

            return dal.DeleteByGroupID(Zone_LogReplyID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Zone_LogReply GetSelect(int Zone_LogReplyID)
        {
            return dal.GetSelect(Zone_LogReplyID);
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
