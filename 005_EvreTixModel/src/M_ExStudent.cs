/*
 * Holds fifteen values (eight ints, five strings and two DateTimes) as settable properties of a
 * serializable class with no logic, so counters, dates and flags change only when a caller assigns
 * them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExStudent
    {
        private int m_Stuid;
        public int Stuid
        {
            set { m_Stuid = value; }
            get { return m_Stuid; }
        }
        private string m_Stuname = String.Empty;
        public string Stuname
        {
            set { m_Stuname = value; }
            get { return m_Stuname; }
        }
        /// <summary>
        /// Stupassword is stored and returned exactly as assigned, and because it is a private
        /// field of a Serializable class, it is written out whenever the object is serialized.
        /// </summary>
        private string m_Stupassword = String.Empty;
        public string Stupassword
        {
            set { m_Stupassword = value; }
            get { return m_Stupassword; }
        }
        private string m_Stucardno = String.Empty;
        public string Stucardno
        {
            set { m_Stucardno = value; }
            get { return m_Stucardno; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        /// <summary>
        /// Exptime is never compared with the current time here, so any check against it belongs to
        /// callers; it reads DateTime.MinValue until set.
        /// </summary>
        private DateTime m_Exptime;
        public DateTime Exptime
        {
            set { m_Exptime = value; }
            get { return m_Exptime; }
        }
        /// <summary>
        /// Lognum and Examnum are set whole; no method here increments them.
        /// </summary>
        private int m_Lognum;
        public int Lognum
        {
            set { m_Lognum = value; }
            get { return m_Lognum; }
        }
        private int m_Examnum;
        public int Examnum
        {
            set { m_Examnum = value; }
            get { return m_Examnum; }
        }
        private int m_Logtimeout;
        public int Logtimeout
        {
            set { m_Logtimeout = value; }
            get { return m_Logtimeout; }
        }
        /// <summary>
        /// Stugroup and Regulation are ints here, while M_ExClassgroup stores Regulation as a
        /// string, so these two properties of the same name have different types.
        /// </summary>
        private int m_Stugroup;
        public int Stugroup
        {
            set { m_Stugroup = value; }
            get { return m_Stugroup; }
        }
        private int m_Regulation;
        public int Regulation
        {
            set { m_Regulation = value; }
            get { return m_Regulation; }
        }
        /// <summary>
        /// strCompetence and Course are single strings; nothing in this class splits or parses
        /// them.
        /// </summary>
        private string m_strCompetence = String.Empty;
        public string strCompetence
        {
            set { m_strCompetence = value; }
            get { return m_strCompetence; }
        }
        private string m_Course = String.Empty;
        public string Course
        {
            set { m_Course = value; }
            get { return m_Course; }
        }
        /// <summary>
        /// Qualified is an int, so any int is accepted, not only 0 or 1.
        /// </summary>
        private int m_Qualified;
        public int Qualified
        {
            set { m_Qualified = value; }
            get { return m_Qualified; }
        }
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
    }
}
