/*
 * Holds two ints, two strings and three DateTimes as settable properties of a serializable class
 * with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Exroom
    {
        private int m_ExrID;
        public int ExrID
        {
            set { m_ExrID = value; }
            get { return m_ExrID; }
        }
        private string m_RoomName = String.Empty;
        public string RoomName
        {
            set { m_RoomName = value; }
            get { return m_RoomName; }
        }
        /// <summary>
        /// Starttime and Endtime are checked neither against each other nor against AddTime.
        /// </summary>
        private DateTime m_Starttime;
        public DateTime Starttime
        {
            set { m_Starttime = value; }
            get { return m_Starttime; }
        }
        private DateTime m_Endtime;
        public DateTime Endtime
        {
            set { m_Endtime = value; }
            get { return m_Endtime; }
        }
        private int m_ExaID;
        public int ExaID
        {
            set { m_ExaID = value; }
            get { return m_ExaID; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// Stuidlist is a single string, not a collection; splitting it into entries, and handling
        /// it when empty, is left to callers.
        /// </summary>
        private string m_Stuidlist = String.Empty;
        public string Stuidlist
        {
            set { m_Stuidlist = value; }
            get { return m_Stuidlist; }
        }
    }
}
