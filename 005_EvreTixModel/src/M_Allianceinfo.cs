/*
 * Groups an int id with four string properties in a serializable class whose setters store values
 * exactly as given.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Allianceinfo
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_alanceName = String.Empty;
        public string alanceName
        {
            set { m_alanceName = value; }
            get { return m_alanceName; }
        }
        /// <summary>
        /// uid and wid are strings, not numbers, so they keep any text, including leading zeros,
        /// and start as String.Empty.
        /// </summary>
        private string m_uid = String.Empty;
        public string uid
        {
            set { m_uid = value; }
            get { return m_uid; }
        }
        /// <summary>
        /// pass is held as the exact string assigned, and [Serializable] includes its backing field
        /// in serialized output like every other field.
        /// </summary>
        private string m_pass = String.Empty;
        public string pass
        {
            set { m_pass = value; }
            get { return m_pass; }
        }
        private string m_wid = String.Empty;
        public string wid
        {
            set { m_wid = value; }
            get { return m_wid; }
        }
    }
}
