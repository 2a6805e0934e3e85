/*
 * Records one favourite entry, an int ID, an owner user name string and an int post ID. The values
 * can come from the full constructor or the setters, and BBS_FavoritePostsList names them in that
 * same order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_FavoritePosts:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_FavoritePosts
    {
        public M_BBS_FavoritePosts()
        { }
        #region Model
        private int m_FavoriteID;
        private string m_OwnerUserName = string.Empty;
        private int m_PostID;
        public M_BBS_FavoritePosts(int FavoriteID, string OwnerUserName, int PostID)
        {
            this.m_FavoriteID = FavoriteID;
            this.m_OwnerUserName = OwnerUserName;
            this.m_PostID = PostID;
        }
        /// <summary>
        /// A new array is built on each call, so a caller that edits the returned entries does not
        /// change what later calls return.
        /// </summary>
        public string[] BBS_FavoritePostsList()
        {
            string[] col = { "FavoriteID", "OwnerUserName", "PostID" };
            return col;
        }
        public int FavoriteID
        {
            set { m_FavoriteID = value; }
            get { return m_FavoriteID; }
        }
        public string OwnerUserName
        {
            set { m_OwnerUserName = value; }
            get { return m_OwnerUserName; }
        }
        public int PostID
        {
            set { m_PostID = value; }
            get { return m_PostID; }
        }
        #endregion Model
    }
}
