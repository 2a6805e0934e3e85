/*
 * Holds one poll attached to a thread: a multiple-choice flag, an expiry time, the options and
 * results, the lists of users and IPs who have voted, and the poll's own ID. Options, results and
 * both voter lists are each kept as a single string, and this class neither splits nor joins them.
 * The eight-argument constructor and BBS_VotesList share one member order.
 */
using System;															 
namespace EvreTix.Model
{
    /// <summary>
    /// 论坛投票 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_Votes
    {
        public M_BBS_Votes()
        { }

        /// <summary>
        /// ThreadID comes first and VotesID last in both this constructor and BBS_VotesList, so any
        /// mapping by position must follow that order.
        /// </summary>
        public M_BBS_Votes(
               int ThreadID,
               int IsMultiplePoll,
               DateTime Expiry,
               string Items,
               string Result,
               string BallotUserList,
               string BallotIPList,
               int VotesID
            )
        {
                this.m_ThreadID=ThreadID;
                this.m_IsMultiplePoll=IsMultiplePoll;
                this.m_Expiry=Expiry;
                this.m_Items=Items;
                this.m_Result=Result;
                this.m_BallotUserList=BallotUserList;
                this.m_BallotIPList=BallotIPList;
                this.m_VotesID=VotesID;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBS_VotesList()
        {
            string[] aryList = { "ThreadID", "IsMultiplePoll", "Expiry", "Items", "Result", "BallotUserList", "BallotIPList", "VotesID" };
            return aryList;
        }
        #region 类属性定义
        private int m_ThreadID;          
        public int ThreadID
        {
            set{ m_ThreadID = value; }
            get{ return m_ThreadID; }
        }        
        /// <summary>
        /// IsMultiplePoll is stored as an int, and the setter accepts any value.
        /// </summary>
        private int m_IsMultiplePoll;          
        public int IsMultiplePoll
        {
            set{ m_IsMultiplePoll = value; }
            get{ return m_IsMultiplePoll; }
        }        
        /// <summary>
        /// If Expiry is never set it stays at DateTime.MinValue, which is earlier than any real
        /// date.
        /// </summary>
        private DateTime m_Expiry;          
        public DateTime Expiry
        {
            set{ m_Expiry = value; }
            get{ return m_Expiry; }
        }        
        /// <summary>
        /// Items, Result, BallotUserList and BallotIPList default to string.Empty, so a new poll
        /// reads as empty text rather than null.
        /// </summary>
        private string m_Items = string.Empty;          
        public string Items
        {
            set{ m_Items = value; }
            get{ return m_Items; }
        }        
        private string m_Result = string.Empty;          
        public string Result
        {
            set{ m_Result = value; }
            get{ return m_Result; }
        }        
        private string m_BallotUserList = string.Empty;          
        public string BallotUserList
        {
            set{ m_BallotUserList = value; }
            get{ return m_BallotUserList; }
        }        
        private string m_BallotIPList = string.Empty;          
        public string BallotIPList
        {
            set{ m_BallotIPList = value; }
            get{ return m_BallotIPList; }
        }        
        private int m_VotesID;          
        public int VotesID
        {
            set{ m_VotesID = value; }
            get{ return m_VotesID; }
        }        
        #endregion
    }
}
