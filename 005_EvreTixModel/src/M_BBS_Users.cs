/*
 * Represents one forum user record as a serializable object with 45 private fields, 45 matching
 * get/set properties and a 45-argument constructor. Every accessor stores or returns its field
 * unchanged, so credentials, counters, dates and profile text are held exactly as given, with no
 * hashing, trimming or range checks. BBS_UsersList names the fields in constructor-parameter
 * order, which differs from the field and property declaration order. That list is the one to
 * follow when pairing names with values.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_BBS_Users
    {
        /// <summary>
        /// m_UserID is 0 on a default instance, and nothing in this class assigns it or checks that
        /// it is unique.
        /// </summary>
        private int m_UserID;
        /// <summary>
        /// m_UserSex, m_UserRoleID, m_UserAccountStatus and m_ModerationLevel are raw ints, and the
        /// class defines no allowed values for them. Any integer, including a negative one, is kept
        /// as it is.
        /// </summary>
        private int m_UserSex;
        private int m_UserRoleID;
        private int m_UserAccountStatus;
        private int m_ModerationLevel;
        /// <summary>
        /// m_Birthday and the other DateTime fields are DateTime.MinValue until set. Age or
        /// elapsed-time arithmetic on a default instance therefore produces very large spans.
        /// </summary>
        private DateTime m_Birthday;
        private int m_NewMessage;
        private int m_TotalPosts;
        /// <summary>
        /// m_UserMoney, m_Experience, m_Reputation and m_BankMoney are separate ints. Moving an
        /// amount between UserMoney and BankMoney takes two property writes, and nothing here keeps
        /// the totals consistent if only one happens. Sums beyond int.MaxValue wrap around in an
        /// unchecked context.
        /// </summary>
        private int m_UserMoney;
        private int m_Experience;
        /// <summary>
        /// The register, last-post and last-activity timestamps are independent, and no ordering
        /// between them is checked.
        /// </summary>
        private DateTime m_UserRegisterTime;
        private DateTime m_UserPostTime;
        private DateTime m_UserActivityTime;
        private int m_Reputation;
        private int m_UserActivityDay;
        private int m_BankMoney;
        /// <summary>
        /// m_BankDate relates to m_BankMoney only by name, so changing one does not touch the
        /// other.
        /// </summary>
        private DateTime m_BankDate;
        /// <summary>
        /// All 28 string fields start as string.Empty, so a default-constructed user returns empty
        /// strings rather than null until null is assigned.
        /// </summary>
        private string m_UserName = string.Empty;
        /// <summary>
        /// m_UserPassword and m_PasswordAnswer hold exactly the text passed in. This class neither
        /// transforms nor compares them, so whatever form the caller supplies is what the property
        /// returns and what the serialized fields contain.
        /// </summary>
        private string m_UserPassword = string.Empty;
        private string m_UserEmail = string.Empty;
        private string m_PasswordQuestion = string.Empty;
        private string m_PasswordAnswer = string.Empty;
        private string m_WebAddress = string.Empty;
        private string m_WebLog = string.Empty;
        private string m_WebGallery = string.Empty;
        private string m_UserRank = string.Empty;
        private string m_UserFaceUrl = string.Empty;
        /// <summary>
        /// Both IP fields are plain strings, and no parsing or format check happens on assignment.
        /// </summary>
        private string m_UserRegisterIP = string.Empty;
        private string m_UserActivityIP = string.Empty;
        private string m_ReferrerName = string.Empty;
        /// <summary>
        /// The string fields from m_RealName to m_UserNote are free text stored as given, with no
        /// length limit or trimming in this class.
        /// </summary>
        private string m_RealName = string.Empty;
        private string m_Occupation = string.Empty;
        private string m_Address = string.Empty;
        private string m_QQ = string.Empty;
        private string m_ICQ = string.Empty;
        private string m_AIM = string.Empty;
        private string m_MSN = string.Empty;
        private string m_Yahoo = string.Empty;
        private string m_Skype = string.Empty;
        private string m_Interests = string.Empty;
        private string m_UserMate = string.Empty;
        private string m_UserTitle = string.Empty;
        private string m_UserSign = string.Empty;
        private string m_UserBio = string.Empty;
        private string m_UserNote = string.Empty;

        public M_BBS_Users()
        {
        }

        /// <summary>
        /// Assigns all 45 arguments one-to-one, in the same order as BBS_UsersList. The signature
        /// has long runs of strings and of ints, so swapping two neighbors still compiles and
        /// silently stores values in the wrong fields. Positional calls should be checked against
        /// that list.
        /// </summary>
        public M_BBS_Users(int UserID, string UserName, string UserPassword, int UserSex, int UserRoleID, int UserAccountStatus, int ModerationLevel, string UserEmail, string PasswordQuestion, string PasswordAnswer, string WebAddress, string WebLog, string WebGallery, string UserRank, DateTime Birthday, int NewMessage, int TotalPosts, int UserMoney, int Experience, string UserFaceUrl, string UserRegisterIP, string UserActivityIP, DateTime UserRegisterTime, DateTime UserPostTime, DateTime UserActivityTime, string ReferrerName, string RealName, string Occupation, string Address, string QQ, string ICQ, string AIM, string MSN, string Yahoo, string Skype, string Interests, string UserMate, string UserTitle, int Reputation, int UserActivityDay, int BankMoney, DateTime BankDate, string UserSign, string UserBio, string UserNote)
        {
            this.m_UserID = UserID;
            this.m_UserName = UserName;
            this.m_UserPassword = UserPassword;
            this.m_UserSex = UserSex;
            this.m_UserRoleID = UserRoleID;
            this.m_UserAccountStatus = UserAccountStatus;
            this.m_ModerationLevel = ModerationLevel;
            this.m_UserEmail = UserEmail;
            this.m_PasswordQuestion = PasswordQuestion;
            this.m_PasswordAnswer = PasswordAnswer;
            this.m_WebAddress = WebAddress;
            this.m_WebLog = WebLog;
            this.m_WebGallery = WebGallery;
            this.m_UserRank = UserRank;
            this.m_Birthday = Birthday;
            this.m_NewMessage = NewMessage;
            this.m_TotalPosts = TotalPosts;
            this.m_UserMoney = UserMoney;
            this.m_Experience = Experience;
            this.m_UserFaceUrl = UserFaceUrl;
            this.m_UserRegisterIP = UserRegisterIP;
            this.m_UserActivityIP = UserActivityIP;
            this.m_UserRegisterTime = UserRegisterTime;
            this.m_UserPostTime = UserPostTime;
            this.m_UserActivityTime = UserActivityTime;
            this.m_ReferrerName = ReferrerName;
            this.m_RealName = RealName;
            this.m_Occupation = Occupation;
            this.m_Address = Address;
            this.m_QQ = QQ;
            this.m_ICQ = ICQ;
            this.m_AIM = AIM;
            this.m_MSN = MSN;
            this.m_Yahoo = Yahoo;
            this.m_Skype = Skype;
            this.m_Interests = Interests;
            this.m_UserMate = UserMate;
            this.m_UserTitle = UserTitle;
            this.m_Reputation = Reputation;
            this.m_UserActivityDay = UserActivityDay;
            this.m_BankMoney = BankMoney;
            this.m_BankDate = BankDate;
            this.m_UserSign = UserSign;
            this.m_UserBio = UserBio;
            this.m_UserNote = UserNote;
        }

        public string[] BBS_UsersList()
        {
            // Returns a new 45-element array on each call. Index 0 is "UserID", 2 is
            // "UserPassword", 14 is "Birthday" and 44 is "UserNote", which match the constructor
            // parameters by position and the property names by spelling. Keep this list in step
            // with the constructor when adding or moving a field.
            string[] strArray = new string[] { "UserID", "UserName", "UserPassword", "UserSex", "UserRoleID", "UserAccountStatus", "ModerationLevel", "UserEmail", "PasswordQuestion", "PasswordAnswer", "WebAddress", "WebLog", "WebGallery", "UserRank", "Birthday", "NewMessage", "TotalPosts", "UserMoney", "Experience", "UserFaceUrl", "UserRegisterIP", "UserActivityIP", "UserRegisterTime", "UserPostTime", "UserActivityTime", "ReferrerName", "RealName", "Occupation", "Address", "QQ", "ICQ", "AIM", "MSN", "Yahoo", "Skype", "Interests", "UserMate", "UserTitle", "Reputation", "UserActivityDay", "BankMoney", "BankDate", "UserSign", "UserBio", "UserNote" };
            return strArray;
        }

        /// <summary>
        /// Returns DateTime.MinValue for a user whose birthday was never set, not null, because
        /// DateTime is a value type.
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                return this.m_Birthday;
            }
            set
            {
                this.m_Birthday = value;
            }
        }

        public DateTime BankDate
        {
            get
            {
                return this.m_BankDate;
            }
            set
            {
                this.m_BankDate = value;
            }
        }

        public string PasswordAnswer
        {
            get
            {
                return this.m_PasswordAnswer;
            }
            set
            {
                this.m_PasswordAnswer = value;
            }
        }

        public string UserEmail
        {
            get
            {
                return this.m_UserEmail;
            }
            set
            {
                this.m_UserEmail = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.m_UserName;
            }
            set
            {
                this.m_UserName = value;
            }
        }

        /// <summary>
        /// The getter returns the stored text unchanged, so any comparison against it must use the
        /// same form the caller stored.
        /// </summary>
        public string UserPassword
        {
            get
            {
                return this.m_UserPassword;
            }
            set
            {
                this.m_UserPassword = value;
            }
        }

        public int UserSex
        {
            get
            {
                return this.m_UserSex;
            }
            set
            {
                this.m_UserSex = value;
            }
        }

        public int UserRoleID
        {
            get
            {
                return this.m_UserRoleID;
            }
            set
            {
                this.m_UserRoleID = value;
            }
        }

        public int UserAccountStatus
        {
            get
            {
                return this.m_UserAccountStatus;
            }
            set
            {
                this.m_UserAccountStatus = value;
            }
        }

        public int ModerationLevel
        {
            get
            {
                return this.m_ModerationLevel;
            }
            set
            {
                this.m_ModerationLevel = value;
            }
        }

        public string PasswordQuestion
        {
            get
            {
                return this.m_PasswordQuestion;
            }
            set
            {
                this.m_PasswordQuestion = value;
            }
        }

        public string WebAddress
        {
            get
            {
                return this.m_WebAddress;
            }
            set
            {
                this.m_WebAddress = value;
            }
        }

        public string WebLog
        {
            get
            {
                return this.m_WebLog;
            }
            set
            {
                this.m_WebLog = value;
            }
        }

        public string WebGallery
        {
            get
            {
                return this.m_WebGallery;
            }
            set
            {
                this.m_WebGallery = value;
            }
        }

        /// <summary>
        /// UserRank is a string and is not computed here from Experience, Reputation or TotalPosts.
        /// </summary>
        public string UserRank
        {
            get
            {
                return this.m_UserRank;
            }
            set
            {
                this.m_UserRank = value;
            }
        }

        /// <summary>
        /// NewMessage is an int kept as given; nothing in this class raises or resets it.
        /// </summary>
        public int NewMessage
        {
            get
            {
                return this.m_NewMessage;
            }
            set
            {
                this.m_NewMessage = value;
            }
        }

        public int TotalPosts
        {
            get
            {
                return this.m_TotalPosts;
            }
            set
            {
                this.m_TotalPosts = value;
            }
        }

        public int UserMoney
        {
            get
            {
                return this.m_UserMoney;
            }
            set
            {
                this.m_UserMoney = value;
            }
        }

        /// <summary>
        /// Experience is not derived from TotalPosts or any other field, and each is set on its
        /// own.
        /// </summary>
        public int Experience
        {
            get
            {
                return this.m_Experience;
            }
            set
            {
                this.m_Experience = value;
            }
        }

        public string UserFaceUrl
        {
            get
            {
                return this.m_UserFaceUrl;
            }
            set
            {
                this.m_UserFaceUrl = value;
            }
        }

        public string UserRegisterIP
        {
            get
            {
                return this.m_UserRegisterIP;
            }
            set
            {
                this.m_UserRegisterIP = value;
            }
        }

        public string UserActivityIP
        {
            get
            {
                return this.m_UserActivityIP;
            }
            set
            {
                this.m_UserActivityIP = value;
            }
        }

        public DateTime UserRegisterTime
        {
            get
            {
                return this.m_UserRegisterTime;
            }
            set
            {
                this.m_UserRegisterTime = value;
            }
        }

        public DateTime UserPostTime
        {
            get
            {
                return this.m_UserPostTime;
            }
            set
            {
                this.m_UserPostTime = value;
            }
        }

        public DateTime UserActivityTime
        {
            get
            {
                return this.m_UserActivityTime;
            }
            set
            {
                this.m_UserActivityTime = value;
            }
        }

        public string ReferrerName
        {
            get
            {
                return this.m_ReferrerName;
            }
            set
            {
                this.m_ReferrerName = value;
            }
        }

        public string RealName
        {
            get
            {
                return this.m_RealName;
            }
            set
            {
                this.m_RealName = value;
            }
        }

        public string Occupation
        {
            get
            {
                return this.m_Occupation;
            }
            set
            {
                this.m_Occupation = value;
            }
        }

        public string Address
        {
            get
            {
                return this.m_Address;
            }
            set
            {
                this.m_Address = value;
            }
        }

        public string QQ
        {
            get
            {
                return this.m_QQ;
            }
            set
            {
                this.m_QQ = value;
            }
        }

        public string ICQ
        {
            get
            {
                return this.m_ICQ;
            }
            set
            {
                this.m_ICQ = value;
            }
        }

        public string AIM
        {
            get
            {
                return this.m_AIM;
            }
            set
            {
                this.m_AIM = value;
            }
        }

        public string MSN
        {
            get
            {
                return this.m_MSN;
            }
            set
            {
                this.m_MSN = value;
            }
        }

        public string Yahoo
        {
            get
            {
                return this.m_Yahoo;
            }
            set
            {
                this.m_Yahoo = value;
            }
        }

        public string Skype
        {
            get
            {
                return this.m_Skype;
            }
            set
            {
                this.m_Skype = value;
            }
        }

        public string Interests
        {
            get
            {
                return this.m_Interests;
            }
            set
            {
                this.m_Interests = value;
            }
        }

        public string UserMate
        {
            get
            {
                return this.m_UserMate;
            }
            set
            {
                this.m_UserMate = value;
            }
        }

        public string UserTitle
        {
            get
            {
                return this.m_UserTitle;
            }
            set
            {
                this.m_UserTitle = value;
            }
        }

        /// <summary>
        /// The UserID property is declared late among the properties but comes first in the
        /// constructor and the name list. Declaration order affects nothing except code that relies
        /// on reflection ordering.
        /// </summary>
        public int UserID
        {
            get
            {
                return this.m_UserID;
            }
            set
            {
                this.m_UserID = value;
            }
        }

        public int Reputation
        {
            get
            {
                return this.m_Reputation;
            }
            set
            {
                this.m_Reputation = value;
            }
        }

        /// <summary>
        /// UserActivityDay is independent of UserActivityTime, so updating the time does not
        /// advance this int.
        /// </summary>
        public int UserActivityDay
        {
            get
            {
                return this.m_UserActivityDay;
            }
            set
            {
                this.m_UserActivityDay = value;
            }
        }

        /// <summary>
        /// BankMoney accepts negative values, because the setter does no range check.
        /// </summary>
        public int BankMoney
        {
            get
            {
                return this.m_BankMoney;
            }
            set
            {
                this.m_BankMoney = value;
            }
        }

        public string UserSign
        {
            get
            {
                return this.m_UserSign;
            }
            set
            {
                this.m_UserSign = value;
            }
        }

        public string UserBio
        {
            get
            {
                return this.m_UserBio;
            }
            set
            {
                this.m_UserBio = value;
            }
        }

        /// <summary>
        /// UserNote is the last constructor argument and the last name (index 44) in BBS_UsersList.
        /// </summary>
        public string UserNote
        {
            get
            {
                return this.m_UserNote;
            }
            set
            {
                this.m_UserNote = value;
            }
        }
    }
}
