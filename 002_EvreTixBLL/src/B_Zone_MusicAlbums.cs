/*
 * Music-album business layer made up of pass-throughs for insert, update, delete by ID, single
 * read and full read. Each one returns whatever the shared data-access object gives back.
 */
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Zone_MusicAlbums 音乐专辑
    /// </summary>
    public class B_Zone_MusicAlbums
    {
        /// <summary>
        /// The factory runs once, when the type is first touched, and its object is shared by every
        /// instance.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Zone_MusicAlbums dal = EvreTix.DALFactory.IDal.CreateZone_MusicAlbums();
        public B_Zone_MusicAlbums()
        { }
        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Zone_MusicAlbums zoneMusicalbums)
        {

            return dal.GetInsert(zoneMusicalbums);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Zone_MusicAlbums zoneMusicalbums)
        {
            return dal.GetUpdate(zoneMusicalbums);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool DeleteByGroupID(int Zone_MusicAlbumsID)
        {

            return dal.DeleteByGroupID(Zone_MusicAlbumsID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Zone_MusicAlbums GetSelect(int Zone_MusicAlbumsID)
        {
            return dal.GetSelect(Zone_MusicAlbumsID);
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
    }
}
