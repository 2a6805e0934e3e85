/*
 * Carries seven values for one record in a serializable object. Each property stores and returns
 * its private field with no validation.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ShopCompete
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_ProID;
        public int ProID
        {
            set { m_ProID = value; }
            get { return m_ProID; }
        }
        /// <summary>
        /// PMoney is a binary double, so a value such as 0.1 is held only approximately. Adding
        /// many such values can leave tiny remainders, so rounding is up to callers.
        /// </summary>
        private double m_PMoney;
        public double PMoney
        {
            set { m_PMoney = value; }
            get { return m_PMoney; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private int m_ShopType;
        public int ShopType
        {
            set { m_ShopType = value; }
            get { return m_ShopType; }
        }
        private int m_ShopNum;
        public int ShopNum
        {
            set { m_ShopNum = value; }
            get { return m_ShopNum; }
        }
    }
}
