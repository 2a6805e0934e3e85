/*
 * Serializable data holder of nine properties over private fields, with no logic. There are five
 * strings that start as String.Empty and four ints that start at 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Accountinfo
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_BankOfDeposit = String.Empty;
        public string BankOfDeposit
        {
            set { m_BankOfDeposit = value; }
            get { return m_BankOfDeposit; }
        }
        private string m_NameOfDeposit = String.Empty;
        public string NameOfDeposit
        {
            set { m_NameOfDeposit = value; }
            get { return m_NameOfDeposit; }
        }
        /// <summary>
        /// Account and CardID are strings, so leading zeros and long digit runs are kept exactly as
        /// entered.
        /// </summary>
        private string m_Account = String.Empty;
        public string Account
        {
            set { m_Account = value; }
            get { return m_Account; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private string m_CardID = String.Empty;
        public string CardID
        {
            set { m_CardID = value; }
            get { return m_CardID; }
        }
        /// <summary>
        /// Lock is an int rather than a bool, and any value is accepted.
        /// </summary>
        private int m_Lock;
        public int Lock
        {
            set { m_Lock = value; }
            get { return m_Lock; }
        }
        /// <summary>
        /// UserId and PayId are plain ints; nothing here checks them against other records.
        /// </summary>
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        private int m_PayId;
        public int PayId
        {
            set { m_PayId = value; }
            get { return m_PayId; }
        }
    }
}
