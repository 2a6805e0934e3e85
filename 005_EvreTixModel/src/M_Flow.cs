/*
 * Holds two strings and an int as settable properties of a serializable class; the strings start
 * as String.Empty and the int as 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Flow
    {
        private string m_FlowName = String.Empty;
        public string FlowName
        {
            set { m_FlowName = value; }
            get { return m_FlowName; }
        }
        private string m_FlowDepict = String.Empty;
        public string FlowDepict
        {
            set { m_FlowDepict = value; }
            get { return m_FlowDepict; }
        }
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
    }
}
