/*
 * Holds one record as eleven private fields, each exposed by a public property whose setter stores
 * the value unchanged and whose getter returns it, with no validation, no events and no links
 * between the fields. [Serializable] lets formatters that honor it write the private m_ fields, so
 * renaming one of them breaks reading data saved under the old name. Strings start as String.Empty
 * and value types at their defaults, so a fresh instance reads 0, 0.0 and DateTime.MinValue until
 * set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RedEnvelope
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private DateTime m_OrderData;
        public DateTime OrderData
        {
            set { m_OrderData = value; }
            get { return m_OrderData; }
        }
        private int m_OrderState;
        public int OrderState
        {
            set { m_OrderState = value; }
            get { return m_OrderState; }
        }
        private double m_DeducFee;
        public double DeducFee
        {
            set { m_DeducFee = value; }
            get { return m_DeducFee; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private string m_RedEnvelope = String.Empty;
        public string RedEnvelope
        {
            set { m_RedEnvelope = value; }
            get { return m_RedEnvelope; }
        }
        private int m_type;
        public int type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private int m_RebateId;
        public int RebateId
        {
            set { m_RebateId = value; }
            get { return m_RebateId; }
        }
        private int m_Adminid;
        public int Adminid
        {
            set { m_Adminid = value; }
            get { return m_Adminid; }
        }
        /// <summary>
        /// PayData is not checked against OrderData, so either time may be set before, after or
        /// equal to the other.
        /// </summary>
        private DateTime m_PayData;
        public DateTime PayData
        {
            set { m_PayData = value; }
            get { return m_PayData; }
        }
    }
}
