/*
 * Stores four ints and one DateTime as a serializable object, with each property mapping straight
 * onto a private field.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoUserFriend
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// UserId and FriendId are not checked against each other, so equal values are accepted.
        /// </summary>
        private int m_FriendId;
        public int FriendId
        {
            set { m_FriendId = value; }
            get { return m_FriendId; }
        }
        private int m_UserGroupId;
        public int UserGroupId
        {
            set { m_UserGroupId = value; }
            get { return m_UserGroupId; }
        }
        /// <summary>
        /// AddTime reads DateTime.MinValue until set.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}
