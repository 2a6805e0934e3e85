/*
 * Holds seven values for one record: int ids, the strings O_IP, O_SessionID and O_Name, and two
 * DateTime stamps. All are direct get/set pairs with no validation.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_OnlineUsers
    {
        private int m_O_ID;
        public int O_ID
        {
            set { m_O_ID = value; }
            get { return m_O_ID; }
        }
        /// <summary>
        /// O_IP and O_SessionID are free strings, so no address or session format is checked here.
        /// </summary>
        private string m_O_IP = String.Empty;
        public string O_IP
        {
            set { m_O_IP = value; }
            get { return m_O_IP; }
        }
        private string m_O_SessionID = String.Empty;
        public string O_SessionID
        {
            set { m_O_SessionID = value; }
            get { return m_O_SessionID; }
        }
        /// <summary>
        /// O_UpdateTime and O_AddTime both default to DateTime.MinValue, and nothing keeps the
        /// update time at or after the add time.
        /// </summary>
        private DateTime m_O_UpdateTime;
        public DateTime O_UpdateTime
        {
            set { m_O_UpdateTime = value; }
            get { return m_O_UpdateTime; }
        }
        private string m_O_Name = String.Empty;
        public string O_Name
        {
            set { m_O_Name = value; }
            get { return m_O_Name; }
        }
        private int m_Uid;
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        private DateTime m_O_AddTime;
        public DateTime O_AddTime
        {
            set { m_O_AddTime = value; }
            get { return m_O_AddTime; }
        }
    }
}
