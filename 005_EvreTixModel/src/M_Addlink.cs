/*
 * Carries an ID, three strings and an int Lstate as a serializable property bag; setters store
 * values as given and getters return them, with no checks linking one property to another.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Addlink
    {
        private string m_Lkeyword = String.Empty;
        public string Lkeyword
        {
            set { m_Lkeyword = value; }
            get { return m_Lkeyword; }
        }
        private string m_Linkname = String.Empty;
        public string Linkname
        {
            set { m_Linkname = value; }
            get { return m_Linkname; }
        }
        private string m_Lwindows = String.Empty;
        public string Lwindows
        {
            set { m_Lwindows = value; }
            get { return m_Lwindows; }
        }
        /// <summary>
        /// Lstate is a plain int that defaults to 0; any value, negatives included, is accepted
        /// because the setter does no range check.
        /// </summary>
        private int m_Lstate;
        public int Lstate
        {
            set { m_Lstate = value; }
            get { return m_Lstate; }
        }
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
    }
}
