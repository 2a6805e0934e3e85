/*
 * Records one payment transfer by a member: the member's ID and name, two double amounts (almoney
 * and nonemoney) and the payment time. The six-argument constructor sets all fields.
 * GM_PayToGMList returns the field names spelled exactly as the properties, including the
 * lower-case ones.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_GM_PayToGM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_GM_PayToGM
	{
        public M_GM_PayToGM()
        { }

        #region Model
        public M_GM_PayToGM(int PT_ID, int userID, string userName, double almoney, double nonemoney, DateTime payTime)
		{
			m_PT_ID=PT_ID;
			m_userID=userID;
			m_userName=userName;
			m_almoney=almoney;
			m_nonemoney=nonemoney;
			m_payTime=payTime;
		}
		public string[] GM_PayToGMList()
		{
			string[] GM_PayToGMString = {"PT_ID","userID","userName","almoney","nonemoney","payTime"};
			return GM_PayToGMString;
		}
		

		/// <summary>
		/// 支付ID
		/// </summary>
		private int m_PT_ID;
        public int PT_ID
		{
			set{ m_PT_ID=value;}
			get{return m_PT_ID;}
		}
		/// <summary>
		/// 会员ID
		/// </summary>
		private int m_userID;
        public int userID
		{
			set{ m_userID=value;}
			get{return m_userID;}
		}
		/// <summary>
		/// 会员名称
		/// </summary>
		private string m_userName=String.Empty;
        public string userName
		{
			set{ m_userName=value;}
			get{return m_userName;}
		}
		/// <summary>
		/// 转已充值币
		/// </summary>
		private double m_almoney;
        /// <summary>
        /// Amounts are doubles, so binary rounding applies: for example, 0.1 plus 0.2 gives
        /// 0.30000000000000004. Nothing here rounds amounts or rejects negative values.
        /// </summary>
        public double almoney
		{
			set{ m_almoney=value;}
			get{return m_almoney;}
		}
		/// <summary>
		/// 转未充值币
		/// </summary>
		private double m_nonemoney;
        public double nonemoney
		{
			set{ m_nonemoney=value;}
			get{return m_nonemoney;}
		}
		/// <summary>
		/// 支付时间
		/// </summary>
		private DateTime m_payTime;
        public DateTime payTime
		{
			set{ m_payTime=value;}
			get{return m_payTime;}
		}
		#endregion Model

	}
}
