/*
 * Holds six values of one record as a serializable data holder with plain get/set properties and
 * no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MTit
    {
        private int m_I_id;
        public int I_id
        {
            set { m_I_id = value; }
            get { return m_I_id; }
        }
        private string m_Iinfo = String.Empty;
        public string Iinfo
        {
            set { m_Iinfo = value; }
            get { return m_Iinfo; }
        }
        /// <summary>
        /// Iurl is stored as given and is not parsed or validated here.
        /// </summary>
        private string m_Iurl = String.Empty;
        public string Iurl
        {
            set { m_Iurl = value; }
            get { return m_Iurl; }
        }
        /// <summary>
        /// Itype, Stype and orderID are unchecked ints defaulting to 0; nothing here sorts
        /// instances by orderID.
        /// </summary>
        private int m_Itype;
        public int Itype
        {
            set { m_Itype = value; }
            get { return m_Itype; }
        }
        private int m_Stype;
        public int Stype
        {
            set { m_Stype = value; }
            get { return m_Stype; }
        }
        private int m_orderID;
        public int orderID
        {
            set { m_orderID = value; }
            get { return m_orderID; }
        }
    }
}
