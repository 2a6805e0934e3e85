/*
 * Carries seven values for one record: five ints such as U_PageID and U_Pagenum, plus the strings
 * U_PageUrl and U_Xml. Every property is a plain get/set pair over its private field, with no
 * validation, defaults beyond the initialisers, or computed values.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Serializable through its private fields, so those field names become part of any serialized
    /// copy.
    /// </summary>
    [Serializable]
    public class M_MuPage
    {
        private int m_U_PageID;
        public int U_PageID
        {
            set { m_U_PageID = value; }
            get { return m_U_PageID; }
        }
        private int m_U_PClass;
        public int U_PClass
        {
            set { m_U_PClass = value; }
            get { return m_U_PClass; }
        }
        private int m_U_Class;
        public int U_Class
        {
            set { m_U_Class = value; }
            get { return m_U_Class; }
        }
        private int m_U_Pagenum;
        public int U_Pagenum
        {
            set { m_U_Pagenum = value; }
            get { return m_U_Pagenum; }
        }
        private string m_U_PageUrl = String.Empty;
        public string U_PageUrl
        {
            set { m_U_PageUrl = value; }
            get { return m_U_PageUrl; }
        }
        /// <summary>
        /// U_Xml is kept as raw text, and nothing here parses or checks it, so malformed content
        /// passes through unchanged.
        /// </summary>
        private string m_U_Xml = String.Empty;
        public string U_Xml
        {
            set { m_U_Xml = value; }
            get { return m_U_Xml; }
        }
        private int m_U_Tid;
        public int U_Tid
        {
            set { m_U_Tid = value; }
            get { return m_U_Tid; }
        }
    }
}
