/*
 * Holds seven values for one search entry in a serializable object. The properties pass straight
 * through to their fields without checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Shopsearch
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_Searchkey = String.Empty;
        public string Searchkey
        {
            set { m_Searchkey = value; }
            get { return m_Searchkey; }
        }
        /// <summary>
        /// SearchNum and Commend start at 0, and nothing here increments them. In an unchecked
        /// context, adding 1 to 2147483647 wraps to -2147483648.
        /// </summary>
        private int m_SearchNum;
        public int SearchNum
        {
            set { m_SearchNum = value; }
            get { return m_SearchNum; }
        }
        private int m_Commend;
        public int Commend
        {
            set { m_Commend = value; }
            get { return m_Commend; }
        }
        private DateTime m_SearchTime;
        public DateTime SearchTime
        {
            set { m_SearchTime = value; }
            get { return m_SearchTime; }
        }
        /// <summary>
        /// The property name Class compiles because C# identifiers are case sensitive, so it does
        /// not clash with the keyword class.
        /// </summary>
        private string m_Class = String.Empty;
        public string Class
        {
            set { m_Class = value; }
            get { return m_Class; }
        }
        private bool m_Showtop;
        public bool Showtop
        {
            set { m_Showtop = value; }
            get { return m_Showtop; }
        }
    }
}
