/*
 * Holds eleven values for one label definition in a serializable object. Each property stores and
 * returns its backing field as given. Nothing parses the text in LableContent, Derive or
 * Fildsinfo, and nothing relates them to LableType.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ShopLable
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_LableName = String.Empty;
        public string LableName
        {
            set { m_LableName = value; }
            get { return m_LableName; }
        }
        private int m_LableType;
        public int LableType
        {
            set { m_LableType = value; }
            get { return m_LableType; }
        }
        private string m_LableContent = String.Empty;
        public string LableContent
        {
            set { m_LableContent = value; }
            get { return m_LableContent; }
        }
        private string m_LableInfo = String.Empty;
        public string LableInfo
        {
            set { m_LableInfo = value; }
            get { return m_LableInfo; }
        }
        /// <summary>
        /// IsTrue starts false, so a new object reports false until it is set explicitly.
        /// </summary>
        private bool m_IsTrue;
        public bool IsTrue
        {
            set { m_IsTrue = value; }
            get { return m_IsTrue; }
        }
        private string m_LableClass = String.Empty;
        public string LableClass
        {
            set { m_LableClass = value; }
            get { return m_LableClass; }
        }
        /// <summary>
        /// Separator is kept as a whole string, so a separator of several characters stays intact.
        /// Callers that split on it get String.Empty by default and must handle that case
        /// themselves.
        /// </summary>
        private string m_Separator = String.Empty;
        public string Separator
        {
            set { m_Separator = value; }
            get { return m_Separator; }
        }
        /// <summary>
        /// Initial is the only int besides ID and LableType. It starts at 0 and takes any value
        /// with no range check.
        /// </summary>
        private int m_Initial;
        public int Initial
        {
            set { m_Initial = value; }
            get { return m_Initial; }
        }
        private string m_Derive = String.Empty;
        public string Derive
        {
            set { m_Derive = value; }
            get { return m_Derive; }
        }
        private string m_Fildsinfo = String.Empty;
        public string Fildsinfo
        {
            set { m_Fildsinfo = value; }
            get { return m_Fildsinfo; }
        }
    }
}
