/*
 * Holds one rebate order line as flat data: an order number and state, dates, the order amount,
 * several double money values, item count with unit and total price, user and parent-user strings,
 * and a remark. Nothing is computed here. MerSumPrice is stored, not derived from MerNum and
 * MerPrice. Commision, ParentRebate and ParentPRebate are not derived from OrderMoney either, so
 * keeping them consistent falls to whatever code sets them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RebateOrder
    {
        /// <summary>
        /// Count comes first but is an ordinary int property like the rest, and it reads 0 until
        /// assigned.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_OrderNo = String.Empty;
        public string OrderNo
        {
            set { m_OrderNo = value; }
            get { return m_OrderNo; }
        }
        /// <summary>
        /// WebsiteId, UnionId and UserId are strings, not ints, so numeric ids must be converted
        /// before assignment. Sorting them as text puts "10" before "9".
        /// </summary>
        private string m_WebsiteId = String.Empty;
        public string WebsiteId
        {
            set { m_WebsiteId = value; }
            get { return m_WebsiteId; }
        }
        private int m_OrderState;
        public int OrderState
        {
            set { m_OrderState = value; }
            get { return m_OrderState; }
        }
        /// <summary>
        /// OrderData and OrderFbackData default to DateTime.MinValue, and nothing keeps the second
        /// after the first.
        /// </summary>
        private DateTime m_OrderData;
        public DateTime OrderData
        {
            set { m_OrderData = value; }
            get { return m_OrderData; }
        }
        private double m_OrderMoney;
        public double OrderMoney
        {
            set { m_OrderMoney = value; }
            get { return m_OrderMoney; }
        }
        private double m_ProfileMoney;
        public double ProfileMoney
        {
            set { m_ProfileMoney = value; }
            get { return m_ProfileMoney; }
        }
        private double m_Commision;
        public double Commision
        {
            set { m_Commision = value; }
            get { return m_Commision; }
        }
        private DateTime m_OrderFbackData;
        public DateTime OrderFbackData
        {
            set { m_OrderFbackData = value; }
            get { return m_OrderFbackData; }
        }
        private string m_UnionId = String.Empty;
        public string UnionId
        {
            set { m_UnionId = value; }
            get { return m_UnionId; }
        }
        private string m_UserId = String.Empty;
        public string UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// ParentRebate and ParentPRebate are separate doubles paired with the ParentUser and
        /// ParentPUser strings. No member links each amount to its user, so callers must set them
        /// together.
        /// </summary>
        private double m_ParentRebate;
        public double ParentRebate
        {
            set { m_ParentRebate = value; }
            get { return m_ParentRebate; }
        }
        private double m_ParentPRebate;
        public double ParentPRebate
        {
            set { m_ParentPRebate = value; }
            get { return m_ParentPRebate; }
        }
        private string m_Shopsite = String.Empty;
        public string Shopsite
        {
            set { m_Shopsite = value; }
            get { return m_Shopsite; }
        }
        private int m_MerNum;
        public int MerNum
        {
            set { m_MerNum = value; }
            get { return m_MerNum; }
        }
        /// <summary>
        /// For a line with MerNum 3 and MerPrice 2.5, a consistent MerSumPrice is 7.5. The class
        /// still stores whatever value is set, even one that does not match that product.
        /// </summary>
        private double m_MerPrice;
        public double MerPrice
        {
            set { m_MerPrice = value; }
            get { return m_MerPrice; }
        }
        private double m_MerSumPrice;
        public double MerSumPrice
        {
            set { m_MerSumPrice = value; }
            get { return m_MerSumPrice; }
        }
        private string m_ParentUser = String.Empty;
        public string ParentUser
        {
            set { m_ParentUser = value; }
            get { return m_ParentUser; }
        }
        private string m_ParentPUser = String.Empty;
        public string ParentPUser
        {
            set { m_ParentPUser = value; }
            get { return m_ParentPUser; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
    }
}
