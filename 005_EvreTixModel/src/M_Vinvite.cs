/*
 * Keeps seven values, five ints, one string and one DateTime, in a serializable object with no
 * logic beyond field access.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Vinvite
    {
        private int m_Mid;
        public int Mid
        {
            set { m_Mid = value; }
            get { return m_Mid; }
        }
        private int m_ComapnyID;
        public int ComapnyID
        {
            set { m_ComapnyID = value; }
            get { return m_ComapnyID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// Start is an int with no range or allowed set enforced, and it reads 0 until written.
        /// </summary>
        private int m_Start;
        public int Start
        {
            set { m_Start = value; }
            get { return m_Start; }
        }
        /// <summary>
        /// SendVideoUrl is plain text and is not parsed as a Uri.
        /// </summary>
        private string m_SendVideoUrl = String.Empty;
        public string SendVideoUrl
        {
            set { m_SendVideoUrl = value; }
            get { return m_SendVideoUrl; }
        }
        private int m_JobID;
        public int JobID
        {
            set { m_JobID = value; }
            get { return m_JobID; }
        }
        /// <summary>
        /// Mtime is a non-nullable DateTime, so when unset it reads DateTime.MinValue.
        /// </summary>
        private DateTime m_Mtime;
        public DateTime Mtime
        {
            set { m_Mtime = value; }
            get { return m_Mtime; }
        }
    }
}
