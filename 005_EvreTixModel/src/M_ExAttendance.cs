/*
 * Holds three ints, a DateTime and two strings as a serializable property bag with no logic of its
 * own.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExAttendance
    {
        private int m_AttID;
        public int AttID
        {
            set { m_AttID = value; }
            get { return m_AttID; }
        }
        private int m_Stuid;
        public int Stuid
        {
            set { m_Stuid = value; }
            get { return m_Stuid; }
        }
        private DateTime m_LogTime;
        public DateTime LogTime
        {
            set { m_LogTime = value; }
            get { return m_LogTime; }
        }
        /// <summary>
        /// Logtimeout is a bare int with no unit or range enforced; it is stored exactly as set.
        /// </summary>
        private int m_Logtimeout;
        public int Logtimeout
        {
            set { m_Logtimeout = value; }
            get { return m_Logtimeout; }
        }
        private string m_Location = String.Empty;
        public string Location
        {
            set { m_Location = value; }
            get { return m_Location; }
        }
        /// <summary>
        /// Stored next to Stuid, with nothing here tying the two together.
        /// </summary>
        private string m_StuName = String.Empty;
        public string StuName
        {
            set { m_StuName = value; }
            get { return m_StuName; }
        }
    }
}
