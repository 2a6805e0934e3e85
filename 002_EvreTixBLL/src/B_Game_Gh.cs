/*
 * Forwards game guild operations to a shared data-access object: adding, deleting and updating
 * guilds, changing a guild's class, the check step, and lookups by guild ID, founder user ID or
 * keyword. Every method returns the data layer's result unchanged and adds no checks. Most lookups
 * return a DataTable, while GetGameGhById and GetGameGhByUserId return one entity, so callers pick
 * the method by the result shape they need.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
using EvreTix.DALFactory;


namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Gh 的摘要说明
    /// </summary>
    public class B_Game_Gh
    {
        /// <summary>
        /// Made once by the factory and shared by all instances. The constructor does nothing else.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_Gh dal = EvreTix.DALFactory.IDal.CreateGameGh();
        public B_Game_Gh()
        {
        }
        /// <summary>
        /// 添加游戏公会信息
        /// </summary>
        public bool AddGameGh(M_Game_Gh gh)
        {
            return dal.AddGameGh(gh);
        }
        /// <summary>
        /// 得到最大编号
        /// </summary>
        /// <returns></returns>
        public int GetMaxGID()
        {
            // Returns the data layer's maximum guild number as is. Nothing here reserves or
            // increments it.
            return dal.GetMaxGID();
        }
        //删除
        public bool delGameGh(int id)
        {
            return dal.delGameGh(id);
        }
        //修改
        public bool UpdateGameGh(M_Game_Gh gh)
        {
            return dal.UpdateGameGh(gh);
        }
        //修改分类
        public bool UpdateGameGhClass(string str, int id)
        {
            // Sends the class text and guild ID together in one call. The str argument is not
            // checked here, so empty or null text reaches the data layer unchanged.
            return dal.UpdateGameGhClass(str, id);
        }
        //审核
        public bool UpdateGameGhCheck(int id)
        {
            // Only the guild ID is passed, so no check value comes from the caller.
            return dal.UpdateGameGhCheck(id);
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public DataTable GetGameGhAll()
        {
            return dal.GetGameGhAll();
        }

        /// <summary>
        /// 根据ID查询记录
        /// </summary>
        /// <param name="id">公会ID</param>
        /// <returns>返回公会实体</returns>
        public M_Game_Gh GetGameGhById(int id)
        {
            return dal.GetGameGhById(id);
        }
        /// <summary>
        /// 查询是否申请过
        /// </summary>
        public DataTable GetGameByID(int id)
        {
            return dal.GetGameByID(id);
        }
        /// <summary>
        /// 根据创始人ID值得到一条记录
        /// </summary>
        /// <param name="uid">创始人ID</param>
        /// <returns></returns>
        public DataTable GetGameGhUID(int uid)
        {
            return dal.GetGameGhUID(uid);
        }
        /// <summary>
        /// 公会表取得数个用户对应的公会数据
        /// </summary>
        public M_Game_Gh GetGameGhByUserId(int userid)
        {
            return dal.GetGameGhByUserId(userid);
        }
        /// <summary>
        /// 根据创始人ID得到一条记录
        /// </summary>
        /// <param name="uid">创始人ID</param>
        /// <returns>返回DataTable</returns>
        public DataTable GetGameGhGCreateUserId(int uid)
        {
            return dal.GetGameGhGCreateUserId(uid);
        }
        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>返回结果</returns>
        public DataTable GetGameGhByKeys(string key, int gid)
        {
            // Both the keyword and gid go to the data layer unchanged, with no trimming of key
            // here.
            return dal.GetGameGhByKeys(key, gid);
        }
        /// <summary>
        /// 根据建会ID值得到一条记录
        /// </summary>
        /// <param name="uid">建会ID</param>
        /// <returns></returns>
        public DataTable GetGameGhByID(int uid)
        {
            return dal.GetGameGhByID(uid);
        }
    }
}
