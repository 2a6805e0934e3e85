/*
 * Holds six values of one record, five ints and a DateTime, as plain get/set properties with no
 * validation.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SchemeInfo
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// SIULimit and SILLimit are separate ints with no ordering enforced, and each setter
        /// stores any int, so SIULimit 100 with SILLimit 500 is kept exactly as set.
        /// </summary>
        private int m_SIULimit;
        public int SIULimit
        {
            set { m_SIULimit = value; }
            get { return m_SIULimit; }
        }
        private int m_SILLimit;
        public int SILLimit
        {
            set { m_SILLimit = value; }
            get { return m_SILLimit; }
        }
        private int m_SIAgio;
        public int SIAgio
        {
            set { m_SIAgio = value; }
            get { return m_SIAgio; }
        }
        private int m_SID;
        public int SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
        private DateTime m_SIAddTime;
        public DateTime SIAddTime
        {
            set { m_SIAddTime = value; }
            get { return m_SIAddTime; }
        }
    }
}
