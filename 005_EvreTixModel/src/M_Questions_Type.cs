/*
 * Holds a question type as an integer T_Id, a T_Name string that starts empty, and an integer
 * Count that reads 0 until set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Questions_Type
    {
        private int m_T_Id;
        public int T_Id
        {
            set { m_T_Id = value; }
            get { return m_T_Id; }
        }
        private string m_T_Name = String.Empty;
        public string T_Name
        {
            set { m_T_Name = value; }
            get { return m_T_Name; }
        }
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
    }
}
