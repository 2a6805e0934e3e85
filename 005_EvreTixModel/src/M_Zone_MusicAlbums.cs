/*
 * Describes one music album owned by a user ID, with a name, creation time, type code and privacy
 * code. The six-argument constructor fills all fields, and Zone_MusicAlbumsList returns the
 * property names in that same order. The backing fields are grouped ahead of the properties; only
 * the name has an initializer, so AlbumsTime reads as DateTime.MinValue until set.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 音乐专辑
    /// </summary>
    [Serializable]
    public class M_Zone_MusicAlbums
    {
        public M_Zone_MusicAlbums()
        { }
        #region model
        public M_Zone_MusicAlbums(int ID, string AlbumsName, int AlbumsUserID, DateTime AlbumsTime, int AlbumsType, int Privacy)
        {
            _ID = ID;
            _AlbumsName = AlbumsName;
            _AlbumsUserID = AlbumsUserID;
            _AlbumsTime = AlbumsTime;
            _AlbumsType = AlbumsType;
            _Privacy = Privacy;
        }
        /// <summary>
        /// Returns a new array on each call, so changing it does not affect later calls.
        /// </summary>
        public string[] Zone_MusicAlbumsList()
        {
            string[] Zone_MusicAlbumsString = { "ID", "AlbumsName", "AlbumsUserID", "AlbumsTime", "AlbumsType", "Privacy" };
            return Zone_MusicAlbumsString;
        }

        private int _ID;
        private string _AlbumsName = String.Empty;
        private int _AlbumsUserID;
        private DateTime _AlbumsTime;
        private int _AlbumsType;
        /// <summary>
        /// Privacy is a bare int; this class defines and checks no privacy levels.
        /// </summary>
        private int _Privacy;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        /// <summary>
        /// 相册名称
        /// </summary>
        public string AlbumsName
        {
            set { _AlbumsName = value; }
            get { return _AlbumsName; }
        }
        /// <summary>
        /// 所属ID
        /// </summary>
        public int AlbumsUserID
        {
            set { _AlbumsUserID = value; }
            get { return _AlbumsUserID; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime AlbumsTime
        {
            set { _AlbumsTime = value; }
            get { return _AlbumsTime; }
        }
        /// <summary>
        /// 类型 0：社区
        /// </summary>
        public int AlbumsType
        {
            // The setter stores any int; the code 0 in the comment above is the only one named,
            // and nothing rejects other values.
            set { _AlbumsType = value; }
            get { return _AlbumsType; }
        }
        /// <summary>
        /// 隐私
        /// </summary>
        public int Privacy
        {
            set { _Privacy = value; }
            get { return _Privacy; }
        }
        #endregion
    }
}
