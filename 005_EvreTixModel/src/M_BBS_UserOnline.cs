/*
 * Carries one row of online-user tracking: forum and thread IDs with their names, the session ID,
 * user name and IP address, an invisibility flag, arrival and last-activity times, and a row ID.
 * Instances come from one of two constructors. The parameterless one leaves strings empty and
 * numbers at 0, while the eleven-argument one fills every field. BBS_UserOnlineList returns the
 * eleven property names in the same order as those constructor arguments, and that order should be
 * kept when a member is added.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 在线论坛用户 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_UserOnline
    {
        public M_BBS_UserOnline()
        { }

        /// <summary>
        /// Parameters map one to one onto private fields with no trimming or validation; passing
        /// null for a string overrides its string.Empty default.
        /// </summary>
        public M_BBS_UserOnline(
               int ForumID,
               string SessionID,
               string UserName,
               string IPAddress,
               int IsInvisible,
               string ForumName,
               int ThreadID,
               string Topic,
               DateTime ComeTime,
               DateTime LastTime,
               int UserOnlineID
            )
        {
                this.m_ForumID=ForumID;
                this.m_SessionID=SessionID;
                this.m_UserName=UserName;
                this.m_IPAddress=IPAddress;
                this.m_IsInvisible=IsInvisible;
                this.m_ForumName=ForumName;
                this.m_ThreadID=ThreadID;
                this.m_Topic=Topic;
                this.m_ComeTime=ComeTime;
                this.m_LastTime=LastTime;
                this.m_UserOnlineID=UserOnlineID;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBS_UserOnlineList()
        {
            // Contains the eleven names spelled exactly as the properties are; if a property is
            // renamed and this list is not updated, the two no longer match.
            string[] aryList = { "ForumID", "SessionID", "UserName", "IPAddress", "IsInvisible", "ForumName", "ThreadID", "Topic", "ComeTime", "LastTime", "UserOnlineID" };
            return aryList;
        }
        #region 类属性定义
        private int m_ForumID;          
        public int ForumID
        {
            set{ m_ForumID = value; }
            get{ return m_ForumID; }
        }        
        private string m_SessionID = string.Empty;          
        public string SessionID
        {
            set{ m_SessionID = value; }
            get{ return m_SessionID; }
        }        
        private string m_UserName = string.Empty;          
        public string UserName
        {
            set{ m_UserName = value; }
            get{ return m_UserName; }
        }        
        private string m_IPAddress = string.Empty;          
        public string IPAddress
        {
            set{ m_IPAddress = value; }
            get{ return m_IPAddress; }
        }        
        /// <summary>
        /// IsInvisible is an int, not a bool, so any integer can be stored; this class gives no
        /// meaning to any value.
        /// </summary>
        private int m_IsInvisible;          
        public int IsInvisible
        {
            set{ m_IsInvisible = value; }
            get{ return m_IsInvisible; }
        }        
        private string m_ForumName = string.Empty;          
        public string ForumName
        {
            set{ m_ForumName = value; }
            get{ return m_ForumName; }
        }        
        private int m_ThreadID;          
        public int ThreadID
        {
            set{ m_ThreadID = value; }
            get{ return m_ThreadID; }
        }        
        private string m_Topic = string.Empty;          
        public string Topic
        {
            set{ m_Topic = value; }
            get{ return m_Topic; }
        }        
        /// <summary>
        /// ComeTime and LastTime default to DateTime.MinValue when unset; nothing here requires
        /// LastTime to be at or after ComeTime.
        /// </summary>
        private DateTime m_ComeTime;          
        public DateTime ComeTime
        {
            set{ m_ComeTime = value; }
            get{ return m_ComeTime; }
        }        
        private DateTime m_LastTime;          
        public DateTime LastTime
        {
            set{ m_LastTime = value; }
            get{ return m_LastTime; }
        }        
        private int m_UserOnlineID;          
        public int UserOnlineID
        {
            set{ m_UserOnlineID = value; }
            get{ return m_UserOnlineID; }
        }        
        #endregion
    }
}
