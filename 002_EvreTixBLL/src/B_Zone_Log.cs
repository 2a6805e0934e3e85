/*
 * Blog-post business layer of five pass-throughs (insert, update, delete by ID, get one, get all),
 * each returning the shared data-access object's result as is.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_Log 博客
    /// </summary>
    public class B_Zone_Log
    {
        /// <summary>
        /// Created once by the factory on first use of the type; every instance reuses it.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_Log dal = EvreTix.DALFactory.IDal.CreateZone_Log();
        public B_Zone_Log()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Zone_Log zoneLog)
        {

            return dal.GetInsert(zoneLog);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Zone_Log zoneLog)
        {
            return dal.GetUpdate(zoneLog);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int Zone_LogID)
        {

            return dal.DeleteByGroupID(Zone_LogID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Zone_Log GetSelect(int Zone_LogID)
        {
            return dal.GetSelect(Zone_LogID);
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
