/*
 * Stores one message as a serializable object: ID, UserID, text, ReplyID, time added and ConType,
 * each behind a property that reads and writes its field without checks. The six-argument
 * constructor and Zone_MessageList share the order ID, UserID, MsgContent, ReplyID, AddTime,
 * ConType. This differs from the field order, where MsgContent is declared last.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_Zone_Message
    {
        private int m_ID;
        private int m_UserID;
        /// <summary>
        /// m_ReplyID is 0 on a default instance. The class gives 0 no special meaning and does not
        /// check that it matches an existing ID.
        /// </summary>
        private int m_ReplyID;
        private DateTime m_AddTime;
        private int m_ConType;
        /// <summary>
        /// Starts as string.Empty, so MsgContent is non-null on a default instance. The constructor
        /// replaces it with its argument, null included.
        /// </summary>
        private string m_MsgContent = string.Empty;

        public M_Zone_Message()
        {
        }

        /// <summary>
        /// Assigns the six arguments in list order. AddTime is taken as given and not stamped with
        /// the current time here.
        /// </summary>
        public M_Zone_Message(int ID, int UserID, string MsgContent, int ReplyID, DateTime AddTime, int ConType)
        {
            this.m_ID = ID;
            this.m_UserID = UserID;
            this.m_MsgContent = MsgContent;
            this.m_ReplyID = ReplyID;
            this.m_AddTime = AddTime;
            this.m_ConType = ConType;
        }

        public string[] Zone_MessageList()
        {
            // Holds six names in a new array on each call. Index 2 is "MsgContent", matching the
            // third constructor parameter.
            string[] strArray = new string[] { "ID", "UserID", "MsgContent", "ReplyID", "AddTime", "ConType" };
            return strArray;
        }

        public DateTime AddTime
        {
            get
            {
                return this.m_AddTime;
            }
            set
            {
                this.m_AddTime = value;
            }
        }

        public string MsgContent
        {
            get
            {
                return this.m_MsgContent;
            }
            set
            {
                this.m_MsgContent = value;
            }
        }

        /// <summary>
        /// ConType is a raw int, and no set of allowed values is defined here.
        /// </summary>
        public int ConType
        {
            get
            {
                return this.m_ConType;
            }
            set
            {
                this.m_ConType = value;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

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

        public int ReplyID
        {
            get
            {
                return this.m_ReplyID;
            }
            set
            {
                this.m_ReplyID = value;
            }
        }
    }
}
