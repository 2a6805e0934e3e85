/*
 * Holds eleven values of one record as a serializable data holder of get/set properties over
 * private fields, with no calculation between them. HonorMoney and Fee are doubles, while State,
 * Type and Count are ints that accept any value.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Honor
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        /// <summary>
        /// OrderData and PayData are separate DateTime values that both start at DateTime.MinValue;
        /// nothing enforces that PayData comes after OrderData or that it is set when State
        /// changes.
        /// </summary>
        private DateTime m_OrderData;
        public DateTime OrderData
        {
            set { m_OrderData = value; }
            get { return m_OrderData; }
        }
        private double m_HonorMoney;
        public double HonorMoney
        {
            set { m_HonorMoney = value; }
            get { return m_HonorMoney; }
        }
        /// <summary>
        /// Fee is stored alongside HonorMoney and is not subtracted from it, so any net figure must
        /// be computed by the caller.
        /// </summary>
        private double m_Fee;
        public double Fee
        {
            set { m_Fee = value; }
            get { return m_Fee; }
        }
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private DateTime m_PayData;
        public DateTime PayData
        {
            set { m_PayData = value; }
            get { return m_PayData; }
        }
        private string m_Payinfo = String.Empty;
        public string Payinfo
        {
            set { m_Payinfo = value; }
            get { return m_Payinfo; }
        }
        private int m_Userid;
        public int Userid
        {
            set { m_Userid = value; }
            get { return m_Userid; }
        }
        private int m_AdminId;
        public int AdminId
        {
            set { m_AdminId = value; }
            get { return m_AdminId; }
        }
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
