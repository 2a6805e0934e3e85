/*
 * Keeps six settable values in a serializable object: an id, the strings UserName and ChatName, an
 * isOnline flag, a sex string and a loginTime.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CUser
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        /// <summary>
        /// ChatName is separate from UserName and starts as String.Empty, not as a copy of it.
        /// </summary>
        private string m_ChatName = String.Empty;
        public string ChatName
        {
            set { m_ChatName = value; }
            get { return m_ChatName; }
        }
        /// <summary>
        /// isOnline defaults to false and changes only when a caller sets it; assigning loginTime
        /// does not update it.
        /// </summary>
        private bool m_isOnline;
        public bool isOnline
        {
            set { m_isOnline = value; }
            get { return m_isOnline; }
        }
        private string m_sex = String.Empty;
        public string sex
        {
            set { m_sex = value; }
            get { return m_sex; }
        }
        /// <summary>
        /// loginTime stays DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_loginTime;
        public DateTime loginTime
        {
            set { m_loginTime = value; }
            get { return m_loginTime; }
        }
    }
}
