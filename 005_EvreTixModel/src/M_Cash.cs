/*
 * Holds one record of money, account and time details as a serializable set of get/set properties,
 * with no checks between its fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Cash
    {
        /// <summary>
        /// yState is a plain int; the class attaches no meaning to any particular value.
        /// </summary>
        private int m_yState;
        public int yState
        {
            set { m_yState = value; }
            get { return m_yState; }
        }
        /// <summary>
        /// eTime and sTime are independent: nothing prevents eTime from preceding sTime, and both
        /// read DateTime.MinValue until set.
        /// </summary>
        private DateTime m_eTime;
        public DateTime eTime
        {
            set { m_eTime = value; }
            get { return m_eTime; }
        }
        private int m_Y_ID;
        public int Y_ID
        {
            set { m_Y_ID = value; }
            get { return m_Y_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_YName = String.Empty;
        public string YName
        {
            set { m_YName = value; }
            get { return m_YName; }
        }
        /// <summary>
        /// money is a double, so amounts like 0.1 are held only approximately in binary.
        /// </summary>
        private double m_money;
        public double money
        {
            set { m_money = value; }
            get { return m_money; }
        }
        private DateTime m_sTime;
        public DateTime sTime
        {
            set { m_sTime = value; }
            get { return m_sTime; }
        }
        private string m_Account = String.Empty;
        public string Account
        {
            set { m_Account = value; }
            get { return m_Account; }
        }
        private string m_Bank = String.Empty;
        public string Bank
        {
            set { m_Bank = value; }
            get { return m_Bank; }
        }
    }
}
