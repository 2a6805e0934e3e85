/*
 * Holds one serializable record tying P_ID, prodID and ExChangeID together with a count and a
 * state, with no logic of its own.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ChangeProduct
    {
        private int m_P_ID;
        public int P_ID
        {
            set { m_P_ID = value; }
            get { return m_P_ID; }
        }
        private int m_num;
        public int num
        {
            set { m_num = value; }
            get { return m_num; }
        }
        private int m_prodID;
        public int prodID
        {
            set { m_prodID = value; }
            get { return m_prodID; }
        }
        private int m_ExChangeID;
        public int ExChangeID
        {
            set { m_ExChangeID = value; }
            get { return m_ExChangeID; }
        }
        /// <summary>
        /// PState is a decimal, unlike the int state fields in the other classes, so a fractional
        /// value such as 1.5 is kept exactly.
        /// </summary>
        private decimal m_PState;
        public decimal PState
        {
            set { m_PState = value; }
            get { return m_PState; }
        }
    }
}
