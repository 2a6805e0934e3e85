/*
 * Wraps a single int, AdminId, in a serializable class; it reads 0 until set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_AdminInfo
    {
        private int m_AdminId;
        public int AdminId
        {
            set { m_AdminId = value; }
            get { return m_AdminId; }
        }
    }
}
