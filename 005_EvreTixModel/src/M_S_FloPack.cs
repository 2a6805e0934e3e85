/*
 * Holds six values of one record as pass-through properties, three ints, two strings and one
 * double, with no validation and nothing computed.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_S_FloPack
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_PackName = String.Empty;
        public string PackName
        {
            set { m_PackName = value; }
            get { return m_PackName; }
        }
        /// <summary>
        /// PackPrice is kept as its own value and is not summed from any other record's prices; it
        /// starts at 0.0 and takes any double.
        /// </summary>
        private double m_PackPrice;
        public double PackPrice
        {
            set { m_PackPrice = value; }
            get { return m_PackPrice; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private int m_SID;
        public int SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
    }
}
