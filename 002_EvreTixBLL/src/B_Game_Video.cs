/*
 * Game-video business layer. Insert, update, delete and single or full reads pass through to the
 * shared data-access object, and so does a per-game video list. Every result comes back unchanged.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// 游戏视频
    /// </summary>
    public class B_Game_Video
    {
        /// <summary>
        /// Static readonly, so the factory runs once per type and all instances share the object it
        /// returns.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_Video dal = EvreTix.DALFactory.IDal.CreateGame_Video();
        public B_Game_Video()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Game_Video gameVideo)
        {

            return dal.GetInsert(gameVideo);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Game_Video gameVideo)
        {
            return dal.GetUpdate(gameVideo);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int Game_VideoID)
        {
            return dal.DeleteByGroupID(Game_VideoID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Game_Video GetSelect(int Game_VideoID)
        {
            return dal.GetSelect(Game_VideoID);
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
        /// 根据GID查询视频
        /// </summary>
        /// <param name="GID">GID</param>
        /// <returns>DataTable</returns>
        public DataTable GetVideoByGid(int GID)
        {
            // The game ID is passed unchanged; the filter and ordering are left to the data-access
            // method.
            return dal.GetVideoByGid(GID);
        }
        #endregion  BasicMethod
    }
}
