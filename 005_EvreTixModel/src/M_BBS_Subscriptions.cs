/*
 * Stores one thread subscription: which thread, which user by name, the e-mail address tied to it
 * and when it was added. The five-argument constructor sets every field, and BBS_SubscriptionsList
 * returns the property names in that order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_Subscriptions:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_Subscriptions
	{
        public M_BBS_Subscriptions()
        { }

        #region Model
        public M_BBS_Subscriptions(int SubscriptionID, int ThreadID, string UserName, string Email, DateTime SubscriptionDate)
		{
			m_SubscriptionID=SubscriptionID;
			m_ThreadID=ThreadID;
			m_UserName=UserName;
			m_Email=Email;
			m_SubscriptionDate=SubscriptionDate;
		}
		public string[] BBS_SubscriptionsList()
		{
			string[] BBS_SubscriptionsString = {"SubscriptionID","ThreadID","UserName","Email","SubscriptionDate"};
			return BBS_SubscriptionsString;
		}
		

		/// <summary>
		/// Identity of the subscription row itself, kept separate from the ThreadID it points to.
		/// </summary>
		private int m_SubscriptionID;
        public int SubscriptionID
		{
			set{ m_SubscriptionID=value;}
			get{return m_SubscriptionID;}
		}
		/// <summary>
		/// ID
		/// </summary>
		private int m_ThreadID;
        public int ThreadID
		{
			set{ m_ThreadID=value;}
			get{return m_ThreadID;}
		}
		/// <summary>
		/// 注册用户名
		/// </summary>
		private string m_UserName=String.Empty;
        public string UserName
		{
			set{ m_UserName=value;}
			get{return m_UserName;}
		}
		/// <summary>
		/// 邮件地址
		/// </summary>
		private string m_Email=String.Empty;
        /// <summary>
        /// Stored without any format check; an empty instance returns String.Empty, not null.
        /// </summary>
        public string Email
		{
			set{ m_Email=value;}
			get{return m_Email;}
		}
	
		/// <summary>
		/// 添加时间
		/// </summary>
		private DateTime m_SubscriptionDate;
        /// <summary>
        /// Defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime SubscriptionDate
		{
			set{ m_SubscriptionDate=value;}
			get{return m_SubscriptionDate;}
		}
		#endregion Model

	}
}
