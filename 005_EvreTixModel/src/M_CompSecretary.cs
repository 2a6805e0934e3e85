/*
 * Stores one M_CompSecretary record as eight read-write properties with private backing fields and
 * no logic. UserName defaults to String.Empty, MaxPrice to 0.0, the int fields to 0 and SetTime to
 * DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CompSecretary
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// MaxPrice is a double, so decimal amounts are held in binary floating point and may not
        /// round-trip exactly; compare such values with a tolerance rather than exact equality.
        /// </summary>
        private double m_MaxPrice;
        public double MaxPrice
        {
            set { m_MaxPrice = value; }
            get { return m_MaxPrice; }
        }
        private int m_Times;
        public int Times
        {
            set { m_Times = value; }
            get { return m_Times; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private DateTime m_SetTime;
        public DateTime SetTime
        {
            set { m_SetTime = value; }
            get { return m_SetTime; }
        }
        private int m_ShopID;
        public int ShopID
        {
            set { m_ShopID = value; }
            get { return m_ShopID; }
        }
    }
}
