/*
 * Holds two int IDs, type and title strings, a creation time, a content string and a byte-array
 * Status as settable properties of a serializable class.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_EditWord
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
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        /// <summary>
        /// DateTime is a value type, so an unassigned CreateTime reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        /// <summary>
        /// Unlike the string fields, Status starts as null, and the getter returns the stored array
        /// itself, so changing its bytes changes this object.
        /// </summary>
        private byte[] m_Status;
        public byte[] Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
    }
}
