/*
 * Holds one payment record: a record ID, a user ID and name, an amount, a payment time, a remark,
 * and three bank strings. The nine-argument constructor and the setters store values unchanged.
 * GM_PayListList returns the names with the same casing as the properties, such as "userID" and
 * "payMoney", in constructor order. Strings are empty only after the parameterless constructor.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_GM_PayList:实体类。
    /// </summary>
    [Serializable]
    public class M_GM_PayList
    {
        public M_GM_PayList()
        { }
        #region Model
        private int m_PL_ID;
        private int m_userID;
        private string m_userName = string.Empty;
        /// <summary>
        /// Held as a double. The class does no rounding and no sign check, so negative or
        /// fractional amounts are kept exactly as passed.
        /// </summary>
        private double m_payMoney;
        private DateTime m_payTime;
        private string m_payRemark = string.Empty;
        private string m_BankName = string.Empty;
        private string m_BankUserName = string.Empty;
        /// <summary>
        /// Kept as a string, so leading zeros and separators stay as supplied.
        /// </summary>
        private string m_BankNumber = string.Empty;
        public M_GM_PayList(int PL_ID, int userID, string userName, double payMoney, DateTime payTime, string payRemark, string BankName, string BankUserName, string BankNumber)
        {
            this.m_PL_ID = PL_ID;
            this.m_userID = userID;
            this.m_userName = userName;
            this.m_payMoney = payMoney;
            this.m_payTime = payTime;
            this.m_payRemark = payRemark;
            this.m_BankName = BankName;
            this.m_BankUserName = BankUserName;
            this.m_BankNumber = BankNumber;
        }
        /// <summary>
        /// Index example: PL_ID is 0, userID 1, userName 2, payMoney 3, and BankNumber is the last,
        /// at 8.
        /// </summary>
        public string[] GM_PayListList()
        {
            string[] col = { "PL_ID", "userID", "userName", "payMoney", "payTime", "payRemark", "BankName", "BankUserName", "BankNumber" };
            return col;
        }
        public int PL_ID
        {
            set { m_PL_ID = value; }
            get { return m_PL_ID; }
        }
        public int userID
        {
            set { m_userID = value; }
            get { return m_userID; }
        }
        public string userName
        {
            set { m_userName = value; }
            get { return m_userName; }
        }
        public double payMoney
        {
            set { m_payMoney = value; }
            get { return m_payMoney; }
        }
        public DateTime payTime
        {
            set { m_payTime = value; }
            get { return m_payTime; }
        }
        public string payRemark
        {
            set { m_payRemark = value; }
            get { return m_payRemark; }
        }
        public string BankName
        {
            set { m_BankName = value; }
            get { return m_BankName; }
        }
        public string BankUserName
        {
            set { m_BankUserName = value; }
            get { return m_BankUserName; }
        }
        public string BankNumber
        {
            set { m_BankNumber = value; }
            get { return m_BankNumber; }
        }
        #endregion Model
    }
}
