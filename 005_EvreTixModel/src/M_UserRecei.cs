/*
 * Groups ten values, three ints and seven strings, into one serializable record. Every property
 * simply reads or writes its private backing field, so the class keeps no rule between them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserRecei
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// Each string field starts as String.Empty, so a new instance never returns null. That
        /// holds only until a setter is handed null, which is then stored and returned as is.
        /// </summary>
        private string m_ReceivName = String.Empty;
        public string ReceivName
        {
            set { m_ReceivName = value; }
            get { return m_ReceivName; }
        }
        private string m_Street = String.Empty;
        public string Street
        {
            set { m_Street = value; }
            get { return m_Street; }
        }
        private string m_Zipcode = String.Empty;
        public string Zipcode
        {
            set { m_Zipcode = value; }
            get { return m_Zipcode; }
        }
        private string m_phone = String.Empty;
        public string phone
        {
            set { m_phone = value; }
            get { return m_phone; }
        }
        private string m_MobileNum = String.Empty;
        public string MobileNum
        {
            set { m_MobileNum = value; }
            get { return m_MobileNum; }
        }
        /// <summary>
        /// isDefault is an int, so nothing limits it to two values; with the field unset it reads
        /// 0.
        /// </summary>
        private int m_isDefault;
        public int isDefault
        {
            set { m_isDefault = value; }
            get { return m_isDefault; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_Provinces = String.Empty;
        public string Provinces
        {
            set { m_Provinces = value; }
            get { return m_Provinces; }
        }
        /// <summary>
        /// Email is kept as given; no format check happens here.
        /// </summary>
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
    }
}
