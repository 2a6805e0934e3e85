/*
 * Records one registration with its own ID, SID, GID and UID integers, the registering IP as a
 * string, and the registration time. It has plain serializable get/set members only; RegisterIP
 * starts as null and RegisterTime as DateTime.MinValue until assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable()]
    public class M_Game_Register
    {
        private int m_RegisterId;
        public int RegisterId
        {
            get { return m_RegisterId; }
            set { m_RegisterId = value; }
        }
        private int m_SID;
        public int SID
        {
            get { return m_SID; }
            set { m_SID = value; }
        }
        private int m_GID;
        public int GID
        {
            get { return m_GID; }
            set { m_GID = value; }
        }
        private int m_UID;
        public int UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        /// <summary>
        /// RegisterIP accepts any string, and no format check is made.
        /// </summary>
        private string m_RegisterIP;
        public string RegisterIP
        {
            get { return m_RegisterIP; }
            set { m_RegisterIP = value; }
        }
        private DateTime m_RegisterTime;
        public DateTime RegisterTime
        {
            get { return m_RegisterTime; }
            set { m_RegisterTime = value; }
        }
    }
}
