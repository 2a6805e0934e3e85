/*
 * Carries one project type as an integer key plus two strings. The strings start empty, and every
 * property stores and returns its value unchanged.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ProjectType
    {
        /// <summary>
        /// ProjectTypeID reads 0 until it is set.
        /// </summary>
        private int m_ProjectTypeID;
        public int ProjectTypeID
        {
            set { m_ProjectTypeID = value; }
            get { return m_ProjectTypeID; }
        }
        private string m_ProjectTypeName = String.Empty;
        public string ProjectTypeName
        {
            set { m_ProjectTypeName = value; }
            get { return m_ProjectTypeName; }
        }
        private string m_ProjectTypeInfo = String.Empty;
        public string ProjectTypeInfo
        {
            set { m_ProjectTypeInfo = value; }
            get { return m_ProjectTypeInfo; }
        }
    }
}
