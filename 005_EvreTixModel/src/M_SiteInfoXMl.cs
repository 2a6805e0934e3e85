/*
 * Holds ten values for one record in a serializable object: six ints, one string and two
 * DateTimes. Each property stores and returns its field as given, with no ordering or range rule
 * between them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SiteInfoXMl
    {
        private int m_X_ID;
        public int X_ID
        {
            set { m_X_ID = value; }
            get { return m_X_ID; }
        }
        private string m_Xcontent = String.Empty;
        public string Xcontent
        {
            set { m_Xcontent = value; }
            get { return m_Xcontent; }
        }
        /// <summary>
        /// Xaddtime and Xendtime are independent. Nothing makes Xendtime later than Xaddtime, and
        /// both start at DateTime.MinValue, so on a fresh object they compare equal.
        /// </summary>
        private DateTime m_Xaddtime;
        public DateTime Xaddtime
        {
            set { m_Xaddtime = value; }
            get { return m_Xaddtime; }
        }
        private int m_Xtype;
        public int Xtype
        {
            set { m_Xtype = value; }
            get { return m_Xtype; }
        }
        /// <summary>
        /// XISGO is an int rather than a bool, so any int value can be stored, not just 0 and 1.
        /// </summary>
        private int m_XISGO;
        public int XISGO
        {
            set { m_XISGO = value; }
            get { return m_XISGO; }
        }
        private int m_orderid;
        public int orderid
        {
            set { m_orderid = value; }
            get { return m_orderid; }
        }
        private DateTime m_Xendtime;
        public DateTime Xendtime
        {
            set { m_Xendtime = value; }
            get { return m_Xendtime; }
        }
        private int m_FID;
        public int FID
        {
            set { m_FID = value; }
            get { return m_FID; }
        }
        private int m_SID;
        public int SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
        private int m_GID;
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
    }
}
