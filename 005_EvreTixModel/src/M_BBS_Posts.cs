/*
 * Holds one post row: the post's ID, its thread ID, a parent ID, the author, subject, body and IP
 * address strings, an int visibility value and a post date. The nine-argument constructor and the
 * setters store values as given. BBS_PostsList names the nine properties in constructor order, so
 * "Body" is at index 5 and "PostDate" at index 8.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_Posts:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_Posts
    {
        public M_BBS_Posts()
        { }
        #region Model
        private int m_PostID;
        private int m_ThreadID;
        /// <summary>
        /// A bare int kept next to ThreadID. The class does not check that it matches an existing
        /// post or one in the same thread.
        /// </summary>
        private int m_ParentID;
        private string m_PostAuthor = string.Empty;
        private string m_Subject = string.Empty;
        private string m_Body = string.Empty;
        private string m_IPAddress = string.Empty;
        /// <summary>
        /// An int rather than a bool, so the constructor and setter accept any number, not just 0
        /// and 1.
        /// </summary>
        private int m_Visible;
        /// <summary>
        /// Reads DateTime.MinValue until set, because it has no initializer.
        /// </summary>
        private DateTime m_PostDate;
        /// <summary>
        /// Subject, Body and IPAddress are adjacent string parameters, so passing them in the wrong
        /// order still compiles. Follow the order of BBS_PostsList.
        /// </summary>
        public M_BBS_Posts(int PostID, int ThreadID, int ParentID, string PostAuthor, string Subject, string Body, string IPAddress, int Visible, DateTime PostDate)
        {
            this.m_PostID = PostID;
            this.m_ThreadID = ThreadID;
            this.m_ParentID = ParentID;
            this.m_PostAuthor = PostAuthor;
            this.m_Subject = Subject;
            this.m_Body = Body;
            this.m_IPAddress = IPAddress;
            this.m_Visible = Visible;
            this.m_PostDate = PostDate;
        }
        public string[] BBS_PostsList()
        {
            string[] col = { "PostID", "ThreadID", "ParentID", "PostAuthor", "Subject", "Body", "IPAddress", "Visible", "PostDate" };
            return col;
        }
        public int PostID
        {
            set { m_PostID = value; }
            get { return m_PostID; }
        }
        public int ThreadID
        {
            set { m_ThreadID = value; }
            get { return m_ThreadID; }
        }
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        public string PostAuthor
        {
            set { m_PostAuthor = value; }
            get { return m_PostAuthor; }
        }
        public string Subject
        {
            set { m_Subject = value; }
            get { return m_Subject; }
        }
        public string Body
        {
            set { m_Body = value; }
            get { return m_Body; }
        }
        public string IPAddress
        {
            set { m_IPAddress = value; }
            get { return m_IPAddress; }
        }
        public int Visible
        {
            set { m_Visible = value; }
            get { return m_Visible; }
        }
        public DateTime PostDate
        {
            set { m_PostDate = value; }
            get { return m_PostDate; }
        }
        #endregion Model

    }
}
