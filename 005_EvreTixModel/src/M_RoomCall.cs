/*
 * Keeps five values of one record in private fields behind unchecked get/set properties, marked
 * [Serializable].
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomCall
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// UpdateTime is not refreshed when other properties change and holds only what a caller
        /// sets.
        /// </summary>
        private DateTime m_UpdateTime;
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
        /// <summary>
        /// VideoHall and VideoRoomID are separate ints with no rule between them here; each starts
        /// at 0 and accepts any int.
        /// </summary>
        private int m_VideoHall;
        public int VideoHall
        {
            set { m_VideoHall = value; }
            get { return m_VideoHall; }
        }
        private int m_VideoRoomID;
        public int VideoRoomID
        {
            set { m_VideoRoomID = value; }
            get { return m_VideoRoomID; }
        }
    }
}
