/*
 * Holds thirteen values for one record. The ints are isGO, Type, F_ID, IsOpen, orderid and
 * sendType. The strings are Fname, ArticleS, SID, SiteNode and Rows. The two DateTimes are addTime
 * and endTime. Every property is a direct get/set over its private field, so the order of
 * assignment never matters and nothing is validated.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Program
    {
        private int m_isGO;
        public int isGO
        {
            set { m_isGO = value; }
            get { return m_isGO; }
        }
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private int m_F_ID;
        public int F_ID
        {
            set { m_F_ID = value; }
            get { return m_F_ID; }
        }
        private string m_Fname = String.Empty;
        public string Fname
        {
            set { m_Fname = value; }
            get { return m_Fname; }
        }
        private string m_ArticleS = String.Empty;
        public string ArticleS
        {
            set { m_ArticleS = value; }
            get { return m_ArticleS; }
        }
        /// <summary>
        /// SID is a string, while F_ID and orderid are ints.
        /// </summary>
        private string m_SID = String.Empty;
        public string SID
        {
            set { m_SID = value; }
            get { return m_SID; }
        }
        /// <summary>
        /// isGO and IsOpen are ints rather than bools, and any value is accepted.
        /// </summary>
        private int m_IsOpen;
        public int IsOpen
        {
            set { m_IsOpen = value; }
            get { return m_IsOpen; }
        }
        private DateTime m_addTime;
        public DateTime addTime
        {
            set { m_addTime = value; }
            get { return m_addTime; }
        }
        /// <summary>
        /// endTime is not checked against addTime, and both read DateTime.MinValue until set.
        /// </summary>
        private DateTime m_endTime;
        public DateTime endTime
        {
            set { m_endTime = value; }
            get { return m_endTime; }
        }
        private int m_orderid;
        public int orderid
        {
            set { m_orderid = value; }
            get { return m_orderid; }
        }
        private int m_sendType;
        public int sendType
        {
            set { m_sendType = value; }
            get { return m_sendType; }
        }
        private string m_SiteNode = String.Empty;
        public string SiteNode
        {
            set { m_SiteNode = value; }
            get { return m_SiteNode; }
        }
        /// <summary>
        /// Rows is a string that starts empty, like the same-named member of M_MuPic and
        /// M_MuProduct.
        /// </summary>
        private string m_Rows = String.Empty;
        public string Rows
        {
            set { m_Rows = value; }
            get { return m_Rows; }
        }
    }
}
