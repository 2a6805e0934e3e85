using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_NodeSite
    {
        private string m_ChildNodes = String.Empty;
        public string ChildNodes
        {
            set { m_ChildNodes = value; }
            get { return m_ChildNodes; }
        }
        private string m_Models = String.Empty;
        public string Models
        {
            set { m_Models = value; }
            get { return m_Models; }
        }
        private int m_NodeID;
        public int NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        private int m_SiteType;
        public int SiteType
        {
            set { m_SiteType = value; }
            get { return m_SiteType; }
        }
        private string m_NodeName = String.Empty;
        public string NodeName
        {
            set { m_NodeName = value; }
            get { return m_NodeName; }
        }
        private int m_limit;
        public int limit
        {
            set { m_limit = value; }
            get { return m_limit; }
        }
        private int m_SiteID;
        public int SiteID
        {
            set { m_SiteID = value; }
            get { return m_SiteID; }
        }
        private int m_ReadOnly;
        public int ReadOnly
        {
            set { m_ReadOnly = value; }
            get { return m_ReadOnly; }
        }
        private int m_ArticleSite;
        public int ArticleSite
        {
            set { m_ArticleSite = value; }
            get { return m_ArticleSite; }
        }
    }
}
