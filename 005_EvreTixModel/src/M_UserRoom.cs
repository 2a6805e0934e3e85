/*
 * Carries eight values, three ints and five strings, as a serializable object whose properties are
 * bare get/set pairs over private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserRoom
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_names = String.Empty;
        public string names
        {
            set { m_names = value; }
            get { return m_names; }
        }
        /// <summary>
        /// userids is held as one string; the class neither splits nor parses it.
        /// </summary>
        private string m_userids = String.Empty;
        public string userids
        {
            set { m_userids = value; }
            get { return m_userids; }
        }
        private string m_remark = String.Empty;
        public string remark
        {
            set { m_remark = value; }
            get { return m_remark; }
        }
        private string m_titles = String.Empty;
        public string titles
        {
            set { m_titles = value; }
            get { return m_titles; }
        }
        private int m_nodeid;
        public int nodeid
        {
            set { m_nodeid = value; }
            get { return m_nodeid; }
        }
        /// <summary>
        /// maxCount is only stored and no member reads it, so 0 or a negative value is kept as set.
        /// </summary>
        private int m_maxCount;
        public int maxCount
        {
            set { m_maxCount = value; }
            get { return m_maxCount; }
        }
        /// <summary>
        /// images defaults to String.Empty like the other string fields.
        /// </summary>
        private string m_images = String.Empty;
        public string images
        {
            set { m_images = value; }
            get { return m_images; }
        }
    }
}
