/*
 * Photo business layer that forwards CRUD, a full read and a free-form SelectWhere to the shared
 * data-access object. SelectWhere lets a caller supply the column list, filter and order as raw
 * strings.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_Photos 相册
    /// </summary>
    public class B_Zone_Photos
    {
        /// <summary>
        /// Static readonly, so all instances share one object built once by the factory.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_Photos dal = EvreTix.DALFactory.IDal.CreateZone_Photos();
        public B_Zone_Photos()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Zone_Photos zonePhotos)
        {

            return dal.GetInsert(zonePhotos);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Zone_Photos zonePhotos)
        {
            return dal.GetUpdate(zonePhotos);
        }
        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteByGroupID(int Zone_PhotosID)
        {

            return dal.DeleteByGroupID(Zone_PhotosID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Zone_Photos GetSelect(int Zone_PhotosID)
        {
            return dal.GetSelect(Zone_PhotosID);
        }
        /// <summary>
        /// 获得数据表所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 获得指定条件,排序所有数据
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // All three strings are passed on unchanged; the caller composes the full select,
            // where and order text.
            return dal.SelectWhere(select, where, order);
        }
        #endregion  BasicMethod

    }
}
