/*
 * Holds one row of four ints: its own id, a UID, a hailUID and a hail value. They are set through
 * the four-argument constructor or the setters, and Game_HailfellowList names them in that order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_Hailfellow:实体类。
    /// </summary>
    [Serializable]
    public class M_Game_Hailfellow
    {
        public M_Game_Hailfellow()
        { }
        #region Model
        private int m_id;
        private int m_UID;
        private int m_hailUID;
        /// <summary>
        /// Stored as given. The class defines no allowed values, so any int, 0 included, is
        /// accepted.
        /// </summary>
        private int m_hail;
        public M_Game_Hailfellow(int id, int UID, int hailUID, int hail)
        {
            this.m_id = id;
            this.m_UID = UID;
            this.m_hailUID = hailUID;
            this.m_hail = hail;
        }
        /// <summary>
        /// Returns a new four-name array on each call, with "hail" at index 3.
        /// </summary>
        public string[] Game_HailfellowList()
        {
            string[] col = { "id", "UID", "hailUID", "hail" };
            return col;
        }
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        public int UID
        {
            set { m_UID = value; }
            get { return m_UID; }
        }
        public int hailUID
        {
            set { m_hailUID = value; }
            get { return m_hailUID; }
        }
        public int hail
        {
            set { m_hail = value; }
            get { return m_hail; }
        }
        #endregion Model
    }
}
