/*
 * Holds three int values, N_ID, N_ItemID and N_NodeID, as plain properties. Each defaults to 0, so
 * an unassigned id cannot be told apart from an explicit 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MultiNode
    {
        private int m_N_ID;
        public int N_ID
        {
            set { m_N_ID = value; }
            get { return m_N_ID; }
        }
        private int m_N_ItemID;
        public int N_ItemID
        {
            set { m_N_ItemID = value; }
            get { return m_N_ItemID; }
        }
        private int m_N_NodeID;
        public int N_NodeID
        {
            set { m_N_NodeID = value; }
            get { return m_N_NodeID; }
        }
    }
}
