/*
 * Holds one status entry: an int MID, a user ID, the content text, the time it was added, a reply
 * ID and an int content type. Values come from the six-argument constructor or the setters, which
 * store them unchanged. Zone_StateList gives the six names in constructor order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_State:实体类。
    /// </summary>
    [Serializable]
    public class M_Zone_State
    {
        public M_Zone_State()
        { }
        #region Model
        private int m_MID;
        private int m_UserID;
        private string m_StateContent = string.Empty;
        /// <summary>
        /// Reads DateTime.MinValue until set, because it has no initializer.
        /// </summary>
        private DateTime m_AddTime;
        /// <summary>
        /// A plain int starting at 0. The class does not check that it refers to another entry, and
        /// it gives 0 no special meaning.
        /// </summary>
        private int m_ReplyID;
        /// <summary>
        /// Any int is accepted; no set of content types is defined or enforced here.
        /// </summary>
        private int m_ConType;
        public M_Zone_State(int MID, int UserID, string StateContent, DateTime AddTime, int ReplyID, int ConType)
        {
            this.m_MID = MID;
            this.m_UserID = UserID;
            this.m_StateContent = StateContent;
            this.m_AddTime = AddTime;
            this.m_ReplyID = ReplyID;
            this.m_ConType = ConType;
        }
        /// <summary>
        /// Index example: "MID" is 0, "StateContent" is 2, and "ConType" is 5, the last of six.
        /// </summary>
        public string[] Zone_StateList()
        {
            string[] col = { "MID", "UserID", "StateContent", "AddTime", "ReplyID", "ConType" };
            return col;
        }
        public int MID
        {
            set { m_MID = value; }
            get { return m_MID; }
        }
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        public string StateContent
        {
            set { m_StateContent = value; }
            get { return m_StateContent; }
        }
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        public int ReplyID
        {
            set { m_ReplyID = value; }
            get { return m_ReplyID; }
        }
        public int ConType
        {
            set { m_ConType = value; }
            get { return m_ConType; }
        }
        #endregion Model

    }
}
