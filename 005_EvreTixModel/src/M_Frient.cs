/*
 * Holds five ints and one DateTime as settable properties of a serializable class with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Frient
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// UserID and FriendID are separate ints; nothing stops them from being equal or the same
        /// pair from appearing in two objects.
        /// </summary>
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// State and TypeID accept any int.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_TypeID;
        public int TypeID
        {
            set { m_TypeID = value; }
            get { return m_TypeID; }
        }
        private int m_FriendID;
        public int FriendID
        {
            set { m_FriendID = value; }
            get { return m_FriendID; }
        }
    }
}
