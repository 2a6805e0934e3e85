/*
 * Holds five values of one record as pass-through properties over private fields, with no checks
 * and no derived values.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_RoomUser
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
        private int m_UserGradeId;
        public int UserGradeId
        {
            set { m_UserGradeId = value; }
            get { return m_UserGradeId; }
        }
        private int m_VideoRoomHallID;
        public int VideoRoomHallID
        {
            set { m_VideoRoomHallID = value; }
            get { return m_VideoRoomHallID; }
        }
        /// <summary>
        /// IsHallRoom is a separate bool and is not worked out from VideoRoomHallID, so callers set
        /// each of them on its own.
        /// </summary>
        private bool m_IsHallRoom;
        public bool IsHallRoom
        {
            set { m_IsHallRoom = value; }
            get { return m_IsHallRoom; }
        }
    }
}
