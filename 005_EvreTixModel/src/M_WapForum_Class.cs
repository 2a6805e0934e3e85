/*
 * Holds three ints and one string in a serializable object with plain pass-through properties.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_WapForum_Class
    {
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
        private int m_ClassId;
        public int ClassId
        {
            set { m_ClassId = value; }
            get { return m_ClassId; }
        }
        /// <summary>
        /// Count is a stored field, not a computed tally, so it changes only when its setter is
        /// called.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
