/*
 * Carries one payment order as twenty settable values, with no logic between them. Code can fill
 * it through the twenty-argument constructor, or through the properties after the empty
 * constructor. GM_PayList returns the property names in the constructor's parameter order, so
 * mapping names to values by position depends on the two lists staying in step. The flag-like
 * values are stored as plain ints, so nothing here limits them to particular values.
 */
using System;

namespace EvreTix.Model
{
	/// <summary>
	/// M_GM_Pay:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class  M_GM_Pay
	{
			 #region 动态初始化类 
		/// <summary>
		/// Leaves every numeric field at 0, PayTime at DateTime.MinValue, and the string fields at
		/// their initializers.
		/// </summary>
		public M_GM_Pay()
		{}
		#region Model
		private int m_PayID;
		private string m_paymentNum=string.Empty;
		private int m_payPlatID;
		private int m_GameID;
		private int m_AreaID;
		private string m_CardNum=string.Empty;
		private double m_Money;
		private int m_IsSend;
		private int m_IsChange;
		private string m_GameUser=string.Empty;
		private int m_GMID;
		private int m_Points;
		private DateTime m_PayTime;
		/// <summary>
		/// Kept as a string, so any text format is accepted; nothing here checks it.
		/// </summary>
		private int m_GamePort;
		private string m_GameIP=string.Empty;
		/// <summary>
		/// Defaults to 0 after the empty constructor, which is the first value listed in the
		/// comment on the Status property.
		/// </summary>
		private int m_Status;
		private int m_IsHidden;
		private int m_Ismobile;
		/// <summary>
		/// Unlike the other string fields, Mobile and Post_x have no initializer, so after the
		/// empty constructor they read as null rather than an empty string.
		/// </summary>
		private string m_Mobile;
		private string m_Post_x;
		/// <summary>
		/// Copies each argument straight into its field with no checks. A null string argument
		/// replaces the empty-string default, and positional arguments of the same type, such as
		/// the run of ints, can be swapped without a compile error.
		/// </summary>
		public M_GM_Pay(int PayID,string paymentNum,int payPlatID,int GameID,int AreaID,string CardNum,double Money,int IsSend,int IsChange,string GameUser,int GMID,int Points,DateTime PayTime,int GamePort,string GameIP,int Status,int IsHidden,int Ismobile,string Mobile,string Post_x)
		{
			this.m_PayID = PayID;
			this.m_paymentNum = paymentNum;
			this.m_payPlatID = payPlatID;
			this.m_GameID = GameID;
			this.m_AreaID = AreaID;
			this.m_CardNum = CardNum;
			this.m_Money = Money;
			this.m_IsSend = IsSend;
			this.m_IsChange = IsChange;
			this.m_GameUser = GameUser;
			this.m_GMID = GMID;
			this.m_Points = Points;
			this.m_PayTime = PayTime;
			this.m_GamePort = GamePort;
			this.m_GameIP = GameIP;
			this.m_Status = Status;
			this.m_IsHidden = IsHidden;
			this.m_Ismobile = Ismobile;
			this.m_Mobile = Mobile;
			this.m_Post_x = Post_x;
		}
		/// <summary>
		/// Returns a new twenty-element array per call; index 6 is "Money", matching the seventh
		/// constructor parameter.
		/// </summary>
		public string[] GM_PayList()
		{
			string[] strArray = {"PayID","paymentNum","payPlatID","GameID","AreaID","CardNum","Money","IsSend","IsChange","GameUser","GMID","Points","PayTime","GamePort","GameIP","Status","IsHidden","Ismobile","Mobile","Post_x"};
			return strArray;
		}

		/// <summary>
		/// 自增1
		/// </summary>
		public int PayID
		{
			set{ m_PayID=value;}
			get{return m_PayID;}
		}
		/// <summary>
		/// 订单号
		/// </summary>
		public string paymentNum
		{
			set{ m_paymentNum=value;}
			get{return m_paymentNum;}
		}
		/// <summary>
		/// 第三方支付商ID
		/// </summary>
		public int payPlatID
		{
			set{ m_payPlatID=value;}
			get{return m_payPlatID;}
		}
		/// <summary>
		/// 游戏ID
		/// </summary>
		public int GameID
		{
			set{ m_GameID=value;}
			get{return m_GameID;}
		}
		/// <summary>
		/// 游戏区ID
		/// </summary>
		public int AreaID
		{
			set{ m_AreaID=value;}
			get{return m_AreaID;}
		}
		/// <summary>
		/// 点卡卡号
		/// </summary>
		public string CardNum
		{
			set{ m_CardNum=value;}
			get{return m_CardNum;}
		}
		/// <summary>
		/// 支付的实际金额
		/// </summary>
		public double Money
		{
			set{ m_Money=value;}
			get{return m_Money;}
		}
		/// <summary>
		/// 是否返回点数
		/// </summary>
		public int IsSend
		{
			set{ m_IsSend=value;}
			get{return m_IsSend;}
		}
		/// <summary>
		/// 是否充值
		/// </summary>
		public int IsChange
		{
			set{ m_IsChange=value;}
			get{return m_IsChange;}
		}
		/// <summary>
		/// 充值用户的账号
		/// </summary>
		public string GameUser
		{
			set{ m_GameUser=value;}
			get{return m_GameUser;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int GMID
		{
			set{ m_GMID=value;}
			get{return m_GMID;}
		}
		/// <summary>
		/// 返回的点数
		/// </summary>
		public int Points
		{
			set{ m_Points=value;}
			get{return m_Points;}
		}
		/// <summary>
		/// 缴费的时间
		/// </summary>
		public DateTime PayTime
		{
			set{ m_PayTime=value;}
			get{return m_PayTime;}
		}
		/// <summary>
		/// 充值游戏的端口
		/// </summary>
		public int GamePort
		{
			set{ m_GamePort=value;}
			get{return m_GamePort;}
		}
		/// <summary>
		/// 游戏的IP地址
		/// </summary>
		public string GameIP
		{
			set{ m_GameIP=value;}
			get{return m_GameIP;}
		}
		/// <summary>
		/// (0未支付,1支付成功,2支付失败)
		/// </summary>
		public int Status
		{
			set{ m_Status=value;}
			get{return m_Status;}
		}
		/// <summary>
		/// 是否在用户财富里是否可见
		/// </summary>
		public int IsHidden
		{
			set{ m_IsHidden=value;}
			get{return m_IsHidden;}
		}
		/// <summary>
		/// 是否手机充值
		/// </summary>
		public int Ismobile
		{
			set{ m_Ismobile=value;}
			get{return m_Ismobile;}
		}
		/// <summary>
		/// 手机号
		/// </summary>
		public string Mobile
		{
			set{ m_Mobile=value;}
			get{return m_Mobile;}
		}
		/// <summary>
		/// 短信验证
		/// </summary>
		public string Post_x
		{
			set{ m_Post_x=value;}
			get{return m_Post_x;}
		}
		#endregion
		#endregion
	}
}
