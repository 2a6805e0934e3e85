/*
 * Carries one account's data as read/write properties over private fields. The fields cover
 * identity strings, counters and experience ints, double balances, and several DateTimes. Each
 * property stores and returns its field only: nothing is hashed, validated, summed or kept
 * consistent with another property. Strings start as String.Empty, ints and doubles at 0, bool at
 * false, and each DateTime at DateTime.MinValue. The Serializable mark makes field-based
 * formatters write every private m_ field by name, including m_UserPwd and m_Answer.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_UserInfo
    {
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        private string m_UserName = String.Empty;
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
        /// <summary>
        /// IsNull is a bool that defaults to false. It is not set from UserID or any other field,
        /// so a caller must assign it explicitly.
        /// </summary>
        private bool m_IsNull;
        public bool IsNull
        {
            set { m_IsNull = value; }
            get { return m_IsNull; }
        }
        /// <summary>
        /// UserPoint is a double while UserExp, boffExp and ConsumeExp are ints. Only this one
        /// keeps fractions.
        /// </summary>
        private double m_UserPoint;
        public double UserPoint
        {
            set { m_UserPoint = value; }
            get { return m_UserPoint; }
        }
        private string m_UserBase = String.Empty;
        public string UserBase
        {
            set { m_UserBase = value; }
            get { return m_UserBase; }
        }
        /// <summary>
        /// The setter stores the string unchanged, so any transformation of the value has to be
        /// done before assignment.
        /// </summary>
        private string m_UserPwd = String.Empty;
        public string UserPwd
        {
            set { m_UserPwd = value; }
            get { return m_UserPwd; }
        }
        private int m_GroupID;
        public int GroupID
        {
            set { m_GroupID = value; }
            get { return m_GroupID; }
        }
        private string m_Email = String.Empty;
        public string Email
        {
            set { m_Email = value; }
            get { return m_Email; }
        }
        private string m_Question = String.Empty;
        public string Question
        {
            set { m_Question = value; }
            get { return m_Question; }
        }
        /// <summary>
        /// Question and Answer are independent strings, and no matching between them happens here.
        /// </summary>
        private string m_Answer = String.Empty;
        public string Answer
        {
            set { m_Answer = value; }
            get { return m_Answer; }
        }
        private DateTime m_RegTime;
        public DateTime RegTime
        {
            set { m_RegTime = value; }
            get { return m_RegTime; }
        }
        /// <summary>
        /// LoginTimes is an int counter, not incremented by the class. LastLoginTimes, despite its
        /// plural name, holds a single DateTime.
        /// </summary>
        private int m_LoginTimes;
        public int LoginTimes
        {
            set { m_LoginTimes = value; }
            get { return m_LoginTimes; }
        }
        private DateTime m_LastLoginTimes;
        public DateTime LastLoginTimes
        {
            set { m_LastLoginTimes = value; }
            get { return m_LastLoginTimes; }
        }
        private string m_LastLoginIP = String.Empty;
        public string LastLoginIP
        {
            set { m_LastLoginIP = value; }
            get { return m_LastLoginIP; }
        }
        private DateTime m_LastPwdChangeTime;
        public DateTime LastPwdChangeTime
        {
            set { m_LastPwdChangeTime = value; }
            get { return m_LastPwdChangeTime; }
        }
        /// <summary>
        /// LastPwdChangeTime and LastLockTime both read as DateTime.MinValue until set, which is
        /// the only sign that no change or lock time was recorded.
        /// </summary>
        private DateTime m_LastLockTime;
        public DateTime LastLockTime
        {
            set { m_LastLockTime = value; }
            get { return m_LastLockTime; }
        }
        /// <summary>
        /// Status and CheckNum are plain ints with no enforced range.
        /// </summary>
        private int m_Status;
        public int Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }
        private int m_CheckNum;
        public int CheckNum
        {
            set { m_CheckNum = value; }
            get { return m_CheckNum; }
        }
        /// <summary>
        /// UserExp, boffExp and ConsumeExp are kept apart. For example, raising ConsumeExp by 10
        /// does not change UserExp.
        /// </summary>
        private int m_UserExp;
        public int UserExp
        {
            set { m_UserExp = value; }
            get { return m_UserExp; }
        }
        private int m_boffExp;
        public int boffExp
        {
            set { m_boffExp = value; }
            get { return m_boffExp; }
        }
        private int m_ConsumeExp;
        public int ConsumeExp
        {
            set { m_ConsumeExp = value; }
            get { return m_ConsumeExp; }
        }
        /// <summary>
        /// Purse and DummyPurse are separate doubles. Changing one leaves the other untouched, and
        /// neither is bounded below zero.
        /// </summary>
        private double m_Purse;
        public double Purse
        {
            set { m_Purse = value; }
            get { return m_Purse; }
        }
        /// <summary>
        /// DeadLine and JoinTime are independent DateTimes, so no ordering between them is
        /// enforced.
        /// </summary>
        private DateTime m_DeadLine;
        public DateTime DeadLine
        {
            set { m_DeadLine = value; }
            get { return m_DeadLine; }
        }
        private DateTime m_JoinTime;
        public DateTime JoinTime
        {
            set { m_JoinTime = value; }
            get { return m_JoinTime; }
        }
        private double m_DummyPurse;
        public double DummyPurse
        {
            set { m_DummyPurse = value; }
            get { return m_DummyPurse; }
        }
        /// <summary>
        /// SiteID is the last int here and starts at 0 like the rest.
        /// </summary>
        private int m_SiteID;
        public int SiteID
        {
            set { m_SiteID = value; }
            get { return m_SiteID; }
        }
    }
}
