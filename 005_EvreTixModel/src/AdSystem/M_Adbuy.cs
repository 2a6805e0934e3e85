/*
 * Serializable data holder with twelve get/set properties over private fields and no logic. The
 * string properties start as String.Empty, while the numbers, Price, Audit and the two DateTime
 * values start at their type defaults.
 */
using System;

namespace EvreTix.Model.AdSystem
{
    [Serializable]
    public class M_Adbuy
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_ADID;
        public int ADID
        {
            set { m_ADID = value; }
            get { return m_ADID; }
        }
        private int m_ShowTime;
        public int ShowTime
        {
            set { m_ShowTime = value; }
            get { return m_ShowTime; }
        }
        private int m_Scale;
        public int Scale
        {
            set { m_Scale = value; }
            get { return m_Scale; }
        }
        /// <summary>
        /// Price is decimal, so amounts are held without binary floating-point rounding.
        /// </summary>
        private decimal m_Price;
        public decimal Price
        {
            set { m_Price = value; }
            get { return m_Price; }
        }
        /// <summary>
        /// Content and Files never start as null, so string members can be used on a fresh
        /// instance.
        /// </summary>
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        private string m_Files = String.Empty;
        public string Files
        {
            set { m_Files = value; }
            get { return m_Files; }
        }
        /// <summary>
        /// Ptime and Time are DateTime.MinValue until set.
        /// </summary>
        private DateTime m_Ptime;
        public DateTime Ptime
        {
            set { m_Ptime = value; }
            get { return m_Ptime; }
        }
        private int m_UID;
        public int UID
        {
            set { m_UID = value; }
            get { return m_UID; }
        }
        private DateTime m_Time;
        public DateTime Time
        {
            set { m_Time = value; }
            get { return m_Time; }
        }
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        /// <summary>
        /// Audit is false on a new instance.
        /// </summary>
        private bool m_Audit;
        public bool Audit
        {
            set { m_Audit = value; }
            get { return m_Audit; }
        }
    }
}
