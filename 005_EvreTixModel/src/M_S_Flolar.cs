/*
 * Holds one record of sixteen values behind get/set properties that store and return each value
 * unchanged, with no checks, derived values or shared state. Prices appear in two shapes:
 * Flo_Price, Flo_BookPrice and Flo_FestlPrice are doubles, while Flo_UserPrice is a string, so the
 * class itself never compares or combines them. [Serializable] lets formatters that use it write
 * the private fields, whose names must then stay stable for saved data to load.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_S_Flolar
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Flo_Name = String.Empty;
        public string Flo_Name
        {
            set { m_Flo_Name = value; }
            get { return m_Flo_Name; }
        }
        private double m_Flo_Price;
        public double Flo_Price
        {
            set { m_Flo_Price = value; }
            get { return m_Flo_Price; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private int m_Flo_Type;
        public int Flo_Type
        {
            set { m_Flo_Type = value; }
            get { return m_Flo_Type; }
        }
        /// <summary>
        /// UpdateTimeSet is a double, not a DateTime, so it holds a number rather than a point in
        /// time, and this class does not fix its unit.
        /// </summary>
        private double m_UpdateTimeSet;
        public double UpdateTimeSet
        {
            set { m_UpdateTimeSet = value; }
            get { return m_UpdateTimeSet; }
        }
        private int m_Flo_ClassId;
        public int Flo_ClassId
        {
            set { m_Flo_ClassId = value; }
            get { return m_Flo_ClassId; }
        }
        private string m_Flo_Remark = String.Empty;
        public string Flo_Remark
        {
            set { m_Flo_Remark = value; }
            get { return m_Flo_Remark; }
        }
        private string m_Flo_img = String.Empty;
        public string Flo_img
        {
            set { m_Flo_img = value; }
            get { return m_Flo_img; }
        }
        private string m_Flo_Unit = String.Empty;
        public string Flo_Unit
        {
            set { m_Flo_Unit = value; }
            get { return m_Flo_Unit; }
        }
        private double m_Flo_BookPrice;
        public double Flo_BookPrice
        {
            set { m_Flo_BookPrice = value; }
            get { return m_Flo_BookPrice; }
        }
        private int m_Flo_bookDay;
        public int Flo_bookDay
        {
            set { m_Flo_bookDay = value; }
            get { return m_Flo_bookDay; }
        }
        private int m_Flo_UserType;
        public int Flo_UserType
        {
            set { m_Flo_UserType = value; }
            get { return m_Flo_UserType; }
        }
        /// <summary>
        /// Flo_UserPrice is text, so a value in it is kept exactly as written and is never parsed
        /// here; it starts as String.Empty.
        /// </summary>
        private string m_Flo_UserPrice = String.Empty;
        public string Flo_UserPrice
        {
            set { m_Flo_UserPrice = value; }
            get { return m_Flo_UserPrice; }
        }
        private double m_Flo_FestlPrice;
        public double Flo_FestlPrice
        {
            set { m_Flo_FestlPrice = value; }
            get { return m_Flo_FestlPrice; }
        }
        /// <summary>
        /// Flo_FestPeriod is likewise a string rather than a pair of dates, and nothing checks its
        /// form.
        /// </summary>
        private string m_Flo_FestPeriod = String.Empty;
        public string Flo_FestPeriod
        {
            set { m_Flo_FestPeriod = value; }
            get { return m_Flo_FestPeriod; }
        }
    }
}
