/*
 * Holds twenty-three values of one record as a serializable data holder: fifteen ints, six strings
 * and two DateTimes, each behind a get/set property with no checks. Nothing links the int values
 * to one another, and a new instance has every int at 0, every string at "" and both times at
 * DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Mbtopic
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private string m_Inputer = String.Empty;
        public string Inputer
        {
            set { m_Inputer = value; }
            get { return m_Inputer; }
        }
        private string m_Content = String.Empty;
        public string Content
        {
            set { m_Content = value; }
            get { return m_Content; }
        }
        /// <summary>
        /// CreateTime and ChangeTime are independent, and setting other properties never updates
        /// ChangeTime or ChangeIP, so the caller must assign them itself.
        /// </summary>
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        private int m_SendType;
        public int SendType
        {
            set { m_SendType = value; }
            get { return m_SendType; }
        }
        private int m_Sendto;
        public int Sendto
        {
            set { m_Sendto = value; }
            get { return m_Sendto; }
        }
        /// <summary>
        /// Comment is an int, not text, and holds whatever number the caller assigns.
        /// </summary>
        private int m_Comment;
        public int Comment
        {
            set { m_Comment = value; }
            get { return m_Comment; }
        }
        private string m_ImgUrl = String.Empty;
        public string ImgUrl
        {
            set { m_ImgUrl = value; }
            get { return m_ImgUrl; }
        }
        private int m_MbID;
        public int MbID
        {
            set { m_MbID = value; }
            get { return m_MbID; }
        }
        /// <summary>
        /// ForId and ForwardTID are separate ints, with no link enforced between them or to id.
        /// </summary>
        private int m_ForId;
        public int ForId
        {
            set { m_ForId = value; }
            get { return m_ForId; }
        }
        private int m_ForwardTID;
        public int ForwardTID
        {
            set { m_ForwardTID = value; }
            get { return m_ForwardTID; }
        }
        /// <summary>
        /// TopicType and TopicClass are separate ints; neither is derived from or checked against
        /// the other or against ClassID.
        /// </summary>
        private int m_TopicType;
        public int TopicType
        {
            set { m_TopicType = value; }
            get { return m_TopicType; }
        }
        private int m_ClassID;
        public int ClassID
        {
            set { m_ClassID = value; }
            get { return m_ClassID; }
        }
        /// <summary>
        /// ParentID defaults to 0, and nothing here stops it from equalling id.
        /// </summary>
        private int m_ParentID;
        public int ParentID
        {
            set { m_ParentID = value; }
            get { return m_ParentID; }
        }
        private int m_TopicClass;
        public int TopicClass
        {
            set { m_TopicClass = value; }
            get { return m_TopicClass; }
        }
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        /// <summary>
        /// Recommend, Start, Elect and IsRead are ints rather than bools, so values beyond 0 and 1
        /// are stored unchanged.
        /// </summary>
        private int m_Recommend;
        public int Recommend
        {
            set { m_Recommend = value; }
            get { return m_Recommend; }
        }
        private DateTime m_ChangeTime;
        public DateTime ChangeTime
        {
            set { m_ChangeTime = value; }
            get { return m_ChangeTime; }
        }
        private string m_CreateIP = String.Empty;
        public string CreateIP
        {
            set { m_CreateIP = value; }
            get { return m_CreateIP; }
        }
        private string m_ChangeIP = String.Empty;
        public string ChangeIP
        {
            set { m_ChangeIP = value; }
            get { return m_ChangeIP; }
        }
        private int m_Start;
        public int Start
        {
            set { m_Start = value; }
            get { return m_Start; }
        }
        private int m_Elect;
        public int Elect
        {
            set { m_Elect = value; }
            get { return m_Elect; }
        }
        private int m_IsRead;
        public int IsRead
        {
            set { m_IsRead = value; }
            get { return m_IsRead; }
        }
    }
}
