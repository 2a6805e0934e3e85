/*
 * Carries one rebate entry: integer ID, UserID and ShopCount; double BalanceMoney, Scale and
 * Money; and an OrderID string. Money is not computed from Scale or BalanceMoney here, so whatever
 * is assigned to each is kept as is.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Rebates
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
        private double m_BalanceMoney;
        public double BalanceMoney
        {
            set { m_BalanceMoney = value; }
            get { return m_BalanceMoney; }
        }
        private double m_Scale;
        public double Scale
        {
            set { m_Scale = value; }
            get { return m_Scale; }
        }
        private double m_Money;
        public double Money
        {
            set { m_Money = value; }
            get { return m_Money; }
        }
        private int m_ShopCount;
        public int ShopCount
        {
            set { m_ShopCount = value; }
            get { return m_ShopCount; }
        }
        /// <summary>
        /// OrderID is a string here, so it can hold any text, unlike the int OrderID on M_Projects.
        /// </summary>
        private string m_OrderID = String.Empty;
        public string OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
    }
}
