/*
 * Stores one record of seven values, mixing int, string and DateTime properties, each a direct
 * get/set over a private field. Nothing is derived or checked, so an instance holds exactly what
 * callers assign.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MuPic
    {
        private int m_P_id;
        public int P_id
        {
            set { m_P_id = value; }
            get { return m_P_id; }
        }
        /// <summary>
        /// The p_pic1 and p_pic2 strings are independent, and setting one never touches the other.
        /// </summary>
        private string m_p_pic1 = String.Empty;
        public string p_pic1
        {
            set { m_p_pic1 = value; }
            get { return m_p_pic1; }
        }
        private string m_p_pic2 = String.Empty;
        public string p_pic2
        {
            set { m_p_pic2 = value; }
            get { return m_p_pic2; }
        }
        private int m_p_tempid;
        public int p_tempid
        {
            set { m_p_tempid = value; }
            get { return m_p_tempid; }
        }
        private string m_p_picid = String.Empty;
        public string p_picid
        {
            set { m_p_picid = value; }
            get { return m_p_picid; }
        }
        /// <summary>
        /// p_addtime has no initialiser, so until it is assigned it reads DateTime.MinValue rather
        /// than any current time.
        /// </summary>
        private DateTime m_p_addtime;
        public DateTime p_addtime
        {
            set { m_p_addtime = value; }
            get { return m_p_addtime; }
        }
        /// <summary>
        /// Rows is typed as string, not as a number; it starts empty and accepts any text.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}
