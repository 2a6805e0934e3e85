/*
 * Stores ten values, four ints, four strings and two DateTimes, in a serializable object whose
 * properties only forward to private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VJobInfo
    {
        private int m_Jid;
        public int Jid
        {
            set { m_Jid = value; }
            get { return m_Jid; }
        }
        /// <summary>
        /// JBclass and JSclass are separate ints; the class does not link them, so any pair is
        /// accepted.
        /// </summary>
        private int m_JBclass;
        public int JBclass
        {
            set { m_JBclass = value; }
            get { return m_JBclass; }
        }
        private int m_JSclass;
        public int JSclass
        {
            set { m_JSclass = value; }
            get { return m_JSclass; }
        }
        private string m_Jname = String.Empty;
        public string Jname
        {
            set { m_Jname = value; }
            get { return m_Jname; }
        }
        private string m_Jadd = String.Empty;
        public string Jadd
        {
            set { m_Jadd = value; }
            get { return m_Jadd; }
        }
        private int m_Jnum;
        public int Jnum
        {
            set { m_Jnum = value; }
            get { return m_Jnum; }
        }
        /// <summary>
        /// Jaddtime and Jendtime are both non-nullable DateTime, so an unset one reads
        /// DateTime.MinValue. The class never compares the two, so a Jendtime earlier than Jaddtime
        /// is kept as given.
        /// </summary>
        private DateTime m_Jaddtime;
        public DateTime Jaddtime
        {
            set { m_Jaddtime = value; }
            get { return m_Jaddtime; }
        }
        private DateTime m_Jendtime;
        public DateTime Jendtime
        {
            set { m_Jendtime = value; }
            get { return m_Jendtime; }
        }
        private string m_Jinfo = String.Empty;
        public string Jinfo
        {
            set { m_Jinfo = value; }
            get { return m_Jinfo; }
        }
        /// <summary>
        /// JotherClass is a string, unlike the int JBclass and JSclass, and it is stored without
        /// parsing.
        /// </summary>
        private string m_JotherClass = String.Empty;
        public string JotherClass
        {
            set { m_JotherClass = value; }
            get { return m_JotherClass; }
        }
    }
}
