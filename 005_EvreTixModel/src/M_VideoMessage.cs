/*
 * Holds eight values, four ints, two strings, a DateTime and a bool, in a serializable object with
 * pass-through properties.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoMessage
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// SendDatetime reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_SendDatetime;
        public DateTime SendDatetime
        {
            set { m_SendDatetime = value; }
            get { return m_SendDatetime; }
        }
        private int m_SendUserID;
        public int SendUserID
        {
            set { m_SendUserID = value; }
            get { return m_SendUserID; }
        }
        private int m_MsgGrade;
        public int MsgGrade
        {
            set { m_MsgGrade = value; }
            get { return m_MsgGrade; }
        }
        /// <summary>
        /// IsPrivate is a real bool and starts false, unlike the int-typed flags in several other
        /// models.
        /// </summary>
        private bool m_IsPrivate;
        public bool IsPrivate
        {
            set { m_IsPrivate = value; }
            get { return m_IsPrivate; }
        }
        /// <summary>
        /// AdmitUserId is a string while SendUserID is an int, so the two cannot be compared
        /// without conversion. AdmitUserId starts as String.Empty.
        /// </summary>
        private string m_AdmitUserId = String.Empty;
        public string AdmitUserId
        {
            set { m_AdmitUserId = value; }
            get { return m_AdmitUserId; }
        }
        private int m_VideoRoomId;
        public int VideoRoomId
        {
            set { m_VideoRoomId = value; }
            get { return m_VideoRoomId; }
        }
    }
}
