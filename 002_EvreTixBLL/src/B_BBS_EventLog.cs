/*
 * Event-log business layer that hands each call to one shared data-access object and returns that
 * object's result unchanged. Nothing is checked, cached or changed here. Inserts give back an int,
 * updates and deletes a bool, and reads give either one model or a DataTable of all rows.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_EventLog
    /// </summary>
    public class B_BBS_EventLog
    {
        /// <summary>
        /// Static and readonly, so the factory runs once, when the type is first used, and every
        /// instance shares this one data-access object; if the factory throws, the type cannot be
        /// initialized.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_EventLog dal = EvreTix.DALFactory.IDal.CreateBBS_EventLog();
        public B_BBS_EventLog()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_EventLog bbsEventlog)
        {

            return dal.GetInsert(bbsEventlog);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_EventLog bbsEventlog)
        {
            return dal.GetUpdate(bbsEventlog);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_EventLogID)
        {

            return dal.DeleteByGroupID(BBS_EventLogID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_EventLog GetSelect(int BBS_EventLogID)
        {
            return dal.GetSelect(BBS_EventLogID);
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
