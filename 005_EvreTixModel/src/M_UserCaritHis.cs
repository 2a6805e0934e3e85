/*
 * Records one history entry as read/write properties: ints for the identifiers and UserCarit, a
 * DateTime, and two strings. Nothing is computed or validated, strings start as String.Empty, and
 * the Serializable mark writes the private fields by name.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserCaritHis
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
        /// <summary>
        /// UserCarit is an int, so a fractional value cannot be stored and the setter accepts
        /// negatives as well as positives.
        /// </summary>
        private int m_UserCarit;
        public int UserCarit
        {
            set { m_UserCarit = value; }
            get { return m_UserCarit; }
        }
        private DateTime m_HisTime;
        public DateTime HisTime
        {
            set { m_HisTime = value; }
            get { return m_HisTime; }
        }
        /// <summary>
        /// Operator is an int while OperatorIP is a separate string, so setting one leaves the
        /// other at its default.
        /// </summary>
        private int m_Operator;
        public int Operator
        {
            set { m_Operator = value; }
            get { return m_Operator; }
        }
        private string m_Detail = String.Empty;
        public string Detail
        {
            set { m_Detail = value; }
            get { return m_Detail; }
        }
        private string m_OperatorIP = String.Empty;
        public string OperatorIP
        {
            set { m_OperatorIP = value; }
            get { return m_OperatorIP; }
        }
    }
}
