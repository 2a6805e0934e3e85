/*
 * Holds eighteen settable properties in a serializable object. CallTime and the separate ints
 * CallYear, CallMonth, CallDay, CallWeek and CallHour are all independent fields, so assigning
 * CallTime leaves those five at 0 unless a caller fills them as well. The remaining strings are
 * stored as given, with no parsing or format checks.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_CallNote
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        private string m_CallSession = String.Empty;
        public string CallSession
        {
            set { m_CallSession = value; }
            get { return m_CallSession; }
        }
        /// <summary>
        /// SessionMD5 is not computed from CallSession; the setter stores whatever string it is
        /// given.
        /// </summary>
        private string m_SessionMD5 = String.Empty;
        public string SessionMD5
        {
            set { m_SessionMD5 = value; }
            get { return m_SessionMD5; }
        }
        /// <summary>
        /// IP is text with no format check.
        /// </summary>
        private string m_IP = String.Empty;
        public string IP
        {
            set { m_IP = value; }
            get { return m_IP; }
        }
        /// <summary>
        /// CallArea is a bool, so it holds only true or false and defaults to false.
        /// </summary>
        private bool m_CallArea;
        public bool CallArea
        {
            set { m_CallArea = value; }
            get { return m_CallArea; }
        }
        private DateTime m_CallTime;
        public DateTime CallTime
        {
            set { m_CallTime = value; }
            get { return m_CallTime; }
        }
        private string m_CallSystem = String.Empty;
        public string CallSystem
        {
            set { m_CallSystem = value; }
            get { return m_CallSystem; }
        }
        private string m_CallBrowser = String.Empty;
        public string CallBrowser
        {
            set { m_CallBrowser = value; }
            get { return m_CallBrowser; }
        }
        private string m_CallScreen = String.Empty;
        public string CallScreen
        {
            set { m_CallScreen = value; }
            get { return m_CallScreen; }
        }
        private string m_CallScreenColor = String.Empty;
        public string CallScreenColor
        {
            set { m_CallScreenColor = value; }
            get { return m_CallScreenColor; }
        }
        /// <summary>
        /// No setter checks ranges against the calendar, so for example a CallMonth of 13 or a
        /// CallHour of 25 is accepted as is.
        /// </summary>
        private int m_CallYear;
        public int CallYear
        {
            set { m_CallYear = value; }
            get { return m_CallYear; }
        }
        private int m_CallMonth;
        public int CallMonth
        {
            set { m_CallMonth = value; }
            get { return m_CallMonth; }
        }
        private int m_CallDay;
        public int CallDay
        {
            set { m_CallDay = value; }
            get { return m_CallDay; }
        }
        /// <summary>
        /// CallWeek is an int, not a DayOfWeek, so this class does not fix its numbering.
        /// </summary>
        private int m_CallWeek;
        public int CallWeek
        {
            set { m_CallWeek = value; }
            get { return m_CallWeek; }
        }
        private int m_CallHour;
        public int CallHour
        {
            set { m_CallHour = value; }
            get { return m_CallHour; }
        }
        private string m_CallLike = String.Empty;
        public string CallLike
        {
            set { m_CallLike = value; }
            get { return m_CallLike; }
        }
        /// <summary>
        /// CallNode is a plain int, not an M_CallNode instance; the class holds no reference to
        /// that type.
        /// </summary>
        private int m_CallNode;
        public int CallNode
        {
            set { m_CallNode = value; }
            get { return m_CallNode; }
        }
    }
}
