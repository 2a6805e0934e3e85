/*
 * Holds twelve values for one record. The ints are FieldID, OrderId, ShowWidth and NoEdit. The
 * strings are FieldName, FieldAlias, FieldTips, Description, FieldType and Content. The bools are
 * IsNotNull and ShowList. Each property only stores what it is given, and since the bools default
 * to false, a new instance has IsNotNull and ShowList off until set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_ProjectBaseField
    {
        private int m_FieldID;
        public int FieldID
        {
            set { m_FieldID = value; }
            get { return m_FieldID; }
        }
        private string m_FieldName = String.Empty;
        public string FieldName
        {
            set { m_FieldName = value; }
            get { return m_FieldName; }
        }
        private string m_FieldAlias = String.Empty;
        public string FieldAlias
        {
            set { m_FieldAlias = value; }
            get { return m_FieldAlias; }
        }
        private string m_FieldTips = String.Empty;
        public string FieldTips
        {
            set { m_FieldTips = value; }
            get { return m_FieldTips; }
        }
        private string m_Description = String.Empty;
        public string Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }
        /// <summary>
        /// IsNotNull is a plain bool, and nothing here checks Content against it.
        /// </summary>
        private bool m_IsNotNull;
        public bool IsNotNull
        {
            set { m_IsNotNull = value; }
            get { return m_IsNotNull; }
        }
        /// <summary>
        /// FieldType is free text, so no set of allowed type names is enforced.
        /// </summary>
        private string m_FieldType = String.Empty;
        public string FieldType
        {
            set { m_FieldType = value; }
            get { return m_FieldType; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        private int m_OrderId;
        public int OrderId
        {
            set { m_OrderId = value; }
            get { return m_OrderId; }
        }
        private bool m_ShowList;
        public bool ShowList
        {
            set { m_ShowList = value; }
            get { return m_ShowList; }
        }
        /// <summary>
        /// ShowWidth has no bound, so 0 and negative widths are accepted.
        /// </summary>
        private int m_ShowWidth;
        public int ShowWidth
        {
            set { m_ShowWidth = value; }
            get { return m_ShowWidth; }
        }
        /// <summary>
        /// NoEdit is an int, unlike the bool flags above, so values other than 0 and 1 can be
        /// stored.
        /// </summary>
        private int m_NoEdit;
        public int NoEdit
        {
            set { m_NoEdit = value; }
            get { return m_NoEdit; }
        }
    }
}
