/*
 * Holds one category row: an int GID, a name string and an owning GUserID, set by the
 * three-argument constructor or the setters. Zone_LogCategoriesList returns those names in
 * constructor order, so "GUserID" is at index 2.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_LogCategories:实体类。
    /// </summary>
    [Serializable]
    public class M_Zone_LogCategories
    {
        public M_Zone_LogCategories()
        { }
        #region Model
        private int m_GID;
        /// <summary>
        /// Starts empty only under the parameterless constructor; the other constructor stores null
        /// if given null.
        /// </summary>
        private string m_GName = string.Empty;
        private int m_GUserID;
        public M_Zone_LogCategories(int GID, string GName, int GUserID)
        {
            this.m_GID = GID;
            this.m_GName = GName;
            this.m_GUserID = GUserID;
        }
        public string[] Zone_LogCategoriesList()
        {
            string[] col = { "GID", "GName", "GUserID" };
            return col;
        }
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        public string GName
        {
            set { m_GName = value; }
            get { return m_GName; }
        }
        public int GUserID
        {
            set { m_GUserID = value; }
            get { return m_GUserID; }
        }
        #endregion Model
    }
}
