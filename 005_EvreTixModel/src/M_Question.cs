/*
 * Holds one flat row that combines question, survey and answer values: ids, titles, content,
 * dates, flags and the submit IP. It also has a read-only IsNull marker, which is fixed at
 * construction. The parameterless constructor leaves IsNull false, and only the bool constructor
 * can set it. An instance built with true keeps every other property at its default, so readers
 * test IsNull before trusting the rest.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Question
    {
        /// <summary>
        /// Does no work. Fields start at 0, false, String.Empty and DateTime.MinValue, and IsNull
        /// is false.
        /// </summary>
        public M_Question()
        { }

        /// <summary>
        /// isNull 为真表示没有找到记录
        /// </summary>
        public M_Question(bool isNull)
        {
            m_IsNull = isNull;
        }

        /// <summary>
        /// m_IsNull is written only by the bool constructor. IsNull has no setter, so the flag
        /// cannot change after construction.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            get { return m_IsNull; }
        }
        private int m_QuestionID;
        public int QuestionID
        {
            set { m_QuestionID = value; }
            get { return m_QuestionID; }
        }
        private int m_SurveyID;
        public int SurveyID
        {
            set { m_SurveyID = value; }
            get { return m_SurveyID; }
        }
        private int m_TypeID;
        public int TypeID
        {
            set { m_TypeID = value; }
            get { return m_TypeID; }
        }
        private string m_QuestionTitle = String.Empty;
        public string QuestionTitle
        {
            set { m_QuestionTitle = value; }
            get { return m_QuestionTitle; }
        }
        private string m_QuestionContent = String.Empty;
        public string QuestionContent
        {
            set { m_QuestionContent = value; }
            get { return m_QuestionContent; }
        }
        private int m_OrderID;
        public int OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
        private string m_SurveyName = String.Empty;
        public string SurveyName
        {
            set { m_SurveyName = value; }
            get { return m_SurveyName; }
        }
        private string m_Description = String.Empty;
        public string Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }
        private DateTime m_CreateDate;
        public DateTime CreateDate
        {
            set { m_CreateDate = value; }
            get { return m_CreateDate; }
        }
        private DateTime m_EndTime;
        public DateTime EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }
        /// <summary>
        /// IsOpen and NeedLogin are bools that read false until they are set.
        /// </summary>
        private bool m_IsOpen;
        public bool IsOpen
        {
            set { m_IsOpen = value; }
            get { return m_IsOpen; }
        }
        private bool m_NeedLogin;
        public bool NeedLogin
        {
            set { m_NeedLogin = value; }
            get { return m_NeedLogin; }
        }
        private int m_SurType;
        public int SurType
        {
            set { m_SurType = value; }
            get { return m_SurType; }
        }
        /// <summary>
        /// IPRepeat and SurType are ints with no range check here, and 0 is their unset value.
        /// </summary>
        private int m_IPRepeat;
        public int IPRepeat
        {
            set { m_IPRepeat = value; }
            get { return m_IPRepeat; }
        }
        private int m_AnswerID;
        public int AnswerID
        {
            set { m_AnswerID = value; }
            get { return m_AnswerID; }
        }
        private string m_AnswerContent = String.Empty;
        public string AnswerContent
        {
            set { m_AnswerContent = value; }
            get { return m_AnswerContent; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// SubmitDate defaults to DateTime.MinValue. SubmitIP is kept as a string with no format
        /// check, so any text, including an empty string, is stored.
        /// </summary>
        private DateTime m_SubmitDate;
        public DateTime SubmitDate
        {
            set { m_SubmitDate = value; }
            get { return m_SubmitDate; }
        }
        private string m_SubmitIP = String.Empty;
        public string SubmitIP
        {
            set { m_SubmitIP = value; }
            get { return m_SubmitIP; }
        }
    }
}
