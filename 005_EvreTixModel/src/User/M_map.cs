/*
 * Serializable holder of integers mid, uid and lz, strings lx, ly and type, a bool flag and a
 * CreateTime timestamp, all as direct get/set properties.
 */
using System;

namespace EvreTix.Model.User
{
    [Serializable]
    public class M_map
    {
        private int m_mid;
        public int mid
        {
            set { m_mid = value; }
            get { return m_mid; }
        }
        private int m_uid;
        public int uid
        {
            set { m_uid = value; }
            get { return m_uid; }
        }
        /// <summary>
        /// lx and ly are strings while lz is an int, so the two strings are neither parsed nor
        /// validated here and can hold any text, including an empty string.
        /// </summary>
        private string m_lx = String.Empty;
        public string lx
        {
            set { m_lx = value; }
            get { return m_lx; }
        }
        private string m_ly = String.Empty;
        public string ly
        {
            set { m_ly = value; }
            get { return m_ly; }
        }
        private int m_lz;
        public int lz
        {
            set { m_lz = value; }
            get { return m_lz; }
        }
        /// <summary>
        /// flag defaults to false and CreateTime to DateTime.MinValue until they are set.
        /// </summary>
        private bool m_flag;
        public bool flag
        {
            set { m_flag = value; }
            get { return m_flag; }
        }
        private string m_type = String.Empty;
        public string type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
    }
}
