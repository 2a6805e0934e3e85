/*
 * Holds eleven settable values in a serializable object, mixing a DateTime EffectTime with a
 * string EndTime. IsAudit and IsNotRead are ints, not bools, so they can hold values other than 0
 * and 1.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_BookRead
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private DateTime m_EffectTime;
        public DateTime EffectTime
        {
            set { m_EffectTime = value; }
            get { return m_EffectTime; }
        }
        /// <summary>
        /// EndTime is a string, so it is stored as typed and must be parsed before it can be
        /// compared with EffectTime; when unset it reads as String.Empty.
        /// </summary>
        private string m_EndTime = String.Empty;
        public string EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }
        /// <summary>
        /// IsAudit and IsNotRead default to 0, and any int is accepted.
        /// </summary>
        private int m_IsAudit;
        public int IsAudit
        {
            set { m_IsAudit = value; }
            get { return m_IsAudit; }
        }
        private int m_IsNotRead;
        public int IsNotRead
        {
            set { m_IsNotRead = value; }
            get { return m_IsNotRead; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        private int m_Gid;
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        /// <summary>
        /// Reserve is free text that starts as String.Empty.
        /// </summary>
        private string m_Reserve = String.Empty;
        public string Reserve
        {
            set { m_Reserve = value; }
            get { return m_Reserve; }
        }
        private int m_UserType;
        public int UserType
        {
            set { m_UserType = value; }
            get { return m_UserType; }
        }
        /// <summary>
        /// Count is just a stored int, not the size of any collection kept in this class.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
