/*
 * Holds one node's settings in a serializable object: four ints, one string and seven bool
 * switches. Every property is a plain store-and-return wrapper over its field. Anonymity,
 * Pointcard, Dummymoney and Comment also appear on M_Shopconfig with the same types, but neither
 * class reads or copies the other.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ShopNodeinfo
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_Nodeid;
        public int Nodeid
        {
            set { m_Nodeid = value; }
            get { return m_Nodeid; }
        }
        private string m_NodeName = String.Empty;
        public string NodeName
        {
            set { m_NodeName = value; }
            get { return m_NodeName; }
        }
        /// <summary>
        /// Each of the seven bool switches starts false, so a newly built object has all of them
        /// off.
        /// </summary>
        private bool m_Incorporation;
        public bool Incorporation
        {
            set { m_Incorporation = value; }
            get { return m_Incorporation; }
        }
        private bool m_Auction;
        public bool Auction
        {
            set { m_Auction = value; }
            get { return m_Auction; }
        }
        private bool m_Warehouse;
        public bool Warehouse
        {
            set { m_Warehouse = value; }
            get { return m_Warehouse; }
        }
        private bool m_Comment;
        public bool Comment
        {
            set { m_Comment = value; }
            get { return m_Comment; }
        }
        /// <summary>
        /// PageNum starts at 0 and accepts any int. A caller that divides by it must handle 0
        /// itself: 100 / PageNum with PageNum = 0 throws DivideByZeroException for ints.
        /// </summary>
        private int m_PageNum;
        public int PageNum
        {
            set { m_PageNum = value; }
            get { return m_PageNum; }
        }
        /// <summary>
        /// ShowType is an int with no fixed set of allowed values in this class. Any value is
        /// stored as passed.
        /// </summary>
        private int m_ShowType;
        public int ShowType
        {
            set { m_ShowType = value; }
            get { return m_ShowType; }
        }
        private bool m_Anonymity;
        public bool Anonymity
        {
            set { m_Anonymity = value; }
            get { return m_Anonymity; }
        }
        private bool m_Pointcard;
        public bool Pointcard
        {
            set { m_Pointcard = value; }
            get { return m_Pointcard; }
        }
        private bool m_Dummymoney;
        public bool Dummymoney
        {
            set { m_Dummymoney = value; }
            get { return m_Dummymoney; }
        }
    }
}
