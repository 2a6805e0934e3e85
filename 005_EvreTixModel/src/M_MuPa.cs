/*
 * Holds seven values for one record, four ints and three strings, as settable properties. It has
 * no logic of its own: each property reads and writes its own private m_ field directly, so the
 * code that fills it decides what the values mean.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Marked serializable, so the runtime formatter copies the private m_ fields themselves, and
    /// renaming one of them changes the serialized shape.
    /// </summary>
    [Serializable]
    public class M_MuPa
    {
        private int m_P_ID;
        public int P_ID
        {
            set { m_P_ID = value; }
            get { return m_P_ID; }
        }
        private int m_P_PClass;
        public int P_PClass
        {
            set { m_P_PClass = value; }
            get { return m_P_PClass; }
        }
        private int m_P_Class;
        public int P_Class
        {
            set { m_P_Class = value; }
            get { return m_P_Class; }
        }
        /// <summary>
        /// The string fields start as String.Empty, so a new instance reads "" rather than null,
        /// but the setters do no checks and will store null if given it.
        /// </summary>
        private string m_P_Name = String.Empty;
        public string P_Name
        {
            set { m_P_Name = value; }
            get { return m_P_Name; }
        }
        private string m_P_Guige = String.Empty;
        public string P_Guige
        {
            set { m_P_Guige = value; }
            get { return m_P_Guige; }
        }
        private string m_P_Dback = String.Empty;
        public string P_Dback
        {
            set { m_P_Dback = value; }
            get { return m_P_Dback; }
        }
        private int m_P_PageType;
        public int P_PageType
        {
            set { m_P_PageType = value; }
            get { return m_P_PageType; }
        }
    }
}
