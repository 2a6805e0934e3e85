/*
 * Holds one payment record of nineteen settable values plus the read-only IsNull. The two
 * constructors differ only in how IsNull is set: the parameterless one leaves it false. Amounts
 * use three properties of different types: MoneyPay and MoneyTrue are decimal, while MoneyReal is
 * an int. There is also an int Status next to a bool CStatus, and neither is derived from the
 * other.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Payment
    {
        /// <summary>
        /// Leaves every field at its initial value, so IsNull is false, the ints are 0, the
        /// decimals are 0m and the strings are "".
        /// </summary>
        public M_Payment()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_Payment(bool isNull)
        {
            // The constructor is the only place that sets m_IsNull, because IsNull has no setter.
            m_IsNull = isNull;
        }

        /// <summary>
        /// Although IsNull is get-only, m_IsNull is a field of a serializable class, so its value
        /// still travels in a serialized copy.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_Status;
        public int Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        private string m_PlatformInfo = String.Empty;
        public string PlatformInfo
        {
            set { m_PlatformInfo = value; }
            get { return m_PlatformInfo; }
        }
        /// <summary>
        /// SuccessTime and PayTime both default to DateTime.MinValue, and nothing orders one
        /// relative to the other.
        /// </summary>
        private DateTime m_SuccessTime;
        public DateTime SuccessTime
        {
            set { m_SuccessTime = value; }
            get { return m_SuccessTime; }
        }
        private DateTime m_PayTime;
        public DateTime PayTime
        {
            set { m_PayTime = value; }
            get { return m_PayTime; }
        }
        /// <summary>
        /// CStatus is a bool separate from the int Status, and setting one does not change the
        /// other.
        /// </summary>
        private bool m_CStatus;
        public bool CStatus
        {
            set { m_CStatus = value; }
            get { return m_CStatus; }
        }
        /// <summary>
        /// MoneyTrue is a decimal, so decimal fractions such as 0.10 are stored exactly.
        /// </summary>
        private decimal m_MoneyTrue;
        public decimal MoneyTrue
        {
            set { m_MoneyTrue = value; }
            get { return m_MoneyTrue; }
        }
        private string m_PaymentNum = String.Empty;
        public string PaymentNum
        {
            set { m_PaymentNum = value; }
            get { return m_PaymentNum; }
        }
        private string m_UseSicon = String.Empty;
        public string UseSicon
        {
            set { m_UseSicon = value; }
            get { return m_UseSicon; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_PayNo = String.Empty;
        public string PayNo
        {
            set { m_PayNo = value; }
            get { return m_PayNo; }
        }
        private string m_UsePurse = String.Empty;
        public string UsePurse
        {
            set { m_UsePurse = value; }
            get { return m_UsePurse; }
        }
        /// <summary>
        /// MoneyReal is an int, so a decimal amount needs an explicit cast before assignment, and
        /// the cast drops the fraction; for example, (int)12.75m gives 12.
        /// </summary>
        private int m_MoneyReal;
        public int MoneyReal
        {
            set { m_MoneyReal = value; }
            get { return m_MoneyReal; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private int m_PaymentID;
        public int PaymentID
        {
            set { m_PaymentID = value; }
            get { return m_PaymentID; }
        }
        /// <summary>
        /// MoneyPay is not computed from MoneyTrue or MoneyReal; all three are set independently.
        /// </summary>
        private decimal m_MoneyPay;
        public decimal MoneyPay
        {
            set { m_MoneyPay = value; }
            get { return m_MoneyPay; }
        }
        private int m_PayPlatID;
        public int PayPlatID
        {
            set { m_PayPlatID = value; }
            get { return m_PayPlatID; }
        }
        /// <summary>
        /// AlipayNO, PayNo and PaymentNum are separate strings, and no format is checked on any of
        /// them.
        /// </summary>
        private string m_AlipayNO = String.Empty;
        public string AlipayNO
        {
            set { m_AlipayNO = value; }
            get { return m_AlipayNO; }
        }
    }
}
