/*
 * Holds three ints and one string as settable properties of a serializable class.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Exam_Class
    {
        private int m_C_id;
        public int C_id
        {
            set { m_C_id = value; }
            get { return m_C_id; }
        }
        private string m_C_ClassName = String.Empty;
        public string C_ClassName
        {
            set { m_C_ClassName = value; }
            get { return m_C_ClassName; }
        }
        private int m_C_Classid;
        public int C_Classid
        {
            set { m_C_Classid = value; }
            get { return m_C_Classid; }
        }
        /// <summary>
        /// C_OrderBy is only stored; this class does no sorting and accepts duplicate or negative
        /// values.
        /// </summary>
        private int m_C_OrderBy;
        public int C_OrderBy
        {
            set { m_C_OrderBy = value; }
            get { return m_C_OrderBy; }
        }
    }
}
