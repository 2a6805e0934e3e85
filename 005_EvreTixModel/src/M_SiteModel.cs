using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SiteModel
    {
        private int m_ModelID;
        public int ModelID
        {
            set { m_ModelID = value; }
            get { return m_ModelID; }
        }
        private string m_ModelName = String.Empty;
        public string ModelName
        {
            set { m_ModelName = value; }
            get { return m_ModelName; }
        }
        private string m_TableName = String.Empty;
        public string TableName
        {
            set { m_TableName = value; }
            get { return m_TableName; }
        }
        private int m_ModelType;
        public int ModelType
        {
            set { m_ModelType = value; }
            get { return m_ModelType; }
        }
        private int m_ModeID;
        public int ModeID
        {
            set { m_ModeID = value; }
            get { return m_ModeID; }
        }
    }
}
