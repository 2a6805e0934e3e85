/*
 * Carries several ints and five template strings as one serializable settings object with no
 * constructor logic, so every value starts at 0 or String.Empty until a caller assigns it.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Dinformation
    {
        /// <summary>
        /// Boothstart and Boothnum have no range check, so negative values are stored as given.
        /// </summary>
        private int m_Boothstart;
        public int Boothstart
        {
            set { m_Boothstart = value; }
            get { return m_Boothstart; }
        }
        private int m_Boothnum;
        public int Boothnum
        {
            set { m_Boothnum = value; }
            get { return m_Boothnum; }
        }
        private string m_BootNametop = String.Empty;
        public string BootNametop
        {
            set { m_BootNametop = value; }
            get { return m_BootNametop; }
        }
        /// <summary>
        /// ReCreate and AutoCreate are ints rather than bools, so any int is accepted and stored
        /// unchanged.
        /// </summary>
        private int m_ReCreate;
        public int ReCreate
        {
            set { m_ReCreate = value; }
            get { return m_ReCreate; }
        }
        private int m_AutoCreate;
        public int AutoCreate
        {
            set { m_AutoCreate = value; }
            get { return m_AutoCreate; }
        }
        /// <summary>
        /// The template strings start as String.Empty, but the setters store null if given null, so
        /// readers cannot assume a non-null value once a caller has assigned one.
        /// </summary>
        private string m_BootTopTemp = String.Empty;
        public string BootTopTemp
        {
            set { m_BootTopTemp = value; }
            get { return m_BootTopTemp; }
        }
        private string m_BootRightTemp = String.Empty;
        public string BootRightTemp
        {
            set { m_BootRightTemp = value; }
            get { return m_BootRightTemp; }
        }
        private string m_BootBottomTemp = String.Empty;
        public string BootBottomTemp
        {
            set { m_BootBottomTemp = value; }
            get { return m_BootBottomTemp; }
        }
        private string m_BootProinfoTemp = String.Empty;
        public string BootProinfoTemp
        {
            set { m_BootProinfoTemp = value; }
            get { return m_BootProinfoTemp; }
        }
        private string m_BootProlistTemp = String.Empty;
        public string BootProlistTemp
        {
            set { m_BootProlistTemp = value; }
            get { return m_BootProlistTemp; }
        }
    }
}
