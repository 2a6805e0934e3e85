/*
 * Business-layer front for BBS_Users records. It offers the basic insert, update, delete and
 * lookup calls, plus several user listings: by search keys, by post count, by activity time, by
 * registration time, by account status, and one lookup by user name. Every method forwards its
 * arguments in the same order to one factory-created data-access object shared by all instances,
 * and returns its result unchanged.
 */
using System;
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_BBS_Users 的摘要说明
    /// </summary>
    public class B_BBS_Users
    {
        /// <summary>
        /// Static and built once by the factory; all user queries below go through this single
        /// object.
        /// </summary>
        private static readonly ID_BBS_Users dal = IDal.CreateBBS_Users();
        public B_BBS_Users()
        {
        }
        public int GetInsert(M_BBS_Users bbsUsers)
        {
            return dal.GetInsert(bbsUsers);
        }
        public bool GetUpdate(M_BBS_Users bbsUsers)
        {
            return dal.GetUpdate(bbsUsers);
        }
        /// <summary>
        /// A separate data-layer update from GetUpdate. Which columns each one writes is decided in
        /// the data layer, not here.
        /// </summary>
        public bool GetUpdates(M_BBS_Users bbsusers)
        {
            return dal.GetUpdates(bbsusers);
        }
        public bool DeleteByGroupID(int BBS_UsersID)
        {
            return dal.DeleteByGroupID(BBS_UsersID);
        }
        public M_BBS_Users GetSelect(int BBS_UsersID)
        {
            return dal.GetSelect(BBS_UsersID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable GetUserByKey(string key, int roleId, int state, int timeId, DateTime time, int tId, DateTime tim, int sort, int i, int dropId)
        {
            // All ten filters and sort settings are passed through positionally with no checks.
            // Keeping the argument order matters, because several neighbouring parameters share
            // the int or DateTime type and a swap would still compile.
            return dal.GetUserByKey(key, roleId, state, timeId, time, tId, tim, sort,i,dropId);
        }
        public DataTable GetUserByPosts()
        {
            return dal.GetUserByPosts();
        }
        /// <summary>
        /// 0为根据用户登陆最近时间降序排序，1为升序
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserByUserActivityTime()
        {
            // Takes no arguments, so no sort direction can be chosen here; the ordering is
            // whatever the data layer applies.
            return dal.GetUserByUserActivityTime();
        }
        /// <summary>
        /// 根据用户注册时间排序
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserByUserRegisterTime()
        {
            return dal.GetUserByUserRegisterTime();
        }
        /// <summary>
        /// 0为根据用户状态降序排序 1正常 -1锁定 -2未验证
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserByUserAccountStatus()
        {
            return dal.GetUserByUserAccountStatus();
        }
        /// <summary>
        /// 1按drpRoleId绑定的角色查询 2按drpAccountStatus绑定的账户状态查询
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dropId"></param>
        /// <returns></returns>
        public DataTable GetUserByKeys(string key, int dropId)
        {
            // The key is passed together with the selector value; how each dropId value is read is
            // up to the data layer.
            return dal.GetUserByKeys(key, dropId);
        }
        public M_BBS_Users GetBBsUserByName(string username)
        {
            // The name goes unchanged to the data layer, which returns the matching user model.
            return dal.GetBBsUserByName(username);
        }
    }
}
