/*
 * Carries template settings as plain read/write properties. Each property only stores into and
 * returns its own private m_ field. There is no validation, no computed value and no link between
 * properties. Strings start as String.Empty, and ints and DateTime start at their type defaults,
 * so a new instance shows no null string until a caller assigns null. The Serializable mark lets
 * field-based formatters such as BinaryFormatter write the private m_ fields by name. Renaming or
 * retyping one of them changes what earlier serialized data can be read back into.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Templata
    {
        /// <summary>
        /// Starts at 0 until assigned. The setter accepts any int, including 0 and negatives, so
        /// whether an ID is real has to be checked by the code that fills this object.
        /// </summary>
        private int m_TemplateID;
        public int TemplateID
        {
            set { m_TemplateID = value; }
            get { return m_TemplateID; }
        }
        /// <summary>
        /// The String.Empty default lets readers call string members without a null check.
        /// Assigning null through the setter replaces that default, and every string field in this
        /// class behaves the same way.
        /// </summary>
        private string m_TemplateName = String.Empty;
        public string TemplateName
        {
            set { m_TemplateName = value; }
            get { return m_TemplateName; }
        }
        /// <summary>
        /// Stored exactly as given; nothing here trims, resolves or checks the text.
        /// </summary>
        private string m_TemplateUrl = String.Empty;
        public string TemplateUrl
        {
            set { m_TemplateUrl = value; }
            get { return m_TemplateUrl; }
        }
        /// <summary>
        /// A bare int with no enumeration attached in this class, so any value the setter receives
        /// is kept unchanged.
        /// </summary>
        private int m_TemplateType;
        public int TemplateType
        {
            set { m_TemplateType = value; }
            get { return m_TemplateType; }
        }
        private string m_UserGroup = String.Empty;
        public string UserGroup
        {
            set { m_UserGroup = value; }
            get { return m_UserGroup; }
        }
        /// <summary>
        /// Stays at DateTime.MinValue when never set, so a caller can only tell "not assigned" from
        /// a real time by comparing against that value.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        /// <summary>
        /// Held as an int rather than a bool, so values other than 0 and 1 pass through the setter
        /// unchanged.
        /// </summary>
        private int m_IsTrue;
        public int IsTrue
        {
            set { m_IsTrue = value; }
            get { return m_IsTrue; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        /// <summary>
        /// Starts at 0 like the other ints, so unsorted or new instances all share the same OrderID
        /// value unless a caller assigns one.
        /// </summary>
        private int m_OrderID;
        public int OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
        private string m_OpenType = String.Empty;
        public string OpenType
        {
            set { m_OpenType = value; }
            get { return m_OpenType; }
        }
        private string m_Modelinfo = String.Empty;
        public string Modelinfo
        {
            set { m_Modelinfo = value; }
            get { return m_Modelinfo; }
        }
        private string m_Identifiers = String.Empty;
        public string Identifiers
        {
            set { m_Identifiers = value; }
            get { return m_Identifiers; }
        }
        /// <summary>
        /// NodeFileEx and ContentFileEx are independent free-text values, and no format is enforced
        /// for either.
        /// </summary>
        private string m_NodeFileEx = String.Empty;
        public string NodeFileEx
        {
            set { m_NodeFileEx = value; }
            get { return m_NodeFileEx; }
        }
        private string m_ContentFileEx = String.Empty;
        public string ContentFileEx
        {
            set { m_ContentFileEx = value; }
            get { return m_ContentFileEx; }
        }
        private string m_Nodeimgurl = String.Empty;
        public string Nodeimgurl
        {
            set { m_Nodeimgurl = value; }
            get { return m_Nodeimgurl; }
        }
        private string m_Nodeimgtext = String.Empty;
        public string Nodeimgtext
        {
            set { m_Nodeimgtext = value; }
            get { return m_Nodeimgtext; }
        }
        private string m_Pagecontent = String.Empty;
        public string Pagecontent
        {
            set { m_Pagecontent = value; }
            get { return m_Pagecontent; }
        }
        /// <summary>
        /// PageMetakeyword and PageMetakeyinfo are separate strings. Setting one leaves the other
        /// at its previous value, String.Empty if never assigned.
        /// </summary>
        private string m_PageMetakeyword = String.Empty;
        public string PageMetakeyword
        {
            set { m_PageMetakeyword = value; }
            get { return m_PageMetakeyword; }
        }
        private string m_PageMetakeyinfo = String.Empty;
        public string PageMetakeyinfo
        {
            set { m_PageMetakeyinfo = value; }
            get { return m_PageMetakeyinfo; }
        }
        /// <summary>
        /// Linkurl, Linkimg and Linktxt are set and read one by one, and nothing keeps the three
        /// consistent with each other.
        /// </summary>
        private string m_Linkurl = String.Empty;
        public string Linkurl
        {
            set { m_Linkurl = value; }
            get { return m_Linkurl; }
        }
        private string m_Linkimg = String.Empty;
        public string Linkimg
        {
            set { m_Linkimg = value; }
            get { return m_Linkimg; }
        }
        private string m_Linktxt = String.Empty;
        public string Linktxt
        {
            set { m_Linktxt = value; }
            get { return m_Linktxt; }
        }
        /// <summary>
        /// Username is its own stored text and is not looked up from UserID, so the two disagree if
        /// only one of them is assigned.
        /// </summary>
        private string m_Username = String.Empty;
        public string Username
        {
            set { m_Username = value; }
            get { return m_Username; }
        }
        /// <summary>
        /// ParentNode is a separate field from ParentID. Writing one does not change the other, so
        /// code that uses both must set both.
        /// </summary>
        private int m_ParentNode;
        public int ParentNode
        {
            set { m_ParentNode = value; }
            get { return m_ParentNode; }
        }
    }
}
