/*
 * Pairs an int ID with a string Type as a serializable data holder; Type starts as "" and neither
 * value is checked.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_LoginType
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
    }
}
