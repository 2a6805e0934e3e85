/*
 * Holds seven values for one record: id, Stylename, ShowImg and StyleUrl, the int IsDefault, and
 * the template strings NodeTemplate and DefaultTemplate. Each is stored as given, with no link
 * between them.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_PageSkins
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Stylename = String.Empty;
        public string Stylename
        {
            set { m_Stylename = value; }
            get { return m_Stylename; }
        }
        private string m_ShowImg = String.Empty;
        public string ShowImg
        {
            set { m_ShowImg = value; }
            get { return m_ShowImg; }
        }
        private string m_StyleUrl = String.Empty;
        public string StyleUrl
        {
            set { m_StyleUrl = value; }
            get { return m_StyleUrl; }
        }
        /// <summary>
        /// IsDefault is an int, not a bool, and nothing in this class stops several instances from
        /// having it set at once.
        /// </summary>
        private int m_IsDefault;
        public int IsDefault
        {
            set { m_IsDefault = value; }
            get { return m_IsDefault; }
        }
        /// <summary>
        /// NodeTemplate and DefaultTemplate are independent strings, so setting one does not fill
        /// the other.
        /// </summary>
        private string m_NodeTemplate = String.Empty;
        public string NodeTemplate
        {
            set { m_NodeTemplate = value; }
            get { return m_NodeTemplate; }
        }
        private string m_DefaultTemplate = String.Empty;
        public string DefaultTemplate
        {
            set { m_DefaultTemplate = value; }
            get { return m_DefaultTemplate; }
        }
    }
}
