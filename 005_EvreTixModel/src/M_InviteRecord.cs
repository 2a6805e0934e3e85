/*
 * Holds six values of one record as a serializable set of get/set properties with no logic of its
 * own.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_InviteRecord
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private int m_userid;
        public int userid
        {
            set { m_userid = value; }
            get { return m_userid; }
        }
        /// <summary>
        /// Nothing here prevents RecommUserId from equalling userid.
        /// </summary>
        private int m_RecommUserId;
        public int RecommUserId
        {
            set { m_RecommUserId = value; }
            get { return m_RecommUserId; }
        }
        private DateTime m_RegData;
        public DateTime RegData
        {
            set { m_RegData = value; }
            get { return m_RegData; }
        }
        /// <summary>
        /// isValid and isReset are ints, not bools, so any integer is stored and callers must agree
        /// on the values they use.
        /// </summary>
        private int m_isValid;
        public int isValid
        {
            set { m_isValid = value; }
            get { return m_isValid; }
        }
        private int m_isReset;
        public int isReset
        {
            set { m_isReset = value; }
            get { return m_isReset; }
        }
    }
}
