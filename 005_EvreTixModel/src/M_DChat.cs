/*
 * Holds one M_DChat record as eight get/set properties over private fields, without behaviour. The
 * string fields start as String.Empty, ChatID, Ctouid and ChatType start at 0, and Caddtime starts
 * at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_DChat
    {
        private int m_ChatID;
        public int ChatID
        {
            set { m_ChatID = value; }
            get { return m_ChatID; }
        }
        private string m_Ctitle = String.Empty;
        public string Ctitle
        {
            set { m_Ctitle = value; }
            get { return m_Ctitle; }
        }
        private string m_Ccontent = String.Empty;
        public string Ccontent
        {
            set { m_Ccontent = value; }
            get { return m_Ccontent; }
        }
        private DateTime m_Caddtime;
        public DateTime Caddtime
        {
            set { m_Caddtime = value; }
            get { return m_Caddtime; }
        }
        /// <summary>
        /// Cadduser is a string, while Ctouid is an int paired with the string Ctouname, so the two
        /// sides of the record are identified differently; nothing keeps Ctouid and Ctouname in
        /// step.
        /// </summary>
        private string m_Cadduser = String.Empty;
        public string Cadduser
        {
            set { m_Cadduser = value; }
            get { return m_Cadduser; }
        }
        private int m_Ctouid;
        public int Ctouid
        {
            set { m_Ctouid = value; }
            get { return m_Ctouid; }
        }
        private string m_Ctouname = String.Empty;
        public string Ctouname
        {
            set { m_Ctouname = value; }
            get { return m_Ctouname; }
        }
        private int m_ChatType;
        public int ChatType
        {
            set { m_ChatType = value; }
            get { return m_ChatType; }
        }
    }
}
