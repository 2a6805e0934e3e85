/*
 * Serializable data holder of four int and two string properties, each backed by a private field
 * with no logic. The strings start as String.Empty and the ints at 0.
 */
using System;

namespace EvreTix.Model.Component
{
    [Serializable]
    public class M_ComClassManage
    {
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private string m_ClassTitle = String.Empty;
        public string ClassTitle
        {
            set { m_ClassTitle = value; }
            get { return m_ClassTitle; }
        }
        private string m_explain = String.Empty;
        public string explain
        {
            set { m_explain = value; }
            get { return m_explain; }
        }
        private int m_OrderNum;
        public int OrderNum
        {
            set { m_OrderNum = value; }
            get { return m_OrderNum; }
        }
        /// <summary>
        /// ParentID and ClassID are plain ints; nothing here checks that they refer to existing
        /// rows.
        /// </summary>
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        private int m_ClassID;
        public int ClassID
        {
            set { m_ClassID = value; }
            get { return m_ClassID; }
        }
    }
}
