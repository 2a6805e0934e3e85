using System.Data;
using System.Web;

using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Business wrapper for microblog users, posts and tags. Every call goes to one shared
    /// data-layer object.
    /// </summary>
    public class B_WBUser
    {
        static readonly EvreTix.IDAL.ID_WBUser WBUser = EvreTix.DALFactory.IDal.CreateWBUser();
        public B_WBUser()
        { }

        /// <summary>
        /// 根据登陆信息验证用户是否存在
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public DataTable GetUserByUserNameAndPwd(string userName, string pwd)
        {
            // Passes the name and password on as given. A returned table tells whether a matching
            // user exists.
            return B_WBUser.WBUser.GetUserByUserNameAndPwd(userName, pwd);
        }
        /// <summary>
        /// 根据用户ID获取用户的相关信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable GetUserByUserId(int userId)
        {
            return B_WBUser.WBUser.GetUserByUserId(userId);
        }
        /// <summary>
        /// 更新微博
        /// </summary>
        /// <param name="microb"></param>
        /// <returns></returns>
        public bool UpdateMicrob(EvreTix.Model.M_Microb microb)
        {
            return B_WBUser.WBUser.UpdateMicrob(microb);
        }
        /// <summary>
        /// 根据微博的ID获取微博的实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Microb GetMicrobById(int id)
        {
            return B_WBUser.WBUser.GetMicrobById(id);
        }
        /// <summary>
        /// 根据标签Id 来获取标签
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetBiaoQianById(int id)
        {
            return B_WBUser.WBUser.GetBiaoQianById(id);
        }
        /// <summary>
        /// 获取前几条标签
        /// </summary>
        /// <returns></returns>
        public DataTable GetTopBiaoQian(int count)
        {
            // The count sets how many tags come back. The overload with no argument returns all
            // tags.
            return B_WBUser.WBUser.GetTopBiaoQian(count);
        }
        /// <summary>
        /// 获取所有标签
        /// </summary>
        /// <returns></returns>
        public DataTable GetTopBiaoQian()
        {
            return B_WBUser.WBUser.GetTopBiaoQian();
        }
        /// <summary>
        /// 根据标签的名称获取标签的实体
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public EvreTix.Model.M_BiaoQian GetBiaoQianByName(string name)
        {
            // Looks up a tag by its name.
            return B_WBUser.WBUser.GetBiaoQianByName(name);
        }
        /// <summary>
        /// 将标签插入到数据库中
        /// </summary>
        /// <param name="biaoqian"></param>
        /// <returns></returns>
        public int GetInsertBiaoQian(EvreTix.Model.M_BiaoQian biaoqian)
        {
            // Inserts a tag. The meaning of the returned int is set by the data layer.
            return B_WBUser.WBUser.GetInsertBiaoQian(biaoqian);
        }
        /// <summary>
        /// 更新标签的数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateBiaoQian(string name)
        {
            // Takes only the tag name, so the data layer decides which fields of that tag change.
            return B_WBUser.WBUser.UpdateBiaoQian(name);
        }
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool DelBiaoQian(string name)
        {
            // Deletes tags by name, not by id.
            return B_WBUser.WBUser.DelBiaoQian(name);
        }
    }
}
