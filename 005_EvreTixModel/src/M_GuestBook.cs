/*
 * Holds one record's twelve values as a serializable data holder whose only logic is a read-only
 * IsNull flag. The flag is fixed at construction: the parameterless constructor leaves it false
 * and the bool overload stores the given value, so a caller can signal an empty result with new
 * M_GuestBook(true) and test IsNull instead of comparing with null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_GuestBook
    {
        public M_GuestBook()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_GuestBook(bool isNull)
        {
            m_IsNull = isNull;
        }

        /// <summary>
        /// With no setter, ordinary code cannot change this after construction; deserialization
        /// restores it along with the other private fields.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_CateID;
        public int CateID
        {
            set { m_CateID = value; }
            get { return m_CateID; }
        }
        private string m_CateName = String.Empty;
        public string CateName
        {
            set { m_CateName = value; }
            get { return m_CateName; }
        }
        /// <summary>
        /// PermiBit is a plain string defaulting to ""; this class does not parse it, so any format
        /// is accepted.
        /// </summary>
        private string m_PermiBit = String.Empty;
        public string PermiBit
        {
            set { m_PermiBit = value; }
            get { return m_PermiBit; }
        }
        private int m_NeedLog;
        public int NeedLog
        {
            set { m_NeedLog = value; }
            get { return m_NeedLog; }
        }
        private int m_GID;
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_TContent = String.Empty;
        public string TContent
        {
            set { m_TContent = value; }
            get { return m_TContent; }
        }
        /// <summary>
        /// GDate defaults to DateTime.MinValue, and an IsNull instance still returns that along
        /// with 0 and "" elsewhere, so check IsNull before trusting these values as a real record.
        /// </summary>
        private DateTime m_GDate;
        public DateTime GDate
        {
            set { m_GDate = value; }
            get { return m_GDate; }
        }
        private string m_IP = String.Empty;
        public string IP
        {
            set { m_IP = value; }
            get { return m_IP; }
        }
    }
}
