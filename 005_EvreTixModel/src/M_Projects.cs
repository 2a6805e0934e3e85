/*
 * Holds one project record as a flat set of properties: integer keys and codes, text details, a
 * decimal price and three timestamps. Nothing is computed or validated. Each setter overwrites its
 * backing field and each getter returns it, so the object only carries values from whatever fills
 * it to whatever reads it.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Runtime serializers that honor the Serializable attribute write out the private backing
    /// fields themselves. Renaming an m_ field therefore changes the serialized form, even when the
    /// property name stays the same.
    /// </summary>
    [Serializable]
    public class M_Projects
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private int m_TypeID;
        public int TypeID
        {
            set { m_TypeID = value; }
            get { return m_TypeID; }
        }
        private int m_OrderID;
        public int OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserInfo = String.Empty;
        public string UserInfo
        {
            set { m_UserInfo = value; }
            get { return m_UserInfo; }
        }
        private string m_Requirements = String.Empty;
        public string Requirements
        {
            set { m_Requirements = value; }
            get { return m_Requirements; }
        }
        /// <summary>
        /// Price is decimal, while the money fields of several other classes here are double.
        /// Mixing them in C# arithmetic needs an explicit cast.
        /// </summary>
        private decimal m_Price;
        public decimal Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
        /// <summary>
        /// BeginTime, CompletionTime and ApplicationTime are DateTime structs that cannot be null.
        /// When unset they hold DateTime.MinValue, so comparing against that value is how an
        /// unassigned time shows here.
        /// </summary>
        private DateTime m_BeginTime;
        public DateTime BeginTime
        {
            set { m_BeginTime = value; }
            get { return m_BeginTime; }
        }
        private string m_Leader = String.Empty;
        public string Leader
        {
            set { m_Leader = value; }
            get { return m_Leader; }
        }
        private string m_WebCoding = String.Empty;
        public string WebCoding
        {
            set { m_WebCoding = value; }
            get { return m_WebCoding; }
        }
        /// <summary>
        /// AuditStatus, ProStatus, Progress and Rating are bare ints with no range enforced. Any
        /// value, including a negative one, is stored as given, and an unset one reads as 0.
        /// </summary>
        private int m_AuditStatus;
        public int AuditStatus
        {
            set { m_AuditStatus = value; }
            get { return m_AuditStatus; }
        }
        private int m_ProStatus;
        public int ProStatus
        {
            set { m_ProStatus = value; }
            get { return m_ProStatus; }
        }
        private int m_Progress;
        public int Progress
        {
            set { m_Progress = value; }
            get { return m_Progress; }
        }
        private DateTime m_CompletionTime;
        public DateTime CompletionTime
        {
            set { m_CompletionTime = value; }
            get { return m_CompletionTime; }
        }
        private int m_Rating;
        public int Rating
        {
            set { m_Rating = value; }
            get { return m_Rating; }
        }
        private string m_Evaluation = String.Empty;
        public string Evaluation
        {
            set { m_Evaluation = value; }
            get { return m_Evaluation; }
        }
        private DateTime m_ApplicationTime;
        public DateTime ApplicationTime
        {
            set { m_ApplicationTime = value; }
            get { return m_ApplicationTime; }
        }
    }
}
