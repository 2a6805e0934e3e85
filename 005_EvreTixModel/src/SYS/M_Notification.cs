/*
 * Serializable holder of an integer ID and Type, string Title and Content, and a CDate timestamp;
 * every property passes straight through to its private field.
 */
using System;

namespace EvreTix.Model.SYS
{
    [Serializable]
    public class M_Notification
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// Type is a bare int with no allowed range, and a new instance has 0.
        /// </summary>
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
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
        /// CDate defaults to DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_CDate;
        public DateTime CDate
        {
            set { m_CDate = value; }
            get { return m_CDate; }
        }
    }
}
