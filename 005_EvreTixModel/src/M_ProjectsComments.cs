/*
 * Carries one comment entry as data: four integer references, an integer rating, the comment text
 * and its date. Each is exposed through an unchecked get/set pair.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ProjectsComments
    {
        private int m_CommentsID;
        public int CommentsID
        {
            set { m_CommentsID = value; }
            get { return m_CommentsID; }
        }
        private int m_ProjectsID;
        public int ProjectsID
        {
            set { m_ProjectsID = value; }
            get { return m_ProjectsID; }
        }
        private int m_ProcessesID;
        public int ProcessesID
        {
            set { m_ProcessesID = value; }
            get { return m_ProcessesID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private int m_Rating;
        public int Rating
        {
            set { m_Rating = value; }
            get { return m_Rating; }
        }
        /// <summary>
        /// Content starts as String.Empty, so a fresh object returns "" until it is set.
        /// </summary>
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// CommentsDate holds DateTime.MinValue when it is never assigned.
        /// </summary>
        private DateTime m_CommentsDate;
        public DateTime CommentsDate
        {
            set { m_CommentsDate = value; }
            get { return m_CommentsDate; }
        }
    }
}
