/*
 * Game-link business layer that forwards basic CRUD and full reads to the shared data-access
 * object. One filtered lookup builds its where text from a game ID and a link type.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// Game_Link
    ///游戏链接
    /// </summary>
    public class B_Game_Link
    {
        /// <summary>
        /// Static readonly, so one factory-built object serves all instances from first use onward.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_Link dal = EvreTix.DALFactory.IDal.CreateGame_Link();
        public B_Game_Link()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Game_Link gameLink)
        {

            return dal.GetInsert(gameLink);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Game_Link gameLink)
        {
            return dal.GetUpdate(gameLink);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int Game_LinkID)
        {

            return dal.DeleteByGroupID(Game_LinkID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Game_Link GetSelect(int Game_LinkID)
        {
            return dal.GetSelect(Game_LinkID);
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
        /// 根据游戏ID查询链接
        /// </summary>
        /// <param name="gid">游戏ID</param>
        /// <returns>DataTable</returns>
        public DataTable GetLinkByGid(int gid,int type)
        {
            // Both values are ints, so the text is numeric only: gid 5 and type 2 give " Gid=5 and
            // LinkType=2", and the empty order string leaves the row order unset.
            return dal.SelectWhere(" * ", " Gid=" + gid + " and LinkType="+type, "");
        }
        #endregion  BasicMethod
    }
}
