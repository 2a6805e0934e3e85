/*
 * Carries one message record as a serializable object: an id, a user id, a string of order list
 * ids and a send time. Its setters do not check values.
 */
using System;

namespace EvreTix.Model.Shop
{
	/// <summary>
	/// 实体类M_MobileSMS 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_MobileSMS
	{
		public M_MobileSMS()
		{}
		#region Model
		private int messageId;
		private int userId;
        /// <summary>
        /// Has no initializer, so it stays null until set.
        /// </summary>
        private string orderListID;
		/// <summary>
		/// Defaults to DateTime.MinValue when never assigned.
		/// </summary>
		private DateTime sendMessageTime;
        /// <summary>
        /// 信息标识
        /// </summary>
        public int MessageId
		{
			set{ messageId=value;}
			get{return messageId;}
		}
		public DateTime SendMessageTime
		{
			set{ sendMessageTime=value;}
			get{return sendMessageTime;}
		}
		/// <summary>
		/// 发件人
		/// </summary>
		public int UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		/// <summary>
		/// 收件人 索引ID串
		/// </summary>
		public string OrderListID
		{
			set{ orderListID=value;}
			get{return orderListID;}
		}
		#endregion Model

	}
}
