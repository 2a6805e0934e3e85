/*
 * Holds six values of one record as a serializable data holder: every property simply stores and
 * returns its private field, with strings starting as "" and AddTime as DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Interlocution
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_ProblemTitle = String.Empty;
        public string ProblemTitle
        {
            set { m_ProblemTitle = value; }
            get { return m_ProblemTitle; }
        }
        private string m_ProblemContext = String.Empty;
        public string ProblemContext
        {
            set { m_ProblemContext = value; }
            get { return m_ProblemContext; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// RoomID and UserID are independent ints defaulting to 0, and nothing here checks either
        /// one.
        /// </summary>
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
    }
}
