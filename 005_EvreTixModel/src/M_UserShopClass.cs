/*
 * Holds four int and three string values as a serializable object. Its properties map one to one
 * onto private fields with no validation.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserShopClass
    {
        /// <summary>
        /// id and Classid are separate fields; setting one never changes the other.
        /// </summary>
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Classname = String.Empty;
        public string Classname
        {
            set { m_Classname = value; }
            get { return m_Classname; }
        }
        private int m_Classid;
        public int Classid
        {
            set { m_Classid = value; }
            get { return m_Classid; }
        }
        /// <summary>
        /// Username is text and starts as String.Empty, while Shopid and Orderid start at 0.
        /// </summary>
        private string m_Username = String.Empty;
        public string Username
        {
            set { m_Username = value; }
            get { return m_Username; }
        }
        private int m_Shopid;
        public int Shopid
        {
            set { m_Shopid = value; }
            get { return m_Shopid; }
        }
        private int m_Orderid;
        public int Orderid
        {
            set { m_Orderid = value; }
            get { return m_Orderid; }
        }
        /// <summary>
        /// Classinfo may hold text of any length; the class imposes no limit.
        /// </summary>
        private string m_Classinfo = String.Empty;
        public string Classinfo
        {
            set { m_Classinfo = value; }
            get { return m_Classinfo; }
        }
    }
}
