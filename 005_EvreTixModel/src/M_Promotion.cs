/*
 * Holds one promotion entry: two integer keys and four strings, all plain pass-through properties.
 * The strings default to String.Empty instead of null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Promotion
    {
        /// <summary>
        /// C# names are case-sensitive, so callers must use the lower-case id, userId and type
        /// exactly as written here.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private int m_userId;
        public int userId
        {
            set { m_userId = value; }
            get { return m_userId; }
        }
        private string m_LinkUrl = String.Empty;
        public string LinkUrl
        {
            set { m_LinkUrl = value; }
            get { return m_LinkUrl; }
        }
        private string m_PromoUrl = String.Empty;
        public string PromoUrl
        {
            set { m_PromoUrl = value; }
            get { return m_PromoUrl; }
        }
        private string m_type = String.Empty;
        public string type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        private string m_AllinaceUrl = String.Empty;
        public string AllinaceUrl
        {
            set { m_AllinaceUrl = value; }
            get { return m_AllinaceUrl; }
        }
    }
}
