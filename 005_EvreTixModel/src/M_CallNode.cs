/*
 * Holds an int C_Nid, a CName string and an int Ctype in a serializable object.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CallNode
    {
        private int m_C_Nid;
        public int C_Nid
        {
            set { m_C_Nid = value; }
            get { return m_C_Nid; }
        }
        private string m_CName = String.Empty;
        public string CName
        {
            set { m_CName = value; }
            get { return m_CName; }
        }
        /// <summary>
        /// Ctype accepts any int; an unset instance reads 0.
        /// </summary>
        private int m_Ctype;
        public int Ctype
        {
            set { m_Ctype = value; }
            get { return m_Ctype; }
        }
    }
}
