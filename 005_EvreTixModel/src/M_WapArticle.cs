/*
 * Holds fourteen values, seven ints, six strings and one DateTime, in a serializable object whose
 * get/set properties only wrap private fields. Every string starts as String.Empty and every int
 * at 0, so a new instance can be read without null checks until a caller assigns null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_WapArticle
    {
        /// <summary>
        /// Each property pairs with an m_-prefixed field of the same name. Renaming one without the
        /// other still compiles, but serialization formatters follow the field name.
        /// </summary>
        private int m_A_ID;
        public int A_ID
        {
            set { m_A_ID = value; }
            get { return m_A_ID; }
        }
        private int m_Nodeid;
        public int Nodeid
        {
            set { m_Nodeid = value; }
            get { return m_Nodeid; }
        }
        private string m_title = String.Empty;
        public string title
        {
            set { m_title = value; }
            get { return m_title; }
        }
        private string m_author = String.Empty;
        public string author
        {
            set { m_author = value; }
            get { return m_author; }
        }
        private string m_soucer = String.Empty;
        public string soucer
        {
            set { m_soucer = value; }
            get { return m_soucer; }
        }
        private string m_KewWord = String.Empty;
        public string KewWord
        {
            set { m_KewWord = value; }
            get { return m_KewWord; }
        }
        /// <summary>
        /// limit, Points, GOTOP and rate are ints with no range check, so negative values pass
        /// through.
        /// </summary>
        private int m_limit;
        public int limit
        {
            set { m_limit = value; }
            get { return m_limit; }
        }
        private int m_Points;
        public int Points
        {
            set { m_Points = value; }
            get { return m_Points; }
        }
        private int m_GOTOP;
        public int GOTOP
        {
            set { m_GOTOP = value; }
            get { return m_GOTOP; }
        }
        private DateTime m_addTime;
        public DateTime addTime
        {
            set { m_addTime = value; }
            get { return m_addTime; }
        }
        private int m_rate;
        public int rate
        {
            set { m_rate = value; }
            get { return m_rate; }
        }
        /// <summary>
        /// content may be of any length; pic is also held as plain text.
        /// </summary>
        private string m_content = String.Empty;
        public string content
        {
            set { m_content = value; }
            get { return m_content; }
        }
        private int m_itemid;
        public int itemid
        {
            set { m_itemid = value; }
            get { return m_itemid; }
        }
        private string m_pic = String.Empty;
        public string pic
        {
            set { m_pic = value; }
            get { return m_pic; }
        }
    }
}
