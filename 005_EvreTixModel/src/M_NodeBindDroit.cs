/*
 * Holds two int values, NodeId and FID, with no checks; both read 0 until set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_NodeBindDroit
    {
        private int m_NodeId;
        public int NodeId
        {
            set { m_NodeId = value; }
            get { return m_NodeId; }
        }
        private int m_FID;
        public int FID
        {
            set { m_FID = value; }
            get { return m_FID; }
        }
    }
}
