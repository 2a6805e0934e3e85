/*
 * Carries nine values of one record, six ints, two strings and a DateTime, through get/set
 * properties that store values unchanged. Count is a plain settable property, not a count of
 * anything the class holds, so it reads 0 until a caller sets it.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Search
    {
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private string m_FlieUrl = String.Empty;
        public string FlieUrl
        {
            set { m_FlieUrl = value; }
            get { return m_FlieUrl; }
        }
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        /// <summary>
        /// State, LinkState and LinkType are separate ints, so setting one leaves the others as
        /// they were, and none is range checked.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        private int m_LinkState;
        public int LinkState
        {
            set { m_LinkState = value; }
            get { return m_LinkState; }
        }
        private int m_LinkType;
        public int LinkType
        {
            set { m_LinkType = value; }
            get { return m_LinkType; }
        }
        private DateTime m_Time;
        public DateTime Time
        {
            set { m_Time = value; }
            get { return m_Time; }
        }
    }
}
