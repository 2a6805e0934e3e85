using System.Data;
using EvreTix.DALFactory;
using EvreTix.SQLDAL;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public class B_PageSkins
    {
        /// <summary>
        /// The data-access object is static and readonly, shared by every B_PageSkins instance and
        /// created once by the factory.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_PageSkins dal = EvreTix.DALFactory.IDal.CreatePageSkins();
        public B_PageSkins()
		{}
        
        /// <summary>
        /// 新增字段
        /// </summary>
        /// <param name="columns">要添加的列及值</param>
        /// <returns></returns>
        public int GetInsert(M_PageSkins pageSkins)
        {
           return dal.GetInsert(pageSkins);
        }
        /// <summary>
        /// 修改字段
        /// </summary>
        /// <param name="columns">要修改的列及值</param>
        /// <param name="values">条件</param>
        /// <returns></returns>
        public bool GetUpdate(M_PageSkins pageSkins)
        {
           return dal.GetUpdate(pageSkins);
        }
        /// <summary>
        /// 删除字段
        /// </summary>
        /// <param name="strIds">条件</param>
        /// <returns></returns>
        
        public bool DeleteByGroupID(int PageSkinsID)
        {
           return dal.DeleteByGroupID(PageSkinsID);
        }
        /// <summary>
        /// 查询字段(单个对象)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <returns></returns>
        public M_PageSkins GetSelect(int PageSkinsID)
        {
            return dal.GetSelect(PageSkinsID);
        }
        /// <summary>
        /// 无条件查询所有字段
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 更新所有
        /// </summary>
        /// <returns></returns>
        public bool GetUpdateDefault()
        {
            // Takes no ID or model, so which rows it changes is decided entirely inside the data
            // layer.
            return dal.GetUpdateDefault();
        }
        /// <summary>
        /// 查询默认值
        /// </summary>
        /// <returns></returns>
        public DataTable SelectDefaultSkins()
        {
            // Returns a table rather than a single M_PageSkins, so callers must handle zero rows
            // as well as several.
            return dal.SelectDefaultSkins();
        }
    }
}
