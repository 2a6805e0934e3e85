/*
 * Holds id, classname and classnum as serializable get/set properties; classname starts as
 * String.Empty and the ints at 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Room_Class
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_classname = String.Empty;
        public string classname
        {
            set { m_classname = value; }
            get { return m_classname; }
        }
        private int m_classnum;
        public int classnum
        {
            set { m_classnum = value; }
            get { return m_classnum; }
        }
    }
}
