/*
 * Holds an int ID with a UserID and FriendID pair. The class has no reverse pairing, so swapping
 * the two values gives a different object.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserFriendTable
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
        private int m_FriendID;
        public int FriendID
        {
            set { m_FriendID = value; }
            get { return m_FriendID; }
        }
    }
}
