/*
 * Holds one record's fifteen values as a serializable data holder with a read-only IsNull flag
 * fixed at construction. The parameterless constructor leaves IsNull false, and the bool overload
 * stores its argument while leaving every other member at its default. Priority, Type and State
 * are strings rather than numbers, so any text is accepted and nothing limits them to a fixed set.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_IServer
    {
        public M_IServer()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_IServer(bool isNull)
        {
            m_IsNull = isNull;
        }

        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_QuestionId;
        public int QuestionId
        {
            set { m_QuestionId = value; }
            get { return m_QuestionId; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        private string m_Priority = String.Empty;
        public string Priority
        {
            set { m_Priority = value; }
            get { return m_Priority; }
        }
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        /// <summary>
        /// ReadCount is a plain int with no increment method, so raising it means reading, adding
        /// and assigning, which is not atomic if an instance is shared across threads.
        /// </summary>
        private int m_ReadCount;
        public int ReadCount
        {
            set { m_ReadCount = value; }
            get { return m_ReadCount; }
        }
        private DateTime m_SubTime;
        public DateTime SubTime
        {
            set { m_SubTime = value; }
            get { return m_SubTime; }
        }
        /// <summary>
        /// SolveTime stays DateTime.MinValue until assigned, and nothing ties it to State or
        /// requires it to follow SubTime.
        /// </summary>
        private DateTime m_SolveTime;
        public DateTime SolveTime
        {
            set { m_SolveTime = value; }
            get { return m_SolveTime; }
        }
        private string m_State = String.Empty;
        public string State
        {
            set { m_State = value; }
            get { return m_State; }
        }
        /// <summary>
        /// Path, Root and RootInfo are independent strings; this class neither splits nor checks
        /// Path.
        /// </summary>
        private string m_Path = String.Empty;
        public string Path
        {
            set { m_Path = value; }
            get { return m_Path; }
        }
        private string m_Root = String.Empty;
        public string Root
        {
            set { m_Root = value; }
            get { return m_Root; }
        }
        private string m_RootInfo = String.Empty;
        public string RootInfo
        {
            set { m_RootInfo = value; }
            get { return m_RootInfo; }
        }
        private int m_OrderType;
        public int OrderType
        {
            set { m_OrderType = value; }
            get { return m_OrderType; }
        }
    }
}
