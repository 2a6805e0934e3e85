/*
 * Holds one row with two int IDs, two strings and a creation time, set only through the
 * properties, since the class has just the parameterless constructor and no name list.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_Meeting:实体类。
    /// </summary>
    [Serializable]
    public class M_Game_Meeting
    {
        public M_Game_Meeting()
        { }
        #region Model
        private int m_Mid;
        private int m_Gid;
        /// <summary>
        /// State and Music have no initializer, so they read null until set; CreateTime reads
        /// DateTime.MinValue.
        /// </summary>
        private string m_State;
        private string m_Music;
        private DateTime m_CreateTime;
        public int Mid
        {
            set { m_Mid = value; }
            get { return m_Mid; }
        }
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        public string State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        public string Music
        {
            set { m_Music = value; }
            get { return m_Music; }
        }
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        #endregion Model

    }
}
