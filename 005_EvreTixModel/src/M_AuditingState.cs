/*
 * Pairs a string StateCode with StateName and an int StateType in a serializable object.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_AuditingState
    {
        /// <summary>
        /// StateCode is text, so codes compare as strings: "01" and "1" are different values.
        /// </summary>
        private string m_StateCode = String.Empty;
        public string StateCode
        {
            set { m_StateCode = value; }
            get { return m_StateCode; }
        }
        private string m_StateName = String.Empty;
        public string StateName
        {
            set { m_StateName = value; }
            get { return m_StateName; }
        }
        private int m_StateType;
        public int StateType
        {
            set { m_StateType = value; }
            get { return m_StateType; }
        }
    }
}
