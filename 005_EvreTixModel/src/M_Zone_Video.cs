/*
 * Holds one video entry: an int ID, a name, an int type, cover, URL and notes strings, the owner's
 * user ID and the time it was added. Values arrive through the eight-argument constructor or the
 * setters and are stored without checks. Zone_VideoList names the eight properties in constructor
 * order. Strings start empty only under the parameterless constructor, and AddTime reads
 * DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_Video:实体类。
    /// </summary>
    [Serializable]
    public class M_Zone_Video
    {
        public M_Zone_Video()
        { }
        #region Model
        private int m_ID;
        private string m_VideoName = string.Empty;
        /// <summary>
        /// A plain int starting at 0. No list of allowed types is defined here, so any value is
        /// kept.
        /// </summary>
        private int m_VideoType;
        private string m_VideoCover = string.Empty;
        /// <summary>
        /// VideoCover and VideoUrl are plain strings; neither the constructor nor the setters check
        /// that they hold a path or address.
        /// </summary>
        private string m_VideoUrl = string.Empty;
        private string m_Notes = string.Empty;
        private int m_UserID;
        private DateTime m_AddTime;
        /// <summary>
        /// VideoCover, VideoUrl and Notes are adjacent string parameters, so a swap still compiles.
        /// Follow the Zone_VideoList order.
        /// </summary>
        public M_Zone_Video(int ID, string VideoName, int VideoType, string VideoCover, string VideoUrl, string Notes, int UserID, DateTime AddTime)
        {
            this.m_ID = ID;
            this.m_VideoName = VideoName;
            this.m_VideoType = VideoType;
            this.m_VideoCover = VideoCover;
            this.m_VideoUrl = VideoUrl;
            this.m_Notes = Notes;
            this.m_UserID = UserID;
            this.m_AddTime = AddTime;
        }
        /// <summary>
        /// Returns a fresh array on each call. For example, "VideoType" is at index 2, "VideoUrl"
        /// at 4, and "AddTime" at 7.
        /// </summary>
        public string[] Zone_VideoList()
        {
            string[] col = { "ID", "VideoName", "VideoType", "VideoCover", "VideoUrl", "Notes", "UserID", "AddTime" };
            return col;
        }
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public string VideoName
        {
            set { m_VideoName = value; }
            get { return m_VideoName; }
        }
        public int VideoType
        {
            set { m_VideoType = value; }
            get { return m_VideoType; }
        }
        public string VideoCover
        {
            set { m_VideoCover = value; }
            get { return m_VideoCover; }
        }
        public string VideoUrl
        {
            set { m_VideoUrl = value; }
            get { return m_VideoUrl; }
        }
        public string Notes
        {
            set { m_Notes = value; }
            get { return m_Notes; }
        }
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        #endregion Model
    }
}
