/*
 * Holds id, keyname and istrue as serializable get/set properties; istrue is an int rather than a
 * bool, so it stores any int and starts at 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Sensitivity
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_keyname = String.Empty;
        public string keyname
        {
            set { m_keyname = value; }
            get { return m_keyname; }
        }
        private int m_istrue;
        public int istrue
        {
            set { m_istrue = value; }
            get { return m_istrue; }
        }
    }
}
