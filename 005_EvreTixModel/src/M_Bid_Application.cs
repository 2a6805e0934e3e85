/*
 * Holds one bid application record as a serializable bag of eight values, each behind a get/set
 * property that stores and returns it unchanged, filled either one property at a time or all at
 * once through the full constructor.
 */
using System;
namespace EvreTix.Model
{
    //竞价申请实体类
    [Serializable]
    public class M_Bid_Application
    {
        /// <summary>
        /// Because the class is marked Serializable, these private fields rather than the
        /// properties make up its serialized form, so renaming or retyping them changes that form.
        /// </summary>
        private int m_ID;
        private int m_UserID;
        private string m_KeyWord;
        private int m_Qualify;
        private int m_Website;
        private int m_Life;
        private DateTime m_PayTime;
        private string m_Payment;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        public string KeyWord
        {
            get { return m_KeyWord; }
            set { m_KeyWord = value; }
        }

        public int Qualify
        {
            get { return m_Qualify; }
            set { m_Qualify = value; }
        }

        public int Website
        {
            get { return m_Website; }
            set { m_Website = value; }
        }

        public int Life
        {
            get { return m_Life; }
            set { m_Life = value; }
        }

        public DateTime PayTime
        {
            get { return m_PayTime; }
            set { m_PayTime = value; }
        }

        public string Payment
        {
            get { return m_Payment; }
            set { m_Payment = value; }
        }

        /// <summary>
        /// Leaves the ints at 0, the strings null and PayTime at DateTime.MinValue until each is
        /// set.
        /// </summary>
        public M_Bid_Application()
        { }
        //构造函数
        public M_Bid_Application( int id  ,string keyword,int qualify , int website ,int life , DateTime paytime , string payment,int UserID)
        {
            // UserID is the last constructor argument but the second field assigned, so positional
            // callers must pass it after payment.
            this.m_ID = id;
            this.m_UserID = UserID;
            this.m_KeyWord = keyword;
            this.m_Qualify = qualify;
            this.m_Website = website;
            this.m_Life = life;
            this.m_PayTime = paytime;
            this.m_Payment = payment;
        }
    }
}
