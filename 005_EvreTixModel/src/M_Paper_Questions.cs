/*
 * Holds twelve values for one record: ints such as ID, PaperID, OrderBy, QuestionType, QuesNum and
 * AddUser, the strings QuestionTitle, Subtitle, Remark and QuestIDs, a double Course, and a
 * DateTime CreateTime. All are plain get/set pairs. Nothing here sorts by OrderBy or checks that
 * QuesNum matches anything in QuestIDs.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Paper_Questions
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private string m_QuestionTitle = String.Empty;
        public string QuestionTitle
        {
            set { m_QuestionTitle = value; }
            get { return m_QuestionTitle; }
        }
        private int m_PaperID;
        public int PaperID
        {
            set { m_PaperID = value; }
            get { return m_PaperID; }
        }
        private int m_OrderBy;
        public int OrderBy
        {
            set { m_OrderBy = value; }
            get { return m_OrderBy; }
        }
        private int m_QuestionType;
        public int QuestionType
        {
            set { m_QuestionType = value; }
            get { return m_QuestionType; }
        }
        private string m_Subtitle = String.Empty;
        public string Subtitle
        {
            set { m_Subtitle = value; }
            get { return m_Subtitle; }
        }
        /// <summary>
        /// Course is a binary double, so decimal fractions may not be exact; for example, 0.1 + 0.2
        /// gives 0.30000000000000004, so compare totals with a tolerance.
        /// </summary>
        private double m_Course;
        public double Course
        {
            set { m_Course = value; }
            get { return m_Course; }
        }
        private int m_QuesNum;
        public int QuesNum
        {
            set { m_QuesNum = value; }
            get { return m_QuesNum; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        /// <summary>
        /// QuestIDs is one string, and how several ids are separated inside it is left entirely to
        /// the callers.
        /// </summary>
        private string m_QuestIDs = String.Empty;
        public string QuestIDs
        {
            set { m_QuestIDs = value; }
            get { return m_QuestIDs; }
        }
        /// <summary>
        /// CreateTime reads DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }
        private int m_AddUser;
        public int AddUser
        {
            set { m_AddUser = value; }
            get { return m_AddUser; }
        }
    }
}
