/*
 * Records one reputation entry: a numeric reputation value that one user gives another, with a
 * comment, the source IP address as text and the creation time. The seven-argument constructor
 * fills all fields, and BBS_ReputationList returns the property names in that same order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_Reputation:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_Reputation
	{
        public M_BBS_Reputation()
        { }

        #region Model
        public M_BBS_Reputation(int ReputationID, int Reputation, string CommentFor, string CommentBy, string Comment, string IPAddress, DateTime DateCreated)
		{
			m_ReputationID=ReputationID;
			m_Reputation=Reputation;
			m_CommentFor=CommentFor;
			m_CommentBy=CommentBy;
			m_Comment=Comment;
			m_IPAddress=IPAddress;
			m_DateCreated=DateCreated;
		}
		public string[] BBS_ReputationList()
		{
			string[] BBS_ReputationString = {"ReputationID","Reputation","CommentFor","CommentBy","Comment","IPAddress","DateCreated"};
			return BBS_ReputationString;
		}
		

		/// <summary>
		/// 声望ID
		/// </summary>
		private int m_ReputationID;
        public int ReputationID
		{
			set{ m_ReputationID=value;}
			get{return m_ReputationID;}
		}
		/// <summary>
		/// 声望值
		/// </summary>
		private int m_Reputation;
        /// <summary>
        /// Any int is stored, so the sign and size of the value are left to callers.
        /// </summary>
        public int Reputation
		{
			set{ m_Reputation=value;}
			get{return m_Reputation;}
		}
		/// <summary>
		/// 被评论人
		/// </summary>
		private string m_CommentFor=String.Empty;
        public string CommentFor
		{
			set{ m_CommentFor=value;}
			get{return m_CommentFor;}
		}
		/// <summary>
		/// 评论人
		/// </summary>
		private string m_CommentBy=String.Empty;
        public string CommentBy
		{
			set{ m_CommentBy=value;}
			get{return m_CommentBy;}
		}
		/// <summary>
		/// 评论内容
		/// </summary>
		private string m_Comment=String.Empty;
        public string Comment
		{
			set{ m_Comment=value;}
			get{return m_Comment;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		private string m_IPAddress=String.Empty;
        /// <summary>
        /// Kept as a plain string with no format check, so IPv4 text, IPv6 text or any other text
        /// fits.
        /// </summary>
        public string IPAddress
		{
			set{ m_IPAddress=value;}
			get{return m_IPAddress;}
		}
		/// <summary>
		/// 发表时间
		/// </summary>
		private DateTime m_DateCreated;
        /// <summary>
        /// Defaults to DateTime.MinValue on an instance built with the parameterless constructor.
        /// </summary>
        public DateTime DateCreated
		{
			set{ m_DateCreated=value;}
			get{return m_DateCreated;}
		}
		#endregion Model

	}
}
