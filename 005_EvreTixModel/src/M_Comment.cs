/*
 * Holds one M_Comment record as plain get/set properties over private fields, with no behaviour
 * beyond storing what callers assign. Title and Contents start as String.Empty, Audited and PK
 * start false, the integer fields start at 0, and CommentTime starts at DateTime.MinValue, so
 * comparing against that value shows that CommentTime was never set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Comment
    {
        private int m_CommentID;
        public int CommentID
        {
            set { m_CommentID = value; }
            get { return m_CommentID; }
        }
        private int m_GeneralID;
        public int GeneralID
        {
            set { m_GeneralID = value; }
            get { return m_GeneralID; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Contents = String.Empty;
        public string Contents
        {
            set { m_Contents = value; }
            get { return m_Contents; }
        }
        private bool m_Audited;
        public bool Audited
        {
            set { m_Audited = value; }
            get { return m_Audited; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private DateTime m_CommentTime;
        public DateTime CommentTime
        {
            set { m_CommentTime = value; }
            get { return m_CommentTime; }
        }
        /// <summary>
        /// Score is an unbounded int; no range is enforced here, so any limits must be applied by
        /// the code that sets it.
        /// </summary>
        private int m_Score;
        public int Score
        {
            set { m_Score = value; }
            get { return m_Score; }
        }
        private bool m_PK;
        public bool PK
        {
            set { m_PK = value; }
            get { return m_PK; }
        }
    }
}
