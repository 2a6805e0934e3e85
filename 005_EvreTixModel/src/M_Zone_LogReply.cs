/*
 * Carries one reply record with seven settable values. The seven-argument constructor and
 * Zone_LogReplyList share the order RID through RLID, so code that pairs names with values by
 * position stays correct only while both are edited together.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_LogReply:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
	public class M_Zone_LogReply
	{
			/// <summary>
			/// Leaves RID, UserID and RLID at 0 and AddTime at DateTime.MinValue.
			/// </summary>
			public M_Zone_LogReply()
		{}
		#region Model
		private int m_RID;
		private string m_RTitle=string.Empty;
		private string m_RContent=string.Empty;
		private DateTime m_AddTime;
		/// <summary>
		/// UserName and UserID are stored separately, and nothing here keeps them consistent with
		/// each other.
		/// </summary>
		private string m_UserName=string.Empty;
		private int m_UserID;
		private int m_RLID;
		/// <summary>
		/// A null string passed in replaces the empty-string default, and AddTime is kept exactly
		/// as given, with no conversion between time zones.
		/// </summary>
		public M_Zone_LogReply(int RID,string RTitle,string RContent,DateTime AddTime,string UserName,int UserID,int RLID)
		{
			this.m_RID = RID;
			this.m_RTitle = RTitle;
			this.m_RContent = RContent;
			this.m_AddTime = AddTime;
			this.m_UserName = UserName;
			this.m_UserID = UserID;
			this.m_RLID = RLID;
		}
		public string[] Zone_LogReplyList()
		{
			string[] strArray = {"RID","RTitle","RContent","AddTime","UserName","UserID","RLID"};
			return strArray;
		}

		/// <summary>
		/// 主键
		/// </summary>
		public int RID
		{
			set{ m_RID=value;}
			get{return m_RID;}
		}
		/// <summary>
		/// 留言标题
		/// </summary>
		public string RTitle
		{
			set{ m_RTitle=value;}
			get{return m_RTitle;}
		}
		/// <summary>
		/// 留言内容
		/// </summary>
		public string RContent
		{
			set{ m_RContent=value;}
			get{return m_RContent;}
		}
		/// <summary>
		/// 留言时间
		/// </summary>
		public DateTime AddTime
		{
			set{ m_AddTime=value;}
			get{return m_AddTime;}
		}
		/// <summary>
		/// 留言用户
		/// </summary>
		public string UserName
		{
			set{ m_UserName=value;}
			get{return m_UserName;}
		}
		/// <summary>
		/// 留言用户ID
		/// </summary>
		public int UserID
		{
			set{ m_UserID=value;}
			get{return m_UserID;}
		}
		/// <summary>
		/// 日记编号
		/// </summary>
		public int RLID
		{
			set{ m_RLID=value;}
			get{return m_RLID;}
		}
		#endregion
	}
}
