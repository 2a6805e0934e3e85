/*
 * Holds ten values for one record in a serializable object. The properties pass their values
 * straight through to the private fields, and the strings are kept exactly as set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SitePas
    {
        private int m_P_ID;
        public int P_ID
        {
            set { m_P_ID = value; }
            get { return m_P_ID; }
        }
        private int m_S_ID;
        public int S_ID
        {
            set { m_S_ID = value; }
            get { return m_S_ID; }
        }
        private string m_SiteIP = String.Empty;
        public string SiteIP
        {
            set { m_SiteIP = value; }
            get { return m_SiteIP; }
        }
        private string m_SiteAccount = String.Empty;
        public string SiteAccount
        {
            set { m_SiteAccount = value; }
            get { return m_SiteAccount; }
        }
        /// <summary>
        /// SitePas and Pas are separate string fields. Setting one leaves the other unchanged.
        /// </summary>
        private string m_SitePas = String.Empty;
        public string SitePas
        {
            set { m_SitePas = value; }
            get { return m_SitePas; }
        }
        /// <summary>
        /// addTime and endTime are independent. Nothing keeps endTime after addTime, and both
        /// default to DateTime.MinValue.
        /// </summary>
        private DateTime m_addTime;
        public DateTime addTime
        {
            set { m_addTime = value; }
            get { return m_addTime; }
        }
        private DateTime m_endTime;
        public DateTime endTime
        {
            set { m_endTime = value; }
            get { return m_endTime; }
        }
        /// <summary>
        /// states and PasType are ints that start at 0. The class defines no set of permitted
        /// values for them.
        /// </summary>
        private int m_states;
        public int states
        {
            set { m_states = value; }
            get { return m_states; }
        }
        private int m_PasType;
        public int PasType
        {
            set { m_PasType = value; }
            get { return m_PasType; }
        }
        private string m_Pas = String.Empty;
        public string Pas
        {
            set { m_Pas = value; }
            get { return m_Pas; }
        }
    }
}
