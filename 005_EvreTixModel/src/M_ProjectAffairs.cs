/*
 * Holds nine values for one record: MainTitleID, SubTitleID, AuthorID and ID as ints, Title,
 * Content and AuthorName as strings, and two DateTimes. Every property is a plain get/set pair
 * with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ProjectAffairs
    {
        private int m_MainTitleID;
        public int MainTitleID
        {
            set { m_MainTitleID = value; }
            get { return m_MainTitleID; }
        }
        private int m_SubTitleID;
        public int SubTitleID
        {
            set { m_SubTitleID = value; }
            get { return m_SubTitleID; }
        }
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
        /// <summary>
        /// AuthorID and AuthorName are set separately, and nothing keeps them consistent with each
        /// other.
        /// </summary>
        private int m_AuthorID;
        public int AuthorID
        {
            set { m_AuthorID = value; }
            get { return m_AuthorID; }
        }
        private string m_AuthorName = String.Empty;
        public string AuthorName
        {
            set { m_AuthorName = value; }
            get { return m_AuthorName; }
        }
        private DateTime m_EditTime;
        public DateTime EditTime
        {
            set { m_EditTime = value; }
            get { return m_EditTime; }
        }
        /// <summary>
        /// LastModifyTime is not updated by EditTime or by any setter, so callers must assign it
        /// themselves; it stays DateTime.MinValue otherwise.
        /// </summary>
        private DateTime m_LastModifyTime;
        public DateTime LastModifyTime
        {
            set { m_LastModifyTime = value; }
            get { return m_LastModifyTime; }
        }
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
    }
}
