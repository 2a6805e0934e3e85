/*
 * Describes one photo album: ID, name, integer type, creation time, owning user, a privacy value,
 * and the photo ID used as its cover. It has an empty constructor and a seven-argument constructor
 * that fills every field. Zone_PhotosAlbumsList returns the seven property names in that same
 * order. [Serializable] lets binary serialization copy the private fields.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 相册 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Zone_PhotosAlbums
    {
        public M_Zone_PhotosAlbums()
        { }

        /// <summary>
        /// Arguments are stored without checks, so a CoverPID of 0 or one that does not belong to
        /// this album is kept as given.
        /// </summary>
        public M_Zone_PhotosAlbums(
               int ID,
            string AlbumsName,
               int AlbumsType,
               DateTime AlbumsTime,
               int UserID,
               int Privacy,
               int CoverPID
            )
        {
                this.m_ID=ID;
                this.m_AlbumsName=AlbumsName;
                this.m_AlbumsType=AlbumsType;
                this.m_AlbumsTime=AlbumsTime;
                this.m_UserID=UserID;
                this.m_Privacy=Privacy;
                this.m_CoverPID=CoverPID;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] Zone_PhotosAlbumsList()
        {
            string[] aryList = { "ID", "AlbumsName", "AlbumsType", "AlbumsTime", "UserID", "Privacy", "CoverPID" };
            return aryList;
        }
        #region 类属性定义
        private int m_ID;          
        public int ID
        {
            set{ m_ID = value; }
            get{ return m_ID; }
        }        
        /// <summary>
        /// Only AlbumsName has an initializer; the ints default to 0 and AlbumsTime to
        /// DateTime.MinValue.
        /// </summary>
        private string m_AlbumsName = string.Empty;          
        public string AlbumsName
        {
            set{ m_AlbumsName = value; }
            get{ return m_AlbumsName; }
        }        
        private int m_AlbumsType;          
        public int AlbumsType
        {
            set{ m_AlbumsType = value; }
            get{ return m_AlbumsType; }
        }        
        private DateTime m_AlbumsTime;          
        public DateTime AlbumsTime
        {
            set{ m_AlbumsTime = value; }
            get{ return m_AlbumsTime; }
        }        
        private int m_UserID;          
        public int UserID
        {
            set{ m_UserID = value; }
            get{ return m_UserID; }
        }        
        /// <summary>
        /// Privacy is an int with no range check, and this class gives its values no meaning of its
        /// own.
        /// </summary>
        private int m_Privacy;          
        public int Privacy
        {
            set{ m_Privacy = value; }
            get{ return m_Privacy; }
        }        
        private int m_CoverPID;          
        public int CoverPID
        {
            set{ m_CoverPID = value; }
            get{ return m_CoverPID; }
        }        
        #endregion
    }
}
