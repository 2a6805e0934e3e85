/*
 * Holds one M_CreateJS record as seven read-write properties over private fields and nothing else.
 * Jsname, JsReadme, JsFileName and JsXmlContent start as String.Empty, while id, ContentType and
 * JsType start at 0.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CreateJS
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Jsname = String.Empty;
        public string Jsname
        {
            set { m_Jsname = value; }
            get { return m_Jsname; }
        }
        private string m_JsReadme = String.Empty;
        public string JsReadme
        {
            set { m_JsReadme = value; }
            get { return m_JsReadme; }
        }
        private int m_ContentType;
        public int ContentType
        {
            set { m_ContentType = value; }
            get { return m_ContentType; }
        }
        private string m_JsFileName = String.Empty;
        public string JsFileName
        {
            set { m_JsFileName = value; }
            get { return m_JsFileName; }
        }
        private int m_JsType;
        public int JsType
        {
            set { m_JsType = value; }
            get { return m_JsType; }
        }
        /// <summary>
        /// JsXmlContent is stored as a raw string; no XML parsing or escaping happens here, so its
        /// content is validated only by the code that consumes it.
        /// </summary>
        private string m_JsXmlContent = String.Empty;
        public string JsXmlContent
        {
            set { m_JsXmlContent = value; }
            get { return m_JsXmlContent; }
        }
    }
}
