/*
 * Represents one board announcement with an ID, title, content, type text, Gid and creation time.
 * It offers an empty constructor and a six-argument constructor that sets every field in
 * declaration order. Game_PostList returns the six property names in that same order for code that
 * maps columns by name or position.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 版块公告 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Game_Post
    {
        public M_Game_Post()
        { }

        /// <summary>
        /// Any string passed here, null included, replaces the string.Empty default; CreateTime is
        /// stored as given, with no conversion to UTC or local time.
        /// </summary>
        public M_Game_Post(
               int Pid,
               string PostTitle,
               string PostContent,
               string PostType,
               int Gid,
               DateTime CreateTime
            )
        {
                this.m_Pid=Pid;
                this.m_PostTitle=PostTitle;
                this.m_PostContent=PostContent;
                this.m_PostType=PostType;
                this.m_Gid=Gid;
                this.m_CreateTime=CreateTime;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] Game_PostList()
        {
            string[] aryList = { "Pid", "PostTitle", "PostContent", "PostType", "Gid", "CreateTime" };
            return aryList;
        }
        #region 类属性定义
        private int m_Pid;          
        public int Pid
        {
            set{ m_Pid = value; }
            get{ return m_Pid; }
        }        
        private string m_PostTitle = string.Empty;          
        public string PostTitle
        {
            set{ m_PostTitle = value; }
            get{ return m_PostTitle; }
        }        
        private string m_PostContent = string.Empty;          
        public string PostContent
        {
            set{ m_PostContent = value; }
            get{ return m_PostContent; }
        }        
        /// <summary>
        /// PostType is free text, and this class does not restrict it to a fixed set of values.
        /// </summary>
        private string m_PostType = string.Empty;          
        public string PostType
        {
            set{ m_PostType = value; }
            get{ return m_PostType; }
        }        
        private int m_Gid;          
        public int Gid
        {
            set{ m_Gid = value; }
            get{ return m_Gid; }
        }        
        /// <summary>
        /// CreateTime is DateTime.MinValue when the instance was built with the empty constructor.
        /// </summary>
        private DateTime m_CreateTime;          
        public DateTime CreateTime
        {
            set{ m_CreateTime = value; }
            get{ return m_CreateTime; }
        }        
        #endregion
    }
}
