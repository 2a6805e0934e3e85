/*
 * Holds a CID number and a ClassName string as a serializable pair; ClassName reads empty, not
 * null, until assigned.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Class
    {
        private int m_CID;
        public int CID
        {
            set { m_CID = value; }
            get { return m_CID; }
        }
        private string m_ClassName = String.Empty;
        public string ClassName
        {
            set { m_ClassName = value; }
            get { return m_ClassName; }
        }
    }
}
