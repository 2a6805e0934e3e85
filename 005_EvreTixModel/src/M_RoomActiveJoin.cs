/*
 * Holds five values of one record as serializable pass-through properties. UserName is kept beside
 * UserID as its own string, so nothing here keeps the two in step when either changes.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomActiveJoin
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_ActiveID;
        public int ActiveID
        {
            set { m_ActiveID = value; }
            get { return m_ActiveID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        /// <summary>
        /// AddTime reads DateTime.MinValue until set, because the class never fills it itself.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}
