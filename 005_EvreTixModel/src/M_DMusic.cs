/*
 * Stores one M_DMusic record as five read-write properties with private backing fields and no
 * logic; MusicName and MusicUrl start as String.Empty.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_DMusic
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_MusicName = String.Empty;
        public string MusicName
        {
            set { m_MusicName = value; }
            get { return m_MusicName; }
        }
        private string m_MusicUrl = String.Empty;
        public string MusicUrl
        {
            set { m_MusicUrl = value; }
            get { return m_MusicUrl; }
        }
        /// <summary>
        /// IsTrue is an int rather than a bool, so any integer is accepted, and its meaning is set
        /// only by the code that reads it.
        /// </summary>
        private int m_IsTrue;
        public int IsTrue
        {
            set { m_IsTrue = value; }
            get { return m_IsTrue; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
    }
}
