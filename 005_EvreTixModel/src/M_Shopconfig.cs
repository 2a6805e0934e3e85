/*
 * Holds ten settings in a serializable object with no identifier field. Six of them are bool or
 * string switches and four are ints. Each property stores and returns its field with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Shopconfig
    {
        private bool m_IsOpen;
        public bool IsOpen
        {
            set { m_IsOpen = value; }
            get { return m_IsOpen; }
        }
        /// <summary>
        /// BankInfo is a single free-form string with no structure imposed by this class.
        /// </summary>
        private string m_BankInfo = String.Empty;
        public string BankInfo
        {
            set { m_BankInfo = value; }
            get { return m_BankInfo; }
        }
        private bool m_Anonymity;
        public bool Anonymity
        {
            set { m_Anonymity = value; }
            get { return m_Anonymity; }
        }
        private bool m_Pointcard;
        public bool Pointcard
        {
            set { m_Pointcard = value; }
            get { return m_Pointcard; }
        }
        private bool m_Dummymoney;
        public bool Dummymoney
        {
            set { m_Dummymoney = value; }
            get { return m_Dummymoney; }
        }
        private bool m_Comment;
        public bool Comment
        {
            set { m_Comment = value; }
            get { return m_Comment; }
        }
        /// <summary>
        /// Goodpl, Centerpl and Badpl are independent ints, and nothing keeps them non-negative or
        /// summing to a total. On a fresh object all three are 0, so Goodpl * 100 / (Goodpl +
        /// Centerpl + Badpl) would throw DivideByZeroException.
        /// </summary>
        private int m_Goodpl;
        public int Goodpl
        {
            set { m_Goodpl = value; }
            get { return m_Goodpl; }
        }
        private int m_Centerpl;
        public int Centerpl
        {
            set { m_Centerpl = value; }
            get { return m_Centerpl; }
        }
        private int m_Badpl;
        public int Badpl
        {
            set { m_Badpl = value; }
            get { return m_Badpl; }
        }
        /// <summary>
        /// Auditing is an int here, while M_Student.Auditing is a bool. The same name has different
        /// types in the two classes.
        /// </summary>
        private int m_Auditing;
        public int Auditing
        {
            set { m_Auditing = value; }
            get { return m_Auditing; }
        }
    }
}
