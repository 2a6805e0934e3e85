/*
 * Holds one record of nine values, five of them doubles, behind get/set properties that store each
 * value unchanged. The class computes nothing from the amounts: SettlementAllMoney is not derived
 * from or checked against SuccessfulMoney, ComplianceMoney, ParticipantsMoney or WebSiteMoney, so
 * the code that fills the record must keep any sum or split between them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SettlementInfoList
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_SettlementTitle = String.Empty;
        public string SettlementTitle
        {
            set { m_SettlementTitle = value; }
            get { return m_SettlementTitle; }
        }
        /// <summary>
        /// SettlementID is a string, separate from the int id, so its value is kept as text,
        /// including any leading zeros.
        /// </summary>
        private string m_SettlementID = String.Empty;
        public string SettlementID
        {
            set { m_SettlementID = value; }
            get { return m_SettlementID; }
        }
        private double m_SettlementAllMoney;
        public double SettlementAllMoney
        {
            set { m_SettlementAllMoney = value; }
            get { return m_SettlementAllMoney; }
        }
        private double m_SuccessfulMoney;
        public double SuccessfulMoney
        {
            set { m_SuccessfulMoney = value; }
            get { return m_SuccessfulMoney; }
        }
        private double m_ComplianceMoney;
        public double ComplianceMoney
        {
            set { m_ComplianceMoney = value; }
            get { return m_ComplianceMoney; }
        }
        private double m_ParticipantsMoney;
        public double ParticipantsMoney
        {
            set { m_ParticipantsMoney = value; }
            get { return m_ParticipantsMoney; }
        }
        private double m_WebSiteMoney;
        public double WebSiteMoney
        {
            set { m_WebSiteMoney = value; }
            get { return m_WebSiteMoney; }
        }
        /// <summary>
        /// SettlementTime reads DateTime.MinValue until set.
        /// </summary>
        private DateTime m_SettlementTime;
        public DateTime SettlementTime
        {
            set { m_SettlementTime = value; }
            get { return m_SettlementTime; }
        }
    }
}
