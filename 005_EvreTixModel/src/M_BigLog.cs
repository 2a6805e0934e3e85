/*
 * Stores seven settable values in a serializable object, each a pass-through to its private field.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BigLog
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_title = String.Empty;
        public string title
        {
            set { m_title = value; }
            get { return m_title; }
        }
        /// <summary>
        /// type is a string, not an enum, so any text is accepted, and comparing it with == is
        /// ordinal and case-sensitive.
        /// </summary>
        private string m_type = String.Empty;
        public string type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        /// <summary>
        /// num is a double, so a value like 0.1 is held only approximately.
        /// </summary>
        private double m_num;
        public double num
        {
            set { m_num = value; }
            get { return m_num; }
        }
        private int m_Cid;
        public int Cid
        {
            set { m_Cid = value; }
            get { return m_Cid; }
        }
        /// <summary>
        /// Ctime starts at DateTime.MinValue, because the class never stamps the current time
        /// itself.
        /// </summary>
        private DateTime m_Ctime;
        public DateTime Ctime
        {
            set { m_Ctime = value; }
            get { return m_Ctime; }
        }
        private int m_userID;
        public int userID
        {
            set { m_userID = value; }
            get { return m_userID; }
        }
    }
}
