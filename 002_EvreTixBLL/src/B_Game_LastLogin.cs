/*
 * Last-login business layer. Basic CRUD and full reads are forwarded to the shared data-access
 * object. The two lookups and UpdateTime also go to that object. The lookups build a where string
 * from integers and pass it to SelectWhere with a column list and an order clause.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_LastLogin 用户最后登录
    /// </summary>
    public class B_Game_LastLogin
    {
        /// <summary>
        /// Factory-created once on first use of the type and shared by every instance.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_LastLogin dal = EvreTix.DALFactory.IDal.CreateGame_LastLogin();
        public B_Game_LastLogin()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="gameLastlogin"></param>
        public int GetInsert(EvreTix.Model.M_Game_LastLogin gameLastlogin)
        {

            return dal.GetInsert(gameLastlogin);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="gameLastlogin"></param>
        /// <returns></returns>
        public bool GetUpdate(EvreTix.Model.M_Game_LastLogin gameLastlogin)
        {
            return dal.GetUpdate(gameLastlogin);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Game_LastLoginID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Game_LastLoginID)
        {
            return dal.DeleteByGroupID(Game_LastLoginID);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="Game_LastLoginID"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Game_LastLogin GetSelect(int Game_LastLoginID)
        {
            return dal.GetSelect(Game_LastLoginID);
        }
        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        /// <summary>
        /// 根据Gid查找游戏最后登录
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetLastLogin(int gid)
        {           
           // For gid 7 the filter is " GID=7", ordered by LoginTime ascending, so the oldest login
           // comes first and the newest last.
           return dal.SelectWhere(" * "," GID="+gid," LoginTime asc");                     
        }

        public bool UpdateTime(EvreTix.Model.M_Game_LastLogin gamelastlogin)
        {
            // Returns the data-access method's bool unchanged; which field it writes is decided
            // there.
            return dal.UpdateTime(gamelastlogin);
        }

        /// <summary>
        /// 根据Gid查找游戏最后登录
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable GetLastLoginByUserID(int gid, int uid)
        {
            // For gid 3 and uid 12 the filter is " Gid=3 and UserID=12", with an empty order
            // string, so no ordering is set here.
            return dal.SelectWhere(" * ", " Gid=" + gid + " and UserID=" + uid, "");
        }
        #endregion  BasicMethod
    }
}
