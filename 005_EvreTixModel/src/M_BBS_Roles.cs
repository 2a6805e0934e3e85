/*
 * Describes a forum role as an integer ID, a name, a description and two integer size limits. The
 * five-value constructor and BBS_RolesList use the same member order, so code that pairs names
 * with values by position can rely on that order.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 论坛角色 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_Roles
    {
        public M_BBS_Roles()
        { }

        /// <summary>
        /// No checks are made here: negative or zero limits are stored unchanged, and null strings
        /// replace the string.Empty defaults.
        /// </summary>
        public M_BBS_Roles(
               int RoleID,
            string Name,
            string Description,
               int RoleMaxFileSize,
               int RoleMaxPostAttachmentsSize
            )
        {
                this.m_RoleID=RoleID;
                this.m_Name=Name;
                this.m_Description=Description;
                this.m_RoleMaxFileSize=RoleMaxFileSize;
                this.m_RoleMaxPostAttachmentsSize=RoleMaxPostAttachmentsSize;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBS_RolesList()
        {
            string[] aryList = { "RoleID", "Name", "Description", "RoleMaxFileSize", "RoleMaxPostAttachmentsSize" };
            return aryList;
        }
        #region 类属性定义
        private int m_RoleID;          
        public int RoleID
        {
            set{ m_RoleID = value; }
            get{ return m_RoleID; }
        }        
        /// <summary>
        /// Name and Description start as string.Empty, so they become null only through an explicit
        /// null assignment.
        /// </summary>
        private string m_Name = string.Empty;          
        public string Name
        {
            set{ m_Name = value; }
            get{ return m_Name; }
        }        
        private string m_Description = string.Empty;          
        public string Description
        {
            set{ m_Description = value; }
            get{ return m_Description; }
        }        
        /// <summary>
        /// The two size limits are plain ints and this class records no unit for them; they start
        /// at 0 when the parameterless constructor is used.
        /// </summary>
        private int m_RoleMaxFileSize;          
        public int RoleMaxFileSize
        {
            set{ m_RoleMaxFileSize = value; }
            get{ return m_RoleMaxFileSize; }
        }        
        private int m_RoleMaxPostAttachmentsSize;          
        public int RoleMaxPostAttachmentsSize
        {
            set{ m_RoleMaxPostAttachmentsSize = value; }
            get{ return m_RoleMaxPostAttachmentsSize; }
        }        
        #endregion
    }
}
