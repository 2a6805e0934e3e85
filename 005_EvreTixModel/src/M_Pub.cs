/*
 * Holds one record of 32 properties: 18 ints, 12 strings and 2 DateTimes, each a direct get/set
 * over its own m_-prefixed field. No member reads another, so the object has no state beyond these
 * values and no call order matters. Whatever code loads and stores the object decides what each
 * value means.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Pub
    {
        private string m_PubTableName = String.Empty;
        public string PubTableName
        {
            set { m_PubTableName = value; }
            get { return m_PubTableName; }
        }
        private int m_Pubid;
        public int Pubid
        {
            set { m_Pubid = value; }
            get { return m_Pubid; }
        }
        /// <summary>
        /// PubIsTrue, PubLogin, PubOpenComment, PubIsDel and Pubkeep are ints rather than bools, so
        /// any integer is accepted. A fresh object holds 0 in each, and nothing here limits them to
        /// 0 and 1.
        /// </summary>
        private int m_PubIsTrue;
        public int PubIsTrue
        {
            set { m_PubIsTrue = value; }
            get { return m_PubIsTrue; }
        }
        private string m_PubName = String.Empty;
        public string PubName
        {
            set { m_PubName = value; }
            get { return m_PubName; }
        }
        private int m_PubClass;
        public int PubClass
        {
            set { m_PubClass = value; }
            get { return m_PubClass; }
        }
        private int m_PubType;
        public int PubType
        {
            set { m_PubType = value; }
            get { return m_PubType; }
        }
        /// <summary>
        /// PubOneOrMore and PubIPOneOrMore are likewise plain ints with no range check, so code
        /// reading them must handle values it does not expect.
        /// </summary>
        private int m_PubOneOrMore;
        public int PubOneOrMore
        {
            set { m_PubOneOrMore = value; }
            get { return m_PubOneOrMore; }
        }
        private int m_PubIPOneOrMore;
        public int PubIPOneOrMore
        {
            set { m_PubIPOneOrMore = value; }
            get { return m_PubIPOneOrMore; }
        }
        private string m_PubTemplate = String.Empty;
        public string PubTemplate
        {
            set { m_PubTemplate = value; }
            get { return m_PubTemplate; }
        }
        private string m_PubLoadstr = String.Empty;
        public string PubLoadstr
        {
            set { m_PubLoadstr = value; }
            get { return m_PubLoadstr; }
        }
        private int m_PubModelID;
        public int PubModelID
        {
            set { m_PubModelID = value; }
            get { return m_PubModelID; }
        }
        /// <summary>
        /// PubNodeID and PubTemplateID are strings, unlike the int Pubid and PubModelID, so they
        /// can carry any text. They start as String.Empty, so a caller that needs a number must
        /// handle that default before parsing.
        /// </summary>
        private string m_PubNodeID = String.Empty;
        public string PubNodeID
        {
            set { m_PubNodeID = value; }
            get { return m_PubNodeID; }
        }
        private string m_PubTemplateID = String.Empty;
        public string PubTemplateID
        {
            set { m_PubTemplateID = value; }
            get { return m_PubTemplateID; }
        }
        private string m_Pubinfo = String.Empty;
        public string Pubinfo
        {
            set { m_Pubinfo = value; }
            get { return m_Pubinfo; }
        }
        /// <summary>
        /// PubCode, PubAddnum, PubBindPub and PubShowType are unchecked ints that read 0 when never
        /// set.
        /// </summary>
        private int m_PubCode;
        public int PubCode
        {
            set { m_PubCode = value; }
            get { return m_PubCode; }
        }
        private int m_PubLogin;
        public int PubLogin
        {
            set { m_PubLogin = value; }
            get { return m_PubLogin; }
        }
        private int m_PubAddnum;
        public int PubAddnum
        {
            set { m_PubAddnum = value; }
            get { return m_PubAddnum; }
        }
        private int m_PubBindPub;
        public int PubBindPub
        {
            set { m_PubBindPub = value; }
            get { return m_PubBindPub; }
        }
        private int m_PubShowType;
        public int PubShowType
        {
            set { m_PubShowType = value; }
            get { return m_PubShowType; }
        }
        private string m_PubInputTM = String.Empty;
        public string PubInputTM
        {
            set { m_PubInputTM = value; }
            get { return m_PubInputTM; }
        }
        private string m_PubInputLoadStr = String.Empty;
        public string PubInputLoadStr
        {
            set { m_PubInputLoadStr = value; }
            get { return m_PubInputLoadStr; }
        }
        /// <summary>
        /// PubCreateTime and PubEndTime default to DateTime.MinValue. No check ties them, so
        /// PubEndTime may be set earlier than PubCreateTime.
        /// </summary>
        private DateTime m_PubCreateTime;
        public DateTime PubCreateTime
        {
            set { m_PubCreateTime = value; }
            get { return m_PubCreateTime; }
        }
        private string m_PubLoginUrl = String.Empty;
        public string PubLoginUrl
        {
            set { m_PubLoginUrl = value; }
            get { return m_PubLoginUrl; }
        }
        private int m_PubOpenComment;
        public int PubOpenComment
        {
            set { m_PubOpenComment = value; }
            get { return m_PubOpenComment; }
        }
        private DateTime m_PubEndTime;
        public DateTime PubEndTime
        {
            set { m_PubEndTime = value; }
            get { return m_PubEndTime; }
        }
        private int m_PubIsDel;
        public int PubIsDel
        {
            set { m_PubIsDel = value; }
            get { return m_PubIsDel; }
        }
        /// <summary>
        /// PubTimeSlot is a bare int, with no unit or range fixed in this class.
        /// </summary>
        private int m_PubTimeSlot;
        public int PubTimeSlot
        {
            set { m_PubTimeSlot = value; }
            get { return m_PubTimeSlot; }
        }
        private int m_Pubkeep;
        public int Pubkeep
        {
            set { m_Pubkeep = value; }
            get { return m_Pubkeep; }
        }
        /// <summary>
        /// Puberrmsg and PubGourl start empty and accept any text, including null.
        /// </summary>
        private string m_Puberrmsg = String.Empty;
        public string Puberrmsg
        {
            set { m_Puberrmsg = value; }
            get { return m_Puberrmsg; }
        }
        private string m_PubGourl = String.Empty;
        public string PubGourl
        {
            set { m_PubGourl = value; }
            get { return m_PubGourl; }
        }
        private int m_PubSiteID;
        public int PubSiteID
        {
            set { m_PubSiteID = value; }
            get { return m_PubSiteID; }
        }
        /// <summary>
        /// Public is a property name, not the keyword public. C# keywords are lower-case, so the
        /// capitalized name compiles without escaping.
        /// </summary>
        private int m_Public;
        public int Public
        {
            set { m_Public = value; }
            get { return m_Public; }
        }
    }
}
