/*
 * Holds one row linking four int IDs with an online time, a location string and an entry time. The
 * class has only the parameterless constructor, so every value is set through the properties, and
 * there is no name list.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_Online:实体类。
    /// </summary>
    [Serializable]
    public class M_Game_Online
    {
        public M_Game_Online()
        { }
        #region Model
        private int m_Oid;
        private int m_Gid;
        private int m_Mid;
        private int m_UserID;
        /// <summary>
        /// OnlineTime and InTime are separate values; nothing here keeps them in order. Both read
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime m_OnlineTime;
        /// <summary>
        /// No initializer, so it reads null, not an empty string, until set.
        /// </summary>
        private string m_Location;
        private DateTime m_InTime;
        public int Oid
        {
            set { m_Oid = value; }
            get { return m_Oid; }
        }
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        public int Mid
        {
            set { m_Mid = value; }
            get { return m_Mid; }
        }
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        public DateTime OnlineTime
        {
            set { m_OnlineTime = value; }
            get { return m_OnlineTime; }
        }
        public string Location
        {
            set { m_Location = value; }
            get { return m_Location; }
        }
        public DateTime InTime
        {
            set { m_InTime = value; }
            get { return m_InTime; }
        }
        #endregion Model

    }
}
