/*
 * Gathers eleven values for one record: ints like Mu_ID, Mu_Class and Mu_Num, and strings like
 * Mu_Title, Mu_BackImg and Mu_Xml. Every property simply stores what it is given in its private
 * field. No property is computed from another, and there is no constructor logic, so a fresh
 * instance has all ints at 0 and all strings at String.Empty until a caller fills them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MuTemp
    {
        private int m_Mu_ID;
        public int Mu_ID
        {
            set { m_Mu_ID = value; }
            get { return m_Mu_ID; }
        }
        private int m_Mu_Class;
        public int Mu_Class
        {
            set { m_Mu_Class = value; }
            get { return m_Mu_Class; }
        }
        private string m_Mu_Title = String.Empty;
        public string Mu_Title
        {
            set { m_Mu_Title = value; }
            get { return m_Mu_Title; }
        }
        private string m_Mu_BackImg = String.Empty;
        public string Mu_BackImg
        {
            set { m_Mu_BackImg = value; }
            get { return m_Mu_BackImg; }
        }
        private string m_Mu_Guige = String.Empty;
        public string Mu_Guige
        {
            set { m_Mu_Guige = value; }
            get { return m_Mu_Guige; }
        }
        /// <summary>
        /// Mu_UserChange is an int used as a flag-like value, but any int is accepted because there
        /// is no bool or range check.
        /// </summary>
        private int m_Mu_UserChange;
        public int Mu_UserChange
        {
            set { m_Mu_UserChange = value; }
            get { return m_Mu_UserChange; }
        }
        /// <summary>
        /// Mu_Xml holds text that is never parsed here, so well-formedness is left to whoever reads
        /// it.
        /// </summary>
        private string m_Mu_Xml = String.Empty;
        public string Mu_Xml
        {
            set { m_Mu_Xml = value; }
            get { return m_Mu_Xml; }
        }
        private int m_Mu_PageType;
        public int Mu_PageType
        {
            set { m_Mu_PageType = value; }
            get { return m_Mu_PageType; }
        }
        /// <summary>
        /// Mu_ModelTemp and Mu_PClass are separate ints, and nothing here keeps them consistent
        /// with Mu_Class.
        /// </summary>
        private int m_Mu_ModelTemp;
        public int Mu_ModelTemp
        {
            set { m_Mu_ModelTemp = value; }
            get { return m_Mu_ModelTemp; }
        }
        private int m_Mu_PClass;
        public int Mu_PClass
        {
            set { m_Mu_PClass = value; }
            get { return m_Mu_PClass; }
        }
        private int m_Mu_Num;
        public int Mu_Num
        {
            set { m_Mu_Num = value; }
            get { return m_Mu_Num; }
        }
    }
}
