/*
 * Forum-permission business layer that passes each call to one shared data-access object and
 * returns its result as is. Besides the basic insert, update, delete and reads, it offers a
 * per-role permission list. It also has a second update path, GetUpdateByID, which takes the same
 * model type as GetUpdate.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_ForumPermissions
    /// </summary>
    public class B_BBS_ForumPermissions
    {
        /// <summary>
        /// Built once by the factory when the type is first used and shared by all instances, since
        /// it is static.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_ForumPermissions dal = EvreTix.DALFactory.IDal.CreateBBS_ForumPermissions();
        public B_BBS_ForumPermissions()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_ForumPermissions bbsForumpermissions)
        {

            return dal.GetInsert(bbsForumpermissions);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_ForumPermissions bbsForumpermissions)
        {
            return dal.GetUpdate(bbsForumpermissions);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int BBS_ForumPermissionsID)
        {
            return dal.DeleteByGroupID(BBS_ForumPermissionsID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_ForumPermissions GetSelect(int BBS_ForumPermissionsID)
        {
            return dal.GetSelect(BBS_ForumPermissionsID);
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
        /// <summary>
        /// 根据RoleID获取权限列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetForumPermissionsByRoleID(int RoleID)
        {
            // The role ID goes through unchanged; which rows match, and what an unknown role
            // returns, is decided in the data-access method.
            return dal.GetForumPermissionsByRoleID(RoleID);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="bbsforumpermissions"></param>
        /// <returns></returns>
        public bool GetUpdateByID(EvreTix.Model.M_BBS_ForumPermissions bbsforumpermissions)
        {
            // Goes to a different data-access method than GetUpdate does, so which key and columns
            // each one writes is set there, not here.
            return dal.GetUpdateByID(bbsforumpermissions);
        }
    }
}
