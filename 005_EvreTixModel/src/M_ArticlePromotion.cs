/*
 * Holds nine settable properties for one serializable record. The two bool flags and the two
 * DateTime values are independent fields, so setting IsBalance does not fill BalanceTime, and the
 * class keeps no rule between them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ArticlePromotion
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private int m_PromotionUserId;
        public int PromotionUserId
        {
            set { m_PromotionUserId = value; }
            get { return m_PromotionUserId; }
        }
        private int m_CartProId;
        public int CartProId
        {
            set { m_CartProId = value; }
            get { return m_CartProId; }
        }
        /// <summary>
        /// PromotionUrl is stored as plain text with no URL parsing, so a malformed value is kept
        /// unchanged.
        /// </summary>
        private string m_PromotionUrl = String.Empty;
        public string PromotionUrl
        {
            set { m_PromotionUrl = value; }
            get { return m_PromotionUrl; }
        }
        private bool m_IsBalance;
        public bool IsBalance
        {
            set { m_IsBalance = value; }
            get { return m_IsBalance; }
        }
        /// <summary>
        /// IsEnable defaults to false, so a new instance reads as not enabled until it is set to
        /// true.
        /// </summary>
        private bool m_IsEnable;
        public bool IsEnable
        {
            set { m_IsEnable = value; }
            get { return m_IsEnable; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// BalanceTime stays DateTime.MinValue until assigned, even when IsBalance is true.
        /// </summary>
        private DateTime m_BalanceTime;
        public DateTime BalanceTime
        {
            set { m_BalanceTime = value; }
            get { return m_BalanceTime; }
        }
        private int m_RebatesId;
        public int RebatesId
        {
            set { m_RebatesId = value; }
            get { return m_RebatesId; }
        }
    }
}
