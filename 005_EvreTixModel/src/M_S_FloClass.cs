/*
 * Holds four values of one record as serializable pass-through properties. ParentID is a plain
 * int, so the class neither resolves nor validates it against any other record.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_S_FloClass
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_ClassName = String.Empty;
        public string ClassName
        {
            set { m_ClassName = value; }
            get { return m_ClassName; }
        }
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        /// <summary>
        /// Rows is held as a string rather than a count, and the class never parses it.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}
