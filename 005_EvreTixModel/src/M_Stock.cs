/*
 * Holds nine values for one stock entry in a serializable object. Each property stores and returns
 * its private field with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Stock
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_danju = String.Empty;
        public string danju
        {
            set { m_danju = value; }
            get { return m_danju; }
        }
        /// <summary>
        /// stocktype is an int starting at 0, and this class defines no permitted set of values.
        /// </summary>
        private int m_stocktype;
        public int stocktype
        {
            set { m_stocktype = value; }
            get { return m_stocktype; }
        }
        private string m_proname = String.Empty;
        public string proname
        {
            set { m_proname = value; }
            get { return m_proname; }
        }
        private DateTime m_addtime;
        public DateTime addtime
        {
            set { m_addtime = value; }
            get { return m_addtime; }
        }
        private string m_adduser = String.Empty;
        public string adduser
        {
            set { m_adduser = value; }
            get { return m_adduser; }
        }
        private string m_content = String.Empty;
        public string content
        {
            set { m_content = value; }
            get { return m_content; }
        }
        /// <summary>
        /// proid and proname are independent. Changing one never updates the other.
        /// </summary>
        private int m_proid;
        public int proid
        {
            set { m_proid = value; }
            get { return m_proid; }
        }
        /// <summary>
        /// Pronum accepts any int, negative values included, and starts at 0. Sums over many
        /// entries are computed elsewhere and can overflow int in unchecked code.
        /// </summary>
        private int m_Pronum;
        public int Pronum
        {
            set { m_Pronum = value; }
            get { return m_Pronum; }
        }
    }
}
