/*
 * Serializable holder of one integer, FormsId, and seven string properties, each a direct get/set
 * over a private field that starts as String.Empty.
 */
using System;

namespace EvreTix.Model.User.Develop
{
    [Serializable]
    public class M_Zone_Question
    {
        /// <summary>
        /// FormsId is the only non-string member and starts at 0.
        /// </summary>
        private int m_FormsId;
        public int FormsId
        {
            set { m_FormsId = value; }
            get { return m_FormsId; }
        }
        private string m_FormsTitle = String.Empty;
        public string FormsTitle
        {
            set { m_FormsTitle = value; }
            get { return m_FormsTitle; }
        }
        private string m_FormsExplain = String.Empty;
        public string FormsExplain
        {
            set { m_FormsExplain = value; }
            get { return m_FormsExplain; }
        }
        private string m_TextTips = String.Empty;
        public string TextTips
        {
            set { m_TextTips = value; }
            get { return m_TextTips; }
        }
        /// <summary>
        /// Email is stored as free text, and no format check happens on set.
        /// </summary>
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
        /// <summary>
        /// FormsSet, Permissions and FormContent are plain strings, so any structure inside them is
        /// defined and parsed by calling code, not here.
        /// </summary>
        private string m_FormsSet = String.Empty;
        public string FormsSet
        {
            set { m_FormsSet = value; }
            get { return m_FormsSet; }
        }
        private string m_Permissions = String.Empty;
        public string Permissions
        {
            set { m_Permissions = value; }
            get { return m_Permissions; }
        }
        private string m_FormContent = String.Empty;
        public string FormContent
        {
            set { m_FormContent = value; }
            get { return m_FormContent; }
        }
    }
}
