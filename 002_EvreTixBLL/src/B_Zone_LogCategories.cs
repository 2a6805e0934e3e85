/*
 * Forwards log category operations to a shared data-access object. Each method returns the data
 * layer's result unchanged, so IDs and entity fields are not checked at this layer.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_LogCategories 的摘要说明
    /// </summary>
    public class B_Zone_LogCategories
    {
        /// <summary>
        /// One factory-built instance, created when the type initializes and shared by all
        /// instances of this class.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_LogCategories dal = EvreTix.DALFactory.IDal.CreateZone_LogCategories();

        public B_Zone_LogCategories()
        {
        }

        //插入
        public int GetInsert(M_Zone_LogCategories zoneLogcategories)
        {
            // The int returned by the data layer's insert is passed back as is.
            return dal.GetInsert(zoneLogcategories);
        }
        //修改
        public bool GetUpdate(M_Zone_LogCategories zoneLogcategories)
        {
            return dal.GetUpdate(zoneLogcategories);
        }
        /// <summary>
        /// 根据ID删除日志分类
        /// </summary>
        /// <param name="Zone_LogCategoriesID">ID</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Zone_LogCategoriesID)
        {
            // The bool from the delete is returned without change.
            return dal.DeleteByGroupID(Zone_LogCategoriesID);
        }
        /// <summary>
        /// 根据ID查询日志分类
        /// </summary>
        /// <param name="Zone_LogCategoriesID">分类ID</param>
        /// <returns></returns>
        public M_Zone_LogCategories GetSelect(int Zone_LogCategoriesID)
        {
            return dal.GetSelect(Zone_LogCategoriesID);
        }
        /// <summary>
        /// 查询所有日志分类
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
