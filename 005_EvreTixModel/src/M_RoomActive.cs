/*
 * Groups nine values of one record, three strings, three DateTime values and three ints, behind
 * get/set properties that store exactly what they are given. No value is derived from another and
 * the class holds no state beyond its own fields, so any consistency between them is left to the
 * code that fills it.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomActive
    {
        private int m_AID;
        public int AID
        {
            set { m_AID = value; }
            get { return m_AID; }
        }
        private int m_ActiveUserID;
        public int ActiveUserID
        {
            set { m_ActiveUserID = value; }
            get { return m_ActiveUserID; }
        }
        private string m_ActiveTitle = String.Empty;
        public string ActiveTitle
        {
            set { m_ActiveTitle = value; }
            get { return m_ActiveTitle; }
        }
        private string m_ActiveContext = String.Empty;
        public string ActiveContext
        {
            set { m_ActiveContext = value; }
            get { return m_ActiveContext; }
        }
        private DateTime m_ActiveStateTime;
        public DateTime ActiveStateTime
        {
            set { m_ActiveStateTime = value; }
            get { return m_ActiveStateTime; }
        }
        /// <summary>
        /// Nothing ties ActiveEndTime to ActiveStateTime, so an end before the start is stored as
        /// is, and both read DateTime.MinValue on a new instance.
        /// </summary>
        private DateTime m_ActiveEndTime;
        public DateTime ActiveEndTime
        {
            set { m_ActiveEndTime = value; }
            get { return m_ActiveEndTime; }
        }
        private DateTime m_ActiveAddTime;
        public DateTime ActiveAddTime
        {
            set { m_ActiveAddTime = value; }
            get { return m_ActiveAddTime; }
        }
        private string m_ActivePic = String.Empty;
        public string ActivePic
        {
            set { m_ActivePic = value; }
            get { return m_ActivePic; }
        }
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
    }
}
