/*
 * Stores the values of one bank entry as read/write properties over private fields, with an int
 * pair of identifiers followed by free-text strings. Strings default to String.Empty. No property
 * is checked or derived, and the Serializable mark exposes the private field names to field-based
 * formatters.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserBank
    {
        private int m_Bank_ID;
        public int Bank_ID
        {
            set { m_Bank_ID = value; }
            get { return m_Bank_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_BankName = String.Empty;
        public string BankName
        {
            set { m_BankName = value; }
            get { return m_BankName; }
        }
        private string m_BankUserName = String.Empty;
        public string BankUserName
        {
            set { m_BankUserName = value; }
            get { return m_BankUserName; }
        }
        /// <summary>
        /// Kept as a string, so leading zeros survive and the length is not bound by any numeric
        /// range. No digit check is made.
        /// </summary>
        private string m_BankNumber = String.Empty;
        public string BankNumber
        {
            set { m_BankNumber = value; }
            get { return m_BankNumber; }
        }
        /// <summary>
        /// CardType is free text rather than a number or enumeration, so any string, empty
        /// included, is accepted.
        /// </summary>
        private string m_CardType = String.Empty;
        public string CardType
        {
            set { m_CardType = value; }
            get { return m_CardType; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
    }
}
