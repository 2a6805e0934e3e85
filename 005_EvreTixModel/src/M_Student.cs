/*
 * Holds thirteen values for one student entry in a serializable object. The values cover identity,
 * placement, type and review status. Each property stores and returns its field unchanged. No
 * property derives another, so a type code and its title, or the review flag and the reviewer
 * details, can disagree unless the caller sets them together.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Student
    {
        private int m_Noteid;
        public int Noteid
        {
            set { m_Noteid = value; }
            get { return m_Noteid; }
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
        private int m_SchoolID;
        public int SchoolID
        {
            set { m_SchoolID = value; }
            get { return m_SchoolID; }
        }
        private int m_RoomID;
        public int RoomID
        {
            set { m_RoomID = value; }
            get { return m_RoomID; }
        }
        /// <summary>
        /// Addtime defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private int m_StatusType;
        public int StatusType
        {
            set { m_StatusType = value; }
            get { return m_StatusType; }
        }
        /// <summary>
        /// StudentType and StudentTypeTitle are stored separately. Setting StudentType to a new
        /// code leaves StudentTypeTitle as it was.
        /// </summary>
        private int m_StudentType;
        public int StudentType
        {
            set { m_StudentType = value; }
            get { return m_StudentType; }
        }
        private string m_StudentTypeTitle = String.Empty;
        public string StudentTypeTitle
        {
            set { m_StudentTypeTitle = value; }
            get { return m_StudentTypeTitle; }
        }
        /// <summary>
        /// Auditing starts false. AuditingContext, AuditingUserID and AuditingUserName keep their
        /// defaults (String.Empty, 0, String.Empty) until each is set, regardless of Auditing.
        /// </summary>
        private bool m_Auditing;
        public bool Auditing
        {
            set { m_Auditing = value; }
            get { return m_Auditing; }
        }
        private string m_AuditingContext = String.Empty;
        public string AuditingContext
        {
            set { m_AuditingContext = value; }
            get { return m_AuditingContext; }
        }
        private int m_AuditingUserID;
        public int AuditingUserID
        {
            set { m_AuditingUserID = value; }
            get { return m_AuditingUserID; }
        }
        private string m_AuditingUserName = String.Empty;
        public string AuditingUserName
        {
            set { m_AuditingUserName = value; }
            get { return m_AuditingUserName; }
        }
    }
}
