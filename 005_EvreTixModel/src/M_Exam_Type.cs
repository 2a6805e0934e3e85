/*
 * Holds four ints, two strings and one DateTime as settable properties of a serializable class
 * with no logic.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Exam_Type
    {
        /// <summary>
        /// Count is stored rather than computed, so it holds only the last value a caller assigned.
        /// </summary>
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private int m_t_id;
        public int t_id
        {
            set { m_t_id = value; }
            get { return m_t_id; }
        }
        private string m_t_name = String.Empty;
        public string t_name
        {
            set { m_t_name = value; }
            get { return m_t_name; }
        }
        private int m_t_type;
        public int t_type
        {
            set { m_t_type = value; }
            get { return m_t_type; }
        }
        private string m_t_remark = String.Empty;
        public string t_remark
        {
            set { m_t_remark = value; }
            get { return m_t_remark; }
        }
        /// <summary>
        /// t_createtime is not stamped when the object is built; it reads DateTime.MinValue until
        /// set, just as t_creatuser reads 0.
        /// </summary>
        private DateTime m_t_createtime;
        public DateTime t_createtime
        {
            set { m_t_createtime = value; }
            get { return m_t_createtime; }
        }
        private int m_t_creatuser;
        public int t_creatuser
        {
            set { m_t_creatuser = value; }
            get { return m_t_creatuser; }
        }
    }
}
