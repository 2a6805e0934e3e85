/*
 * Holds seven values of one record as a serializable data holder whose properties read and write
 * private fields with no checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Keyword
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Tag = String.Empty;
        public string Tag
        {
            set { m_Tag = value; }
            get { return m_Tag; }
        }
        /// <summary>
        /// count is a plain int with no increment method, so an update is a read-add-assign in the
        /// caller, and nothing here guards against passing int.MaxValue.
        /// </summary>
        private int m_count;
        public int count
        {
            set { m_count = value; }
            get { return m_count; }
        }
        /// <summary>
        /// SeachData, StorageData and UpdateTime are three independent DateTime values starting at
        /// DateTime.MinValue, and no order among them is enforced.
        /// </summary>
        private DateTime m_SeachData;
        public DateTime SeachData
        {
            set { m_SeachData = value; }
            get { return m_SeachData; }
        }
        private DateTime m_StorageData;
        public DateTime StorageData
        {
            set { m_StorageData = value; }
            get { return m_StorageData; }
        }
        private string m_otherinfo = String.Empty;
        public string otherinfo
        {
            set { m_otherinfo = value; }
            get { return m_otherinfo; }
        }
        private DateTime m_UpdateTime;
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
    }
}
