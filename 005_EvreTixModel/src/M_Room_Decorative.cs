/*
 * Stores four values of one record as pass-through properties, serializable and unchecked.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Room_Decorative
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        /// <summary>
        /// ConfigXML is a plain string, and the class neither parses nor validates it, so malformed
        /// text is stored and returned unchanged.
        /// </summary>
        private string m_ConfigXML = String.Empty;
        public string ConfigXML
        {
            set { m_ConfigXML = value; }
            get { return m_ConfigXML; }
        }
    }
}
