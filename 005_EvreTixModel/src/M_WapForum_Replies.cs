/*
 * Serializable data holder with seven get/set properties, each reading and writing its own private
 * field with no validation or shared state, so values come back exactly as they were assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_WapForum_Replies
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private int m_PostId;
        public int PostId
        {
            set { m_PostId = value; }
            get { return m_PostId; }
        }
        /// <summary>
        /// ReTime has no initializer, so it holds DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_ReTime;
        public DateTime ReTime
        {
            set { m_ReTime = value; }
            get { return m_ReTime; }
        }
        /// <summary>
        /// Title and Content start as String.Empty, so a new instance returns empty strings rather
        /// than null, although a setter still accepts null.
        /// </summary>
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
