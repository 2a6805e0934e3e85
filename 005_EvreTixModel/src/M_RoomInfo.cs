/*
 * Holds five values of one record, four ints and a bool, as serializable properties with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomInfo
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_RoomId;
        public int RoomId
        {
            set { m_RoomId = value; }
            get { return m_RoomId; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// MarkNum and IsUpMark are stored independently, so setting one does not change the other;
        /// they start at 0 and false.
        /// </summary>
        private int m_MarkNum;
        public int MarkNum
        {
            set { m_MarkNum = value; }
            get { return m_MarkNum; }
        }
        private bool m_IsUpMark;
        public bool IsUpMark
        {
            set { m_IsUpMark = value; }
            get { return m_IsUpMark; }
        }
    }
}
