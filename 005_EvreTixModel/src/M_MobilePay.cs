/*
 * Holds nine values of one record as a serializable data holder: an int Mid and eight strings,
 * each behind a plain get/set property with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MobilePay
    {
        private int m_Mid;
        public int Mid
        {
            set { m_Mid = value; }
            get { return m_Mid; }
        }
        private string m_Mip = String.Empty;
        public string Mip
        {
            set { m_Mip = value; }
            get { return m_Mip; }
        }
        /// <summary>
        /// Mact1 to Mact3 and MNo1 to MNo3 are six independent strings; nothing ties a numbered
        /// Mact to the MNo with the same number, and unset ones read "".
        /// </summary>
        private string m_Mact1 = String.Empty;
        public string Mact1
        {
            set { m_Mact1 = value; }
            get { return m_Mact1; }
        }
        private string m_Mact2 = String.Empty;
        public string Mact2
        {
            set { m_Mact2 = value; }
            get { return m_Mact2; }
        }
        private string m_Mact3 = String.Empty;
        public string Mact3
        {
            set { m_Mact3 = value; }
            get { return m_Mact3; }
        }
        private string m_MNo1 = String.Empty;
        public string MNo1
        {
            set { m_MNo1 = value; }
            get { return m_MNo1; }
        }
        private string m_MNo2 = String.Empty;
        public string MNo2
        {
            set { m_MNo2 = value; }
            get { return m_MNo2; }
        }
        private string m_MNo3 = String.Empty;
        public string MNo3
        {
            set { m_MNo3 = value; }
            get { return m_MNo3; }
        }
        /// <summary>
        /// LinkUrl is stored as given, and this class neither parses nor validates it.
        /// </summary>
        private string m_LinkUrl = String.Empty;
        public string LinkUrl
        {
            set { m_LinkUrl = value; }
            get { return m_LinkUrl; }
        }
    }
}
