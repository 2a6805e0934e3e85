/*
 * Serializable data holder of thirteen properties, each a plain get/set over a private field, with
 * none validating or deriving a value. The four string properties start as String.Empty, and the
 * int, float and DateTime ones start at their type defaults.
 */
using System;

namespace EvreTix.Model.Content
{
    [Serializable]
    public class M_Bidding
    {
        private int m_BiddingPlatformID;
        public int BiddingPlatformID
        {
            set { m_BiddingPlatformID = value; }
            get { return m_BiddingPlatformID; }
        }
        private int m_FK_GeneralID;
        public int FK_GeneralID
        {
            set { m_FK_GeneralID = value; }
            get { return m_FK_GeneralID; }
        }
        private int m_FK_UserID;
        public int FK_UserID
        {
            set { m_FK_UserID = value; }
            get { return m_FK_UserID; }
        }
        private string m_UserDescription = String.Empty;
        public string UserDescription
        {
            set { m_UserDescription = value; }
            get { return m_UserDescription; }
        }
        /// <summary>
        /// BidPrices is a float, so it keeps only about seven significant digits; for example,
        /// 123456.78 is stored as 123456.78125.
        /// </summary>
        private float m_BidPrices;
        public float BidPrices
        {
            set { m_BidPrices = value; }
            get { return m_BidPrices; }
        }
        /// <summary>
        /// GetBidFlag and SendContentFlag are ints, not bools, and any int value is accepted.
        /// </summary>
        private int m_GetBidFlag;
        public int GetBidFlag
        {
            set { m_GetBidFlag = value; }
            get { return m_GetBidFlag; }
        }
        /// <summary>
        /// User_QQ and User_Tel are strings, so leading zeros and symbols are kept as entered.
        /// </summary>
        private string m_User_QQ = String.Empty;
        public string User_QQ
        {
            set { m_User_QQ = value; }
            get { return m_User_QQ; }
        }
        private string m_User_Tel = String.Empty;
        public string User_Tel
        {
            set { m_User_Tel = value; }
            get { return m_User_Tel; }
        }
        private string m_Adjunct = String.Empty;
        public string Adjunct
        {
            set { m_Adjunct = value; }
            get { return m_Adjunct; }
        }
        /// <summary>
        /// OverTime and CreateTime are DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_OverTime;
        public DateTime OverTime
        {
            set { m_OverTime = value; }
            get { return m_OverTime; }
        }
        private int m_SendContentFlag;
        public int SendContentFlag
        {
            set { m_SendContentFlag = value; }
            get { return m_SendContentFlag; }
        }
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        /// <summary>
        /// BidingDays is an int, and nothing here ties it to OverTime or CreateTime.
        /// </summary>
        private int m_BidingDays;
        public int BidingDays
        {
            set { m_BidingDays = value; }
            get { return m_BidingDays; }
        }
    }
}
