/*
 * Holds seven values for one record in a serializable object. Each property stores and returns its
 * field without validation.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SiteManager
    {
        private int m_SID;
        public int SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
        private int m_UID;
        public int UID
        {
            set { m_UID = value; }
            get { return m_UID; }
        }
        /// <summary>
        /// IPAddresser is a plain string. It is not parsed as an IP address, and any text,
        /// including the empty default, is accepted.
        /// </summary>
        private string m_IPAddresser = String.Empty;
        public string IPAddresser
        {
            set { m_IPAddresser = value; }
            get { return m_IPAddresser; }
        }
        /// <summary>
        /// Port is a full int. TCP and UDP ports range from 0 to 65535, but nothing here keeps the
        /// value in that range, so 70000 or -1 is stored as given.
        /// </summary>
        private int m_Port;
        public int Port
        {
            set { m_Port = value; }
            get { return m_Port; }
        }
        private string m_domainname = String.Empty;
        public string domainname
        {
            set { m_domainname = value; }
            get { return m_domainname; }
        }
        private DateTime m_Time;
        public DateTime Time
        {
            set { m_Time = value; }
            get { return m_Time; }
        }
        private bool m_flag;
        public bool flag
        {
            set { m_flag = value; }
            get { return m_flag; }
        }
    }
}
