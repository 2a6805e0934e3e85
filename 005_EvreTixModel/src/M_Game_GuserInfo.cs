/*
 * Holds one per-user game record of twenty-two values. These are ints id, Uid, Gid, Rank, GCheck
 * and four counters, a registration time, three free-form configuration or storage strings, and
 * three groups of question, custom question and answer strings. The twenty-two-argument
 * constructor and the setters store values unchanged with no checks. Game_GuserInfoList returns
 * all twenty-two names in constructor order. Strings start empty only after the parameterless
 * constructor, and RegTime reads DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_GuserInfo:实体类。
    /// </summary>
    [Serializable]
    public class M_Game_GuserInfo
    {
        public M_Game_GuserInfo()
        { }

        #region Model
        /// <summary>
        /// id, Uid and Gid are three independent ints; the class does not link them or check that
        /// they refer to existing rows.
        /// </summary>
        private int m_id;
        private int m_Uid;
        private int m_Gid;
        private int m_Rank;
        /// <summary>
        /// GrassConfig, BullConfig and Warehouse are opaque strings here; no parsing or format rule
        /// is applied to them.
        /// </summary>
        private string m_GrassConfig = string.Empty;
        private string m_BullConfig = string.Empty;
        private string m_Warehouse = string.Empty;
        private int m_Experience;
        private DateTime m_RegTime;
        /// <summary>
        /// Aurum, Money, Experience and Experiential are ints with no bounds. Adding to them in
        /// caller code can overflow silently in an unchecked context, for example int.MaxValue + 1
        /// wraps to int.MinValue.
        /// </summary>
        private int m_Aurum;
        private int m_Money;
        private int m_Experiential;
        /// <summary>
        /// Three question, custom question and answer groups follow. Their names must be used
        /// exactly as written, such as Questiontwo, AnswerOnetwo and QuestionOnethree, in both the
        /// properties and the list.
        /// </summary>
        private string m_QuestionOne = string.Empty;
        private string m_CustomquestionOne = string.Empty;
        private string m_AnswerOne = string.Empty;
        private string m_Questiontwo = string.Empty;
        private string m_Customquestiontwo = string.Empty;
        private string m_AnswerOnetwo = string.Empty;
        private string m_QuestionOnethree = string.Empty;
        private string m_CustomquestionOnethree = string.Empty;
        private string m_AnswerOnethree = string.Empty;
        /// <summary>
        /// Starts at 0 and accepts any int; no values are given a meaning here.
        /// </summary>
        private int m_GCheck;
        /// <summary>
        /// Every string parameter can be swapped with another without a compile error. Order must
        /// match Game_GuserInfoList, for example RegTime is the ninth argument.
        /// </summary>
        public M_Game_GuserInfo(int id, int Uid, int Gid, int Rank, string GrassConfig, string BullConfig, string Warehouse, int Experience, DateTime RegTime, int Aurum, int Money, int Experiential, string QuestionOne, string CustomquestionOne, string AnswerOne, string Questiontwo, string Customquestiontwo, string AnswerOnetwo, string QuestionOnethree, string CustomquestionOnethree, string AnswerOnethree, int GCheck)
        {
            this.m_id = id;
            this.m_Uid = Uid;
            this.m_Gid = Gid;
            this.m_Rank = Rank;
            this.m_GrassConfig = GrassConfig;
            this.m_BullConfig = BullConfig;
            this.m_Warehouse = Warehouse;
            this.m_Experience = Experience;
            this.m_RegTime = RegTime;
            this.m_Aurum = Aurum;
            this.m_Money = Money;
            this.m_Experiential = Experiential;
            this.m_QuestionOne = QuestionOne;
            this.m_CustomquestionOne = CustomquestionOne;
            this.m_AnswerOne = AnswerOne;
            this.m_Questiontwo = Questiontwo;
            this.m_Customquestiontwo = Customquestiontwo;
            this.m_AnswerOnetwo = AnswerOnetwo;
            this.m_QuestionOnethree = QuestionOnethree;
            this.m_CustomquestionOnethree = CustomquestionOnethree;
            this.m_AnswerOnethree = AnswerOnethree;
            this.m_GCheck = GCheck;
        }
        /// <summary>
        /// Index example: "RegTime" is 8, "QuestionOne" is 12, "AnswerOnetwo" is 17, and "GCheck"
        /// is 21, the last of twenty-two.
        /// </summary>
        public string[] Game_GuserInfoList()
        {
            string[] col = { "id", "Uid", "Gid", "Rank", "GrassConfig", "BullConfig", "Warehouse", "Experience", "RegTime", "Aurum", "Money", "Experiential", "QuestionOne", "CustomquestionOne", "AnswerOne", "Questiontwo", "Customquestiontwo", "AnswerOnetwo", "QuestionOnethree", "CustomquestionOnethree", "AnswerOnethree", "GCheck" };
            return col;
        }
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        public int Rank
        {
            set { m_Rank = value; }
            get { return m_Rank; }
        }
        public string GrassConfig
        {
            set { m_GrassConfig = value; }
            get { return m_GrassConfig; }
        }
        public string BullConfig
        {
            set { m_BullConfig = value; }
            get { return m_BullConfig; }
        }
        public string Warehouse
        {
            set { m_Warehouse = value; }
            get { return m_Warehouse; }
        }
        public int Experience
        {
            set { m_Experience = value; }
            get { return m_Experience; }
        }
        public DateTime RegTime
        {
            set { m_RegTime = value; }
            get { return m_RegTime; }
        }
        public int Aurum
        {
            set { m_Aurum = value; }
            get { return m_Aurum; }
        }
        public int Money
        {
            set { m_Money = value; }
            get { return m_Money; }
        }
        public int Experiential
        {
            set { m_Experiential = value; }
            get { return m_Experiential; }
        }
        public string QuestionOne
        {
            set { m_QuestionOne = value; }
            get { return m_QuestionOne; }
        }
        public string CustomquestionOne
        {
            set { m_CustomquestionOne = value; }
            get { return m_CustomquestionOne; }
        }
        public string AnswerOne
        {
            set { m_AnswerOne = value; }
            get { return m_AnswerOne; }
        }
        public string Questiontwo
        {
            set { m_Questiontwo = value; }
            get { return m_Questiontwo; }
        }
        public string Customquestiontwo
        {
            set { m_Customquestiontwo = value; }
            get { return m_Customquestiontwo; }
        }
        public string AnswerOnetwo
        {
            set { m_AnswerOnetwo = value; }
            get { return m_AnswerOnetwo; }
        }
        public string QuestionOnethree
        {
            set { m_QuestionOnethree = value; }
            get { return m_QuestionOnethree; }
        }
        public string CustomquestionOnethree
        {
            set { m_CustomquestionOnethree = value; }
            get { return m_CustomquestionOnethree; }
        }
        public string AnswerOnethree
        {
            set { m_AnswerOnethree = value; }
            get { return m_AnswerOnethree; }
        }
        public int GCheck
        {
            set { m_GCheck = value; }
            get { return m_GCheck; }
        }
        #endregion Model
    }
}
