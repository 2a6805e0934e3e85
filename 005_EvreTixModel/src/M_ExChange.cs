/*
 * Holds eleven int properties in a serializable class, most of them in pairs whose names differ
 * only by a leading P: UserID/PUserID, UserChange/PUserChange, UserPost/PUserPost and
 * UserLock/PUserLock.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ExChange
    {
        private int m_C_ID;
        public int C_ID
        {
            set { m_C_ID = value; }
            get { return m_C_ID; }
        }
        /// <summary>
        /// Each User field has a twin with a P prefix; no setter touches any other field, so code
        /// that updates one side of a pair must set the twin itself.
        /// </summary>
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private int m_PUserID;
        public int PUserID
        {
            set { m_PUserID = value; }
            get { return m_PUserID; }
        }
        private int m_Talk;
        public int Talk
        {
            set { m_Talk = value; }
            get { return m_Talk; }
        }
        private int m_UserChange;
        public int UserChange
        {
            set { m_UserChange = value; }
            get { return m_UserChange; }
        }
        private int m_PUserChange;
        public int PUserChange
        {
            set { m_PUserChange = value; }
            get { return m_PUserChange; }
        }
        /// <summary>
        /// EState, Talk and the change, post and lock fields are ints, so any value is accepted,
        /// and unassigned ones read as 0.
        /// </summary>
        private int m_EState;
        public int EState
        {
            set { m_EState = value; }
            get { return m_EState; }
        }
        private int m_UserPost;
        public int UserPost
        {
            set { m_UserPost = value; }
            get { return m_UserPost; }
        }
        private int m_PUserPost;
        public int PUserPost
        {
            set { m_PUserPost = value; }
            get { return m_PUserPost; }
        }
        private int m_UserLock;
        public int UserLock
        {
            set { m_UserLock = value; }
            get { return m_UserLock; }
        }
        private int m_PUserLock;
        public int PUserLock
        {
            set { m_PUserLock = value; }
            get { return m_PUserLock; }
        }
    }
}
