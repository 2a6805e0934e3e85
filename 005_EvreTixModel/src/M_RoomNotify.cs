/*
 * Carries six values of one record, two strings, a timestamp and three ints, through get/set
 * properties over private fields, and the [Serializable] mark lets formatters that use it write
 * those fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomNotify
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// Both text fields start as String.Empty, so a new instance gives empty text rather than
        /// null, but the setters pass null through.
        /// </summary>
        private string m_NotifyTitle = String.Empty;
        public string NotifyTitle
        {
            set { m_NotifyTitle = value; }
            get { return m_NotifyTitle; }
        }
        private string m_NotifyContext = String.Empty;
        public string NotifyContext
        {
            set { m_NotifyContext = value; }
            get { return m_NotifyContext; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
    }
}
