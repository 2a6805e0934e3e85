/*
 * Holds one M_CompleteHistory record as twelve get/set properties over private fields, with no
 * validation or behaviour. IP, Remark and CouType start as String.Empty, BidPrice at 0.0, the
 * remaining ints at 0 and AddTime at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CompleteHistory
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        private int m_BidType;
        public int BidType
        {
            set { m_BidType = value; }
            get { return m_BidType; }
        }
        private double m_BidPrice;
        public double BidPrice
        {
            set { m_BidPrice = value; }
            get { return m_BidPrice; }
        }
        /// <summary>
        /// IP is free text: no address parsing or length limit is applied, so any string, including
        /// null, can be assigned.
        /// </summary>
        private string m_IP = String.Empty;
        public string IP
        {
            set { m_IP = value; }
            get { return m_IP; }
        }
        private int m_ShopId;
        public int ShopId
        {
            set { m_ShopId = value; }
            get { return m_ShopId; }
        }
        /// <summary>
        /// CompeteID is a bare int; the class holds no reference to any other object, so callers
        /// must resolve any link to another record themselves.
        /// </summary>
        private int m_CompeteID;
        public int CompeteID
        {
            set { m_CompeteID = value; }
            get { return m_CompeteID; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private int m_ComeType;
        public int ComeType
        {
            set { m_ComeType = value; }
            get { return m_ComeType; }
        }
        /// <summary>
        /// CouType is a string while BidType and ComeType are ints, so comparisons against CouType
        /// are text comparisons and are case- and whitespace-sensitive.
        /// </summary>
        private string m_CouType = String.Empty;
        public string CouType
        {
            set { m_CouType = value; }
            get { return m_CouType; }
        }
        private int m_CState;
        public int CState
        {
            set { m_CState = value; }
            get { return m_CState; }
        }
    }
}
