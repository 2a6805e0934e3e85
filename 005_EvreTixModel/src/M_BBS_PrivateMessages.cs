/*
 * Models one private message between two users, who are identified by user name rather than
 * numeric ID. It carries a subject, body, read flag, a separate delete flag for each side and a
 * send time. The constructor sets all nine fields in one call, and BBS_PrivateMessagesList gives
 * the property names in the same order. Because sender and recipient each have their own delete
 * flag, setting one side's flag leaves the other side's flag untouched in this object.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_PrivateMessages:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_PrivateMessages
	{
        public M_BBS_PrivateMessages()
        { }

        #region Model
        /// <summary>
        /// Performs no validation: CreateTime is whatever the caller passes, and the flag ints are
        /// stored as given.
        /// </summary>
        public M_BBS_PrivateMessages(int MessageID, string SenderUserName, string RecipientUserName, string Subject, string Body, int IsRead, int IsRecipientDelete, int IsSenderDelete, DateTime CreateTime)
		{
			m_MessageID=MessageID;
			m_SenderUserName=SenderUserName;
			m_RecipientUserName=RecipientUserName;
			m_Subject=Subject;
			m_Body=Body;
			m_IsRead=IsRead;
			m_IsRecipientDelete=IsRecipientDelete;
			m_IsSenderDelete=IsSenderDelete;
			m_CreateTime=CreateTime;
		}
		public string[] BBS_PrivateMessagesList()
		{
			string[] BBS_PrivateMessagesString = {"MessageID","SenderUserName","RecipientUserName","Subject","Body","IsRead","IsRecipientDelete","IsSenderDelete","CreateTime"};
			return BBS_PrivateMessagesString;
		}
		
		/// <summary>
		/// 消息ID
		/// </summary>
		private int m_MessageID;
        public int MessageID
		{
			set{ m_MessageID=value;}
			get{return m_MessageID;}
		}
		/// <summary>
		/// 发件人
		/// </summary>
		private string m_SenderUserName=String.Empty;
        public string SenderUserName
		{
			set{ m_SenderUserName=value;}
			get{return m_SenderUserName;}
		}
		/// <summary>
		/// 收件人
		/// </summary>
		private string m_RecipientUserName=String.Empty;
        public string RecipientUserName
		{
			set{ m_RecipientUserName=value;}
			get{return m_RecipientUserName;}
		}
		/// <summary>
		/// 标题
		/// </summary>
		private string m_Subject=String.Empty;
        public string Subject
		{
			set{ m_Subject=value;}
			get{return m_Subject;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		private string m_Body=String.Empty;
        public string Body
		{
			set{ m_Body=value;}
			get{return m_Body;}
		}
		/// <summary>
		/// 已读
		/// </summary>
		private int m_IsRead;
        public int IsRead
		{
			set{ m_IsRead=value;}
			get{return m_IsRead;}
		}
		/// <summary>
		/// 收件人删除
		/// </summary>
		private int m_IsRecipientDelete;
        /// <summary>
        /// Kept apart from IsSenderDelete so each party's deletion is recorded on its own; both are
        /// plain ints with no 0-or-1 limit.
        /// </summary>
        public int IsRecipientDelete
		{
			set{ m_IsRecipientDelete=value;}
			get{return m_IsRecipientDelete;}
		}
		/// <summary>
		/// 发件人删除
		/// </summary>
		private int m_IsSenderDelete;
        public int IsSenderDelete
		{
			set{ m_IsSenderDelete=value;}
			get{return m_IsSenderDelete;}
		}
		/// <summary>
		/// 发件时间
		/// </summary>
		private DateTime m_CreateTime;
        /// <summary>
        /// Defaults to DateTime.MinValue when the parameterless constructor is used and the
        /// property is never set.
        /// </summary>
        public DateTime CreateTime
		{
			set{ m_CreateTime=value;}
			get{return m_CreateTime;}
		}
		#endregion Model

	}
}
