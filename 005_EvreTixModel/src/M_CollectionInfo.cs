/*
 * Holds one serializable record linking ModeID, NodeID, ItemID and CollID to a pair of URL strings
 * and a state, with no logic beyond get/set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CollectionInfo
    {
        private int m_C_IID;
        public int C_IID
        {
            set { m_C_IID = value; }
            get { return m_C_IID; }
        }
        private int m_ModeID;
        public int ModeID
        {
            set { m_ModeID = value; }
            get { return m_ModeID; }
        }
        private int m_NodeID;
        public int NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        private int m_ItemID;
        public int ItemID
        {
            set { m_ItemID = value; }
            get { return m_ItemID; }
        }
        private int m_CollID;
        public int CollID
        {
            set { m_CollID = value; }
            get { return m_CollID; }
        }
        /// <summary>
        /// OldUrl and NewUrl are plain strings; nothing checks that they are well-formed URLs or
        /// that they differ from each other.
        /// </summary>
        private string m_OldUrl = String.Empty;
        public string OldUrl
        {
            set { m_OldUrl = value; }
            get { return m_OldUrl; }
        }
        private string m_NewUrl = String.Empty;
        public string NewUrl
        {
            set { m_NewUrl = value; }
            get { return m_NewUrl; }
        }
        /// <summary>
        /// State is an int with no named values; any number is accepted.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        /// <summary>
        /// AddTime is a string here, not a DateTime, so it starts empty and sorts as text: "9:00"
        /// orders after "10:00" under ordinal comparison.
        /// </summary>
        private string m_AddTime = String.Empty;
        public string AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
    }
}
