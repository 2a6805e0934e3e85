/*
 * Role (admin-group) business layer that forwards insert, update, delete, single and full reads,
 * and a name lookup to one shared data-access object. Nothing here validates input or changes
 * results, so any rule, such as unique names, holds only if callers run IsExit before inserting.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Roles
    /// </summary>
    public class B_BBS_Roles
    {
        /// <summary>
        /// Created once by the factory on first use of the type and shared by every instance.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_BBS_Roles dal = EvreTix.DALFactory.IDal.CreateBBS_Roles();
        public B_BBS_Roles()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加管理组
        /// </summary>
        public int GetInsert(EvreTix.Model.M_BBS_Roles bbsRoles)
        {

            return dal.GetInsert(bbsRoles);
        }
        /// <summary>
        /// 更新管理组
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_BBS_Roles bbsRoles)
        {
            return dal.GetUpdate(bbsRoles);
        }
        /// <summary>
        /// 删除管理组
        /// </summary>
        public bool DeleteByGroupID(int BBS_RolesID)
        {

            return dal.DeleteByGroupID(BBS_RolesID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_BBS_Roles GetSelect(int BBS_RolesID)
        {
            return dal.GetSelect(BBS_RolesID);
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
        /// 是否已存在同名
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public DataTable IsExit(string Name)
        {
            // Returns a DataTable rather than a bool, so a caller decides whether the name is
            // taken from the rows it gets back.
            return dal.IsExit(Name);
        }
        #endregion  BasicMethod
    }
}
