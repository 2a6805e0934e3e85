/*
 * Holds nine values of one record as a serializable data holder: three ints and six strings, with
 * no logic. Every property name except M_id starts in lower case, so reflection or data binding by
 * name must use that exact casing.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MiUserInfo
    {
        private int m_M_id;
        public int M_id
        {
            set { m_M_id = value; }
            get { return m_M_id; }
        }
        private int m_userid;
        public int userid
        {
            set { m_userid = value; }
            get { return m_userid; }
        }
        /// <summary>
        /// schoolID is a string, not an int, so it is stored and compared as text.
        /// </summary>
        private string m_schoolID = String.Empty;
        public string schoolID
        {
            set { m_schoolID = value; }
            get { return m_schoolID; }
        }
        private string m_banji = String.Empty;
        public string banji
        {
            set { m_banji = value; }
            get { return m_banji; }
        }
        /// <summary>
        /// prov and city are independent strings, and nothing checks that they agree.
        /// </summary>
        private string m_prov = String.Empty;
        public string prov
        {
            set { m_prov = value; }
            get { return m_prov; }
        }
        private string m_city = String.Empty;
        public string city
        {
            set { m_city = value; }
            get { return m_city; }
        }
        private string m_daike = String.Empty;
        public string daike
        {
            set { m_daike = value; }
            get { return m_daike; }
        }
        private string m_realname = String.Empty;
        public string realname
        {
            set { m_realname = value; }
            get { return m_realname; }
        }
        private int m_type;
        public int type
        {
            set { m_type = value; }
            get { return m_type; }
        }
    }
}
