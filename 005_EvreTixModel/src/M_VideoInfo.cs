/*
 * Carries ten values, five ints, four strings and one DateTime, as a serializable object. Every
 * property is a direct wrapper over its private field.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoInfo
    {
        private int m_Vid;
        public int Vid
        {
            set { m_Vid = value; }
            get { return m_Vid; }
        }
        private int m_VidClass;
        public int VidClass
        {
            set { m_VidClass = value; }
            get { return m_VidClass; }
        }
        private string m_VidTitle = String.Empty;
        public string VidTitle
        {
            set { m_VidTitle = value; }
            get { return m_VidTitle; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// ComapnyID and UserID are separate ints, each 0 until set.
        /// </summary>
        private int m_ComapnyID;
        public int ComapnyID
        {
            set { m_ComapnyID = value; }
            get { return m_ComapnyID; }
        }
        private DateTime m_Uploadtime;
        public DateTime Uploadtime
        {
            set { m_Uploadtime = value; }
            get { return m_Uploadtime; }
        }
        /// <summary>
        /// State is a plain int with no defined set of values in this class, and it starts at 0.
        /// </summary>
        private int m_State;
        public int State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        /// <summary>
        /// VideoUrl is kept as text and is not parsed as a Uri, so malformed values are stored
        /// unchanged.
        /// </summary>
        private string m_VideoUrl = String.Empty;
        public string VideoUrl
        {
            set { m_VideoUrl = value; }
            get { return m_VideoUrl; }
        }
        private string m_Vinfo = String.Empty;
        public string Vinfo
        {
            set { m_Vinfo = value; }
            get { return m_Vinfo; }
        }
        /// <summary>
        /// Vxml is likewise a string; no XML parsing or validation happens when it is set.
        /// </summary>
        private string m_Vxml = String.Empty;
        public string Vxml
        {
            set { m_Vxml = value; }
            get { return m_Vxml; }
        }
    }
}
