/*
 * Holds one link entry: an int ID, name, URL, logo and intro strings, and an int sort order. The
 * values come from the six-argument constructor or the setters. BBS_LinksList returns the six
 * names in constructor order, so "URL" is at index 2 and "SortOrder" at index 5. The strings start
 * empty only under the parameterless constructor.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_Links:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_Links
    {
        public M_BBS_Links()
        { }
        #region Model
        private int m_LinkID;
        private string m_Name = string.Empty;
        /// <summary>
        /// URL and Logo are plain strings; neither the constructor nor the setters check their
        /// format.
        /// </summary>
        private string m_URL = string.Empty;
        private string m_Logo = string.Empty;
        private string m_Intro = string.Empty;
        /// <summary>
        /// Starts at 0 and accepts any int. The class itself never sorts by it, so equal or
        /// negative values are left for callers to handle.
        /// </summary>
        private int m_SortOrder;
        public M_BBS_Links(int LinkID, string Name, string URL, string Logo, string Intro, int SortOrder)
        {
            this.m_LinkID = LinkID;
            this.m_Name = Name;
            this.m_URL = URL;
            this.m_Logo = Logo;
            this.m_Intro = Intro;
            this.m_SortOrder = SortOrder;
        }
        public string[] BBS_LinksList()
        {
            string[] col = { "LinkID", "Name", "URL", "Logo", "Intro", "SortOrder" };
            return col;
        }
        public int LinkID
        {
            set { m_LinkID = value; }
            get { return m_LinkID; }
        }
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        public string URL
        {
            set { m_URL = value; }
            get { return m_URL; }
        }
        public string Logo
        {
            set { m_Logo = value; }
            get { return m_Logo; }
        }
        public string Intro
        {
            set { m_Intro = value; }
            get { return m_Intro; }
        }
        public int SortOrder
        {
            set { m_SortOrder = value; }
            get { return m_SortOrder; }
        }
        #endregion Model
    }
}
