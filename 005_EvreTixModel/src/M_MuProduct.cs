/*
 * Holds eight values for one record, six ints and two strings, as plain properties over private
 * fields. No property depends on another, so they can be set in any order, and an unset int reads
 * 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_MuProduct
    {
        private int m_p_ID;
        public int p_ID
        {
            set { m_p_ID = value; }
            get { return m_p_ID; }
        }
        private string m_p_Name = String.Empty;
        public string p_Name
        {
            set { m_p_Name = value; }
            get { return m_p_Name; }
        }
        private int m_p_Type;
        public int p_Type
        {
            set { m_p_Type = value; }
            get { return m_p_Type; }
        }
        /// <summary>
        /// p_DoublePage and p_IspageTemplate are ints rather than bools, so any int is accepted;
        /// nothing limits them to 0 and 1.
        /// </summary>
        private int m_p_DoublePage;
        public int p_DoublePage
        {
            set { m_p_DoublePage = value; }
            get { return m_p_DoublePage; }
        }
        private int m_p_IspageTemplate;
        public int p_IspageTemplate
        {
            set { m_p_IspageTemplate = value; }
            get { return m_p_IspageTemplate; }
        }
        /// <summary>
        /// p_num has no range check, so negative values are stored as given.
        /// </summary>
        private int m_p_num;
        public int p_num
        {
            set { m_p_num = value; }
            get { return m_p_num; }
        }
        private string m_p_info = String.Empty;
        public string p_info
        {
            set { m_p_info = value; }
            get { return m_p_info; }
        }
        /// <summary>
        /// Rows is a string starting empty, like the same-named member of M_MuPic.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}
