/*
 * Holds in-memory records for gifts, guilds, game categories, forum tags and favourites, zone
 * logs, balances, contribution entries, forum statistics, guess-game categories, cards, space
 * templates, links and columns. Each class keeps private fields behind plain get/set properties
 * with no validation, so any value is stored exactly as given, including null strings and
 * out-of-range numbers. Most classes pair a full constructor with a method that returns the
 * property names in the same order as that constructor's parameters, so a caller can line values
 * up with names by index. No state is shared between classes or instances, and the only ordering
 * rule is that a field holds its default until its setter or constructor runs.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_Gift:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Zone_Gift
    {
        /// <summary>
        /// The parameterless constructor leaves every field at its initializer. The IDs read 0,
        /// GiftTime reads DateTime.MinValue, and GiftContent reads an empty string rather than
        /// null.
        /// </summary>
        public M_Zone_Gift()
        { }
        /// <summary>
        /// Copies each argument into its backing field without checks. Passing null for GiftContent
        /// replaces the empty-string default with null.
        /// </summary>
        public M_Zone_Gift(int GID, int PID, int GiftUserID, int AcceptedUserID, DateTime GiftTime, string GiftContent)
        {
            m_GID = GID;
            m_PID = PID;
            m_GiftUserID = GiftUserID;
            m_AcceptedUserID = AcceptedUserID;
            m_GiftTime = GiftTime;
            m_GiftContent = GiftContent;
        }
        /// <summary>
        /// Builds a new array on each call, so a caller may change it without affecting later
        /// calls. The six names follow the constructor's parameter order: index 4 is "GiftTime",
        /// which matches the fifth constructor argument.
        /// </summary>
        public string[] Zone_GiftList()
        {
            return new string[] { "GID", "PID", "GiftUserID", "AcceptedUserID", "GiftTime", "GiftContent" };
        }
        #region Model
        private int m_GID;
        private int m_PID;
        private int m_GiftUserID;
        private int m_AcceptedUserID;
        private DateTime m_GiftTime;
        /// <summary>
        /// Initialised to an empty string, so a gift made with the parameterless constructor reads
        /// back "" instead of null. The other fields in this class start at 0 or DateTime.MinValue.
        /// </summary>
        private string m_GiftContent="";
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        /// <summary>
        /// Zone_Photo相片ID
        /// </summary>
        public int PID
        {
            // The setter stores any int, including 0 or negative numbers. This class holds no link
            // to a photo record that would check the value.
            set { m_PID = value; }
            get { return m_PID; }
        }
        /// <summary>
        /// 赠送用户(赠送图片的用户ID)
        /// </summary>
        public int GiftUserID
        {
            // The setters do not keep GiftUserID and AcceptedUserID apart, so the same user ID can
            // be stored in both.
            set { m_GiftUserID = value; }
            get { return m_GiftUserID; }
        }
        /// <summary>
        /// 接受用户(接受图片的用户ID)
        /// </summary>
        public int AcceptedUserID
        {
            set { m_AcceptedUserID = value; }
            get { return m_AcceptedUserID; }
        }
        /// <summary>
        /// 赠送时间
        /// </summary>
        public DateTime GiftTime
        {
            set { m_GiftTime = value; }
            get { return m_GiftTime; }
        }
        /// <summary>
        /// 赠送留言内容
        /// </summary>
        public string GiftContent
        {
            set { m_GiftContent = value; }
            get { return m_GiftContent; }
        }
        #endregion Model
    }
	/// <summary>
	/// M_Game_Gh:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_Game_Gh
	{
		/// <summary>
		/// This is the only constructor, so a guild record is filled in through the property
		/// setters one at a time. The class has no full constructor and no name-list method, unlike
		/// most classes in this file.
		/// </summary>
		public M_Game_Gh()
		{}
		#region Model
		private int m_Gid;
		/// <summary>
		/// None of this class's string fields has an initializer, so each one reads back null until
		/// it is set. Most other classes in this file start their strings at "".
		/// </summary>
		private string m_Gname;
		private string m_Gmail;
		private string m_GameClass;
		private int m_Glevel;
		private int m_Devote;
		private string m_bloc;
		/// <summary>
		/// Gmoney is a decimal, while the money fields of M_GM_Balance and M_GM_Card are double.
		/// Moving an amount between these types needs an explicit cast in either direction.
		/// </summary>
		private decimal m_Gmoney;
		private int m_RegUserNum;
		private int m_Template;
		private string m_Skins;
		private string m_GLogo;
		private string m_Gbanner;
		private int m_GCreateUserID;
		/// <summary>
		/// GCheck is a plain int and its setter accepts any value. The class itself gives no
		/// meaning to particular numbers.
		/// </summary>
		private int m_GCheck;
		/// <summary>
		/// CreateTime reads DateTime.MinValue until it is set, because DateTime is a value type and
		/// this field has no initializer.
		/// </summary>
		private DateTime m_CreateTime;
		private string m_FamilyName;
		private string m_Visualize;
		private int m_BelongsGH;
		private string m_Describe;
		private string m_Province;
		private string m_City;
		private string m_Condition;
		/// <summary>
		/// The backing field is spelled in lower case, but it is exposed as the Visit property;
		/// both names refer to the same stored value.
		/// </summary>
		private int m_visit;
		public int Gid
		{
			set{ m_Gid=value;}
			get{return m_Gid;}
		}
		/// <summary>
		/// 公会名称
		/// </summary>
		public string Gname
		{
			set{ m_Gname=value;}
			get{return m_Gname;}
		}
		/// <summary>
		/// 官方邮箱
		/// </summary>
		public string Gmail
		{
			set{ m_Gmail=value;}
			get{return m_Gmail;}
		}
		/// <summary>
		/// 游戏类别
		/// </summary>
		public string GameClass
		{
			set{ m_GameClass=value;}
			get{return m_GameClass;}
		}
		/// <summary>
		/// 等级
		/// </summary>
		public int Glevel
		{
			set{ m_Glevel=value;}
			get{return m_Glevel;}
		}
		/// <summary>
		/// 工会贡献
		/// </summary>
		public int Devote
		{
			set{ m_Devote=value;}
			get{return m_Devote;}
		}
		/// <summary>
		/// 公告
		/// </summary>
		public string bloc
		{
			set{ m_bloc=value;}
			get{return m_bloc;}
		}
		/// <summary>
		/// 工会雄厚资金
		/// </summary>
		public decimal Gmoney
		{
			set{ m_Gmoney=value;}
			get{return m_Gmoney;}
		}
		/// <summary>
		/// 注册会员数量
		/// </summary>
		public int RegUserNum
		{
			// This value is stored as given, not computed from any member list, so it keeps
			// whatever number a caller last assigned.
			set{ m_RegUserNum=value;}
			get{return m_RegUserNum;}
		}
		/// <summary>
		/// 工会模板
		/// </summary>
		public int Template
		{
			set{ m_Template=value;}
			get{return m_Template;}
		}
		/// <summary>
		/// 公会皮肤
		/// </summary>
		public string Skins
		{
			set{ m_Skins=value;}
			get{return m_Skins;}
		}
		/// <summary>
		/// 公会Logo
		/// </summary>
		public string GLogo
		{
			set{ m_GLogo=value;}
			get{return m_GLogo;}
		}
		/// <summary>
		/// 公会横幅
		/// </summary>
		public string Gbanner
		{
			set{ m_Gbanner=value;}
			get{return m_Gbanner;}
		}
		/// <summary>
		/// ID
		/// </summary>
		public int GCreateUserID
		{
			set{ m_GCreateUserID=value;}
			get{return m_GCreateUserID;}
		}
		/// <summary>
		/// 审核状态
		/// </summary>
		public int GCheck
		{
			set{ m_GCheck=value;}
			get{return m_GCheck;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ m_CreateTime=value;}
			get{return m_CreateTime;}
		}
		/// <summary>
		/// 家族名称
		/// </summary>
		public string FamilyName
		{
			set{ m_FamilyName=value;}
			get{return m_FamilyName;}
		}
		/// <summary>
		/// 可视区域
		/// </summary>
		public string Visualize
		{
			set{ m_Visualize=value;}
			get{return m_Visualize;}
		}
		/// <summary>
		/// 分属公会
		/// </summary>
		public int BelongsGH
		{
			// BelongsGH is an int that reads 0 until set. Nothing here ties it to the Gid of
			// another M_Game_Gh instance.
			set{ m_BelongsGH=value;}
			get{return m_BelongsGH;}
		}
		/// <summary>
		/// 描述
		/// </summary>
		public string Describe
		{
			set{ m_Describe=value;}
			get{return m_Describe;}
		}
		/// <summary>
		/// 省份
		/// </summary>
		public string Province
		{
			set{ m_Province=value;}
			get{return m_Province;}
		}
		/// <summary>
		/// 城市
		/// </summary>
		public string City
		{
			set{ m_City=value;}
			get{return m_City;}
		}
		/// <summary>
		/// 入会条件
		/// </summary>
		public string Condition
		{
			set{ m_Condition=value;}
			get{return m_Condition;}
		}
		/// <summary>
		/// 访问量
		/// </summary>
		public int Visit
		{
			set{ m_visit=value;}
			get{return m_visit;}
		}
		#endregion Model

	}
    /// <summary>
    /// M_Game_Class:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Game_Class
    {
        /// <summary>
        /// The parameterless constructor leaves every string field at "", GCID and G_GroupID at 0,
        /// and G_Availability at DateTime.MinValue.
        /// </summary>
        public M_Game_Class()
        { }
        /// <summary>
        /// Assigns all ten fields in parameter order. A null string argument overwrites the ""
        /// default with null.
        /// </summary>
        public M_Game_Class(int GCID, string GClassName, int G_GroupID, string G_Class, string G_GameVideo, string G_Makers, string G_Categories, DateTime G_Availability, string G_Issue, string G_Info)
        {
            m_GCID = GCID;
            m_GClassName = GClassName;
            m_G_GroupID = G_GroupID;
            m_G_Class = G_Class;
            m_G_GameVideo = G_GameVideo;
            m_G_Makers = G_Makers;
            m_G_Categories = G_Categories;
            m_G_Availability = G_Availability;
            m_G_Issue = G_Issue;
            m_G_Info = G_Info;
        }
        /// <summary>
        /// Returns a new ten-name array in the constructor's parameter order. For example, index 7
        /// is "G_Availability", which matches the eighth constructor argument, the only DateTime
        /// parameter.
        /// </summary>
        public string[] Game_ClassList()
        {
            return new string[] { "GCID", "GClassName", "G_GroupID", "G_Class", "G_GameVideo", "G_Makers", "G_Categories", "G_Availability", "G_Issue", "G_Info" };
        }
        #region Model
        private int m_GCID;
        private string m_GClassName = "";
        private int m_G_GroupID;
        private string m_G_Class = "";
        private string m_G_GameVideo = "";
        private string m_G_Makers = "";
        private string m_G_Categories = "";
        /// <summary>
        /// G_Availability is the only field in this class without an initializer. It reads
        /// DateTime.MinValue until set, so callers can test for that value to detect a missing
        /// date.
        /// </summary>
        private DateTime m_G_Availability;
        private string m_G_Issue = "";
        private string m_G_Info = "";
        public int GCID
        {
            set { m_GCID = value; }
            get { return m_GCID; }
        }
        public string GClassName
        {
            set { m_GClassName = value; }
            get { return m_GClassName; }
        }
        public int G_GroupID
        {
            set { m_G_GroupID = value; }
            get { return m_G_GroupID; }
        }
        public string G_Class
        {
            set { m_G_Class = value; }
            get { return m_G_Class; }
        }
        public string G_GameVideo
        {
            set { m_G_GameVideo = value; }
            get { return m_G_GameVideo; }
        }
        public string G_Makers
        {
            set { m_G_Makers = value; }
            get { return m_G_Makers; }
        }
        public string G_Categories
        {
            set { m_G_Categories = value; }
            get { return m_G_Categories; }
        }
        public DateTime G_Availability
        {
            set { m_G_Availability = value; }
            get { return m_G_Availability; }
        }
        public string G_Issue
        {
            set { m_G_Issue = value; }
            get { return m_G_Issue; }
        }
        public string G_Info
        {
            set { m_G_Info = value; }
            get { return m_G_Info; }
        }
        #endregion Model

    }
	/// <summary>
	/// M_BBS_PostTags:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_PostTags
	{
		public M_BBS_PostTags()
		{}
		/// <summary>
		/// Assigns all six fields in parameter order. TotalPosts and MostRecentPostDate are taken
		/// as given and not derived from any post data.
		/// </summary>
		public M_BBS_PostTags(int TagID, string TagName, int IsEnabled, int TotalPosts, DateTime MostRecentPostDate, DateTime DateCreated)
		{
			m_TagID = TagID;
			m_TagName = TagName;
			m_IsEnabled = IsEnabled;
			m_TotalPosts = TotalPosts;
			m_MostRecentPostDate = MostRecentPostDate;
			m_DateCreated = DateCreated;
		}
		/// <summary>
		/// Returns a new array whose six names match the constructor's parameter order, from
		/// "TagID" at index 0 to "DateCreated" at index 5.
		/// </summary>
		public string[] BBS_PostTagsList()
		{
			return new string[] { "TagID", "TagName", "IsEnabled", "TotalPosts", "MostRecentPostDate", "DateCreated" };
		}
		#region Model
		private int m_TagID;
		private string m_TagName="";
		/// <summary>
		/// IsEnabled is stored as an int rather than a bool, so the setter accepts any integer.
		/// This class gives no meaning to particular values.
		/// </summary>
		private int m_IsEnabled;
		/// <summary>
		/// The post count and the most recent post date are independent fields. A caller that
		/// records a new post must update both.
		/// </summary>
		private int m_TotalPosts;
		private DateTime m_MostRecentPostDate;
		private DateTime m_DateCreated;
		public int TagID
		{
			set{ m_TagID=value;}
			get{return m_TagID;}
		}
		public string TagName
		{
			set{ m_TagName=value;}
			get{return m_TagName;}
		}
		public int IsEnabled
		{
			set{ m_IsEnabled=value;}
			get{return m_IsEnabled;}
		}
		public int TotalPosts
		{
			set{ m_TotalPosts=value;}
			get{return m_TotalPosts;}
		}
		public DateTime MostRecentPostDate
		{
			set{ m_MostRecentPostDate=value;}
			get{return m_MostRecentPostDate;}
		}
		public DateTime DateCreated
		{
			set{ m_DateCreated=value;}
			get{return m_DateCreated;}
		}
		#endregion Model

	}
	/// <summary>
	/// M_BBS_FavoriteForums:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_FavoriteForums
	{
		public M_BBS_FavoriteForums()
		{}
		/// <summary>
		/// Assigns the three fields in parameter order. The owner is identified by a user-name
		/// string, not by a numeric user ID.
		/// </summary>
		public M_BBS_FavoriteForums(int FavoriteID, string OwnerUserName, int ForumID)
		{
			m_FavoriteID = FavoriteID;
			m_OwnerUserName = OwnerUserName;
			m_ForumID = ForumID;
		}
		/// <summary>
		/// Returns a new array of three names in the constructor's parameter order.
		/// </summary>
		public string[] BBS_FavoriteForumsList()
		{
			return new string[] { "FavoriteID", "OwnerUserName", "ForumID" };
		}
		#region Model
		private int m_FavoriteID;
		/// <summary>
		/// Starts at "", so a favourite made with the parameterless constructor has an empty owner
		/// name rather than null.
		/// </summary>
		private string m_OwnerUserName="";
		private int m_ForumID;
		public int FavoriteID
		{
			set{ m_FavoriteID=value;}
			get{return m_FavoriteID;}
		}
		public string OwnerUserName
		{
			set{ m_OwnerUserName=value;}
			get{return m_OwnerUserName;}
		}
		public int ForumID
		{
			set{ m_ForumID=value;}
			get{return m_ForumID;}
		}
		#endregion Model

	}
    /// <summary>
    /// M_Zone_Log:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Zone_Log
    {
        public M_Zone_Log()
        { }
        /// <summary>
        /// Assigns all twelve fields in parameter order. AddTime and UpdateTime are copied
        /// separately, and nothing here orders them.
        /// </summary>
        public M_Zone_Log(int GID, string GTitle, string TitleColor, string GContent, DateTime AddTime, DateTime UpdateTime, int GroupID, int Permissions, int UserID, int ClickNum, string Tags, string LogUser)
        {
            m_GID = GID;
            m_GTitle = GTitle;
            m_TitleColor = TitleColor;
            m_GContent = GContent;
            m_AddTime = AddTime;
            m_UpdateTime = UpdateTime;
            m_GroupID = GroupID;
            m_Permissions = Permissions;
            m_UserID = UserID;
            m_ClickNum = ClickNum;
            m_Tags = Tags;
            m_LogUser = LogUser;
        }
        /// <summary>
        /// Returns a new twelve-name array in the constructor's parameter order. For example, index
        /// 7 is "Permissions" and index 11 is "LogUser".
        /// </summary>
        public string[] Zone_LogList()
        {
            return new string[] { "GID", "GTitle", "TitleColor", "GContent", "AddTime", "UpdateTime", "GroupID", "Permissions", "UserID", "ClickNum", "Tags", "LogUser" };
        }
        #region Model
        private int m_GID;
        private string m_GTitle = "";
        private string m_TitleColor = "";
        private string m_GContent = "";
        private DateTime m_AddTime;
        /// <summary>
        /// UpdateTime is set independently of AddTime. Nothing in this class keeps it equal to or
        /// later than AddTime.
        /// </summary>
        private DateTime m_UpdateTime;
        private int m_GroupID;
        private int m_Permissions;
        /// <summary>
        /// UserID and LogUser are separate fields that are set independently. Nothing here keeps
        /// the ID and the name in step.
        /// </summary>
        private int m_UserID;
        private int m_ClickNum;
        /// <summary>
        /// Tags is a single string. This class does not define how several tags are combined within
        /// it.
        /// </summary>
        private string m_Tags = "";
        private string m_LogUser = "";
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        public string GTitle
        {
            set { m_GTitle = value; }
            get { return m_GTitle; }
        }
        /// <summary>
        /// 日志标题颜色
        /// </summary>
        public string TitleColor
        {
            set { m_TitleColor = value; }
            get { return m_TitleColor; }
        }
        public string GContent
        {
            set { m_GContent = value; }
            get { return m_GContent; }
        }
        /// <summary>
        /// 发表日志时间
        /// </summary>
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// 最近编辑时间
        /// </summary>
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
        /// <summary>
        /// 分类id
        /// </summary>
        public int GroupID
        {
            set { m_GroupID = value; }
            get { return m_GroupID; }
        }
        /// <summary>
        /// 权限:0~3 分别为公开 、朋友可见 、 VIP会员可见 、仅好友可见 
        /// </summary>
        public int Permissions
        {
            // The setter does not enforce the 0 to 3 range described above. A value such as 5 or
            // -1 is stored unchanged.
            set { m_Permissions = value; }
            get { return m_Permissions; }
        }
        /// <summary>
        /// 作者ID
        /// </summary>
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// 点击量
        /// </summary>
        public int ClickNum
        {
            // ClickNum is only stored; this class does not increment it. A caller must read the
            // value, add to it and set it back.
            set { m_ClickNum = value; }
            get { return m_ClickNum; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tags
        {
            set { m_Tags = value; }
            get { return m_Tags; }
        }
        public string LogUser
        {
            set { m_LogUser = value; }
            get { return m_LogUser; }
        }
        #endregion Model

    }
	/// <summary>
	/// M_GM_Balance:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_GM_Balance
	{
		public M_GM_Balance()
		{}
		/// <summary>
		/// Assigns all seven fields in parameter order. The lower-case parameters userID and
		/// userName have the same names as their properties.
		/// </summary>
		public M_GM_Balance(int B_ID, int userID, string userName, double BalMoney, DateTime BalTime, string BalRemark, int BalCount)
		{
			m_B_ID = B_ID;
			m_userID = userID;
			m_userName = userName;
			m_BalMoney = BalMoney;
			m_BalTime = BalTime;
			m_BalRemark = BalRemark;
			m_BalCount = BalCount;
		}
		/// <summary>
		/// Returns a new seven-name array in the constructor's parameter order. The names use the
		/// properties' exact casing, such as "userID" and "userName", so a case-sensitive lookup by
		/// these names matches the properties.
		/// </summary>
		public string[] GM_BalanceList()
		{
			return new string[] { "B_ID", "userID", "userName", "BalMoney", "BalTime", "BalRemark", "BalCount" };
		}
		#region Model
		private int m_B_ID;
		private int m_userID;
		private string m_userName="";
		/// <summary>
		/// BalMoney is a double, so decimal amounts such as 0.1 cannot be held exactly. Sums of
		/// many amounts can therefore differ from the exact decimal total by small fractions.
		/// </summary>
		private double m_BalMoney;
		private DateTime m_BalTime;
		private string m_BalRemark="";
		private int m_BalCount;
		public int B_ID
		{
			set{ m_B_ID=value;}
			get{return m_B_ID;}
		}
		public int userID
		{
			set{ m_userID=value;}
			get{return m_userID;}
		}
		public string userName
		{
			set{ m_userName=value;}
			get{return m_userName;}
		}
		public double BalMoney
		{
			set{ m_BalMoney=value;}
			get{return m_BalMoney;}
		}
		public DateTime BalTime
		{
			set{ m_BalTime=value;}
			get{return m_BalTime;}
		}
		public string BalRemark
		{
			set{ m_BalRemark=value;}
			get{return m_BalRemark;}
		}
		public int BalCount
		{
			set{ m_BalCount=value;}
			get{return m_BalCount;}
		}
		#endregion Model

	}
	/// <summary>
	/// M_Game_Devote:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_Game_Devote
	{
		public M_Game_Devote()
		{}
		/// <summary>
		/// Assigns all six fields in parameter order. PusTime is taken as given and is not stamped
		/// with the current time.
		/// </summary>
		public M_Game_Devote(int ID, int UID, int GID, string Reason, DateTime PusTime, int Score)
		{
			m_ID = ID;
			m_UID = UID;
			m_GID = GID;
			m_Reason = Reason;
			m_PusTime = PusTime;
			m_Score = Score;
		}
		/// <summary>
		/// Returns a new array of six names in the constructor's parameter order, with "Score"
		/// last.
		/// </summary>
		public string[] Game_DevoteList()
		{
			return new string[] { "ID", "UID", "GID", "Reason", "PusTime", "Score" };
		}
		#region Model
		private int m_ID;
		private int m_UID;
		private int m_GID;
		private string m_Reason="";
		private DateTime m_PusTime;
		/// <summary>
		/// Score is a plain int, so negative values are accepted as readily as positive ones.
		/// </summary>
		private int m_Score;
		public int ID
		{
			set{ m_ID=value;}
			get{return m_ID;}
		}
		public int UID
		{
			set{ m_UID=value;}
			get{return m_UID;}
		}
		/// <summary>
		/// 工会ID
		/// </summary>
		public int GID
		{
			set{ m_GID=value;}
			get{return m_GID;}
		}
		/// <summary>
		/// 原因
		/// </summary>
		public string Reason
		{
			set{ m_Reason=value;}
			get{return m_Reason;}
		}
		/// <summary>
		/// 申请时间
		/// </summary>
		public DateTime PusTime
		{
			set{ m_PusTime=value;}
			get{return m_PusTime;}
		}
		/// <summary>
		/// 工会贡献
		/// </summary>
		public int Score
		{
			set{ m_Score=value;}
			get{return m_Score;}
		}
		#endregion Model

	}
    /// <summary>
    /// M_BBS_Statistics:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBS_Statistics
    {
        public M_BBS_Statistics()
        { }
        /// <summary>
        /// Unlike the other constructors in this file, the record's ID is the last parameter, not
        /// the first. Callers must put it ninth.
        /// </summary>
        public M_BBS_Statistics(int DaysUsers, int DaysPosts, int DaysTopics, int TotalUsers, int TotalPosts, int TotalTopics, string NewestUserName, DateTime DateCreated, int StatisticsID)
        {
            m_DaysUsers = DaysUsers;
            m_DaysPosts = DaysPosts;
            m_DaysTopics = DaysTopics;
            m_TotalUsers = TotalUsers;
            m_TotalPosts = TotalPosts;
            m_TotalTopics = TotalTopics;
            m_NewestUserName = NewestUserName;
            m_DateCreated = DateCreated;
            m_StatisticsID = StatisticsID;
        }
        /// <summary>
        /// Returns a new nine-name array that mirrors the constructor, so "StatisticsID" is at
        /// index 8 rather than index 0.
        /// </summary>
        public string[] BBS_StatisticsList()
        {
            return new string[] { "DaysUsers", "DaysPosts", "DaysTopics", "TotalUsers", "TotalPosts", "TotalTopics", "NewestUserName", "DateCreated", "StatisticsID" };
        }
        #region Model
        /// <summary>
        /// The daily counts and the totals are separate fields. Nothing keeps DaysUsers at or below
        /// TotalUsers, or the same for posts and topics.
        /// </summary>
        private int m_DaysUsers;
        private int m_DaysPosts;
        private int m_DaysTopics;
        private int m_TotalUsers;
        private int m_TotalPosts;
        private int m_TotalTopics;
        private string m_NewestUserName = "";
        private DateTime m_DateCreated;
        private int m_StatisticsID;
        public int DaysUsers
        {
            set { m_DaysUsers = value; }
            get { return m_DaysUsers; }
        }
        public int DaysPosts
        {
            set { m_DaysPosts = value; }
            get { return m_DaysPosts; }
        }
        public int DaysTopics
        {
            set { m_DaysTopics = value; }
            get { return m_DaysTopics; }
        }
        public int TotalUsers
        {
            set { m_TotalUsers = value; }
            get { return m_TotalUsers; }
        }
        public int TotalPosts
        {
            set { m_TotalPosts = value; }
            get { return m_TotalPosts; }
        }
        public int TotalTopics
        {
            set { m_TotalTopics = value; }
            get { return m_TotalTopics; }
        }
        public string NewestUserName
        {
            set { m_NewestUserName = value; }
            get { return m_NewestUserName; }
        }
        public DateTime DateCreated
        {
            set { m_DateCreated = value; }
            get { return m_DateCreated; }
        }
        public int StatisticsID
        {
            set { m_StatisticsID = value; }
            get { return m_StatisticsID; }
        }
        #endregion Model

    }
	/// <summary>
	/// M_GuessGameCate:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_GuessGameCate
	{
		public M_GuessGameCate()
		{}
		/// <summary>
		/// Assigns the four fields in parameter order.
		/// </summary>
		public M_GuessGameCate(int ID, string GuessCateName, string GuessCateColor, int OrderID)
		{
			m_ID = ID;
			m_GuessCateName = GuessCateName;
			m_GuessCateColor = GuessCateColor;
			m_OrderID = OrderID;
		}
		/// <summary>
		/// Returns a new array of four names in the constructor's parameter order.
		/// </summary>
		public string[] GuessGameCateList()
		{
			return new string[] { "ID", "GuessCateName", "GuessCateColor", "OrderID" };
		}
		#region Model
		private int m_ID;
		private string m_GuessCateName="";
		private string m_GuessCateColor="";
		/// <summary>
		/// OrderID is just a stored int. This class does not prevent duplicate values or perform
		/// any sorting.
		/// </summary>
		private int m_OrderID;
		public int ID
		{
			set{ m_ID=value;}
			get{return m_ID;}
		}
		public string GuessCateName
		{
			set{ m_GuessCateName=value;}
			get{return m_GuessCateName;}
		}
		public string GuessCateColor
		{
			set{ m_GuessCateColor=value;}
			get{return m_GuessCateColor;}
		}
		public int OrderID
		{
			set{ m_OrderID=value;}
			get{return m_OrderID;}
		}
		#endregion Model

	}
	/// <summary>
	/// M_GM_platCard:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_GM_platCard
	{
		public M_GM_platCard()
		{}
		/// <summary>
		/// Assigns the five fields in parameter order. The string parameters are copied as given,
		/// including null.
		/// </summary>
		public M_GM_platCard(int platCardID, int platClass, string cardno, string cardName, string faceno)
		{
			m_platCardID = platCardID;
			m_platClass = platClass;
			m_cardno = cardno;
			m_cardName = cardName;
			m_faceno = faceno;
		}
		/// <summary>
		/// Returns a new array of five names in the constructor's parameter order, with "faceno"
		/// last.
		/// </summary>
		public string[] GM_platCardList()
		{
			return new string[] { "platCardID", "platClass", "cardno", "cardName", "faceno" };
		}
		#region Model
		private int m_platCardID;
		private int m_platClass;
		private string m_cardno="";
		private string m_cardName="";
		/// <summary>
		/// M_GM_Card has a field with the same name and type, so a caller can match a card in this
		/// class to a face-value entry in that class by comparing the strings.
		/// </summary>
		private string m_faceno="";
		public int platCardID
		{
			set{ m_platCardID=value;}
			get{return m_platCardID;}
		}
		public int platClass
		{
			set{ m_platClass=value;}
			get{return m_platClass;}
		}
		public string cardno
		{
			set{ m_cardno=value;}
			get{return m_cardno;}
		}
		public string cardName
		{
			set{ m_cardName=value;}
			get{return m_cardName;}
		}
		public string faceno
		{
			set{ m_faceno=value;}
			get{return m_faceno;}
		}
		#endregion Model

	}
	/// <summary>
	/// M_GM_Card:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_GM_Card
	{
		public M_GM_Card()
		{}
		/// <summary>
		/// Assigns both fields. Passing null for faceno replaces the "" default.
		/// </summary>
		public M_GM_Card(string faceno, double money)
		{
			m_faceno = faceno;
			m_money = money;
		}
		/// <summary>
		/// Returns a new two-name array in the constructor's parameter order: "faceno" at index 0
		/// and "money" at index 1.
		/// </summary>
		public string[] GM_CardList()
		{
			return new string[] { "faceno", "money" };
		}
		#region Model
		private string m_faceno="";
		/// <summary>
		/// The money value is a double that reads 0 until set. Like BalMoney, it cannot hold every
		/// decimal amount exactly.
		/// </summary>
		private double m_money;
		public string faceno
		{
			set{ m_faceno=value;}
			get{return m_faceno;}
		}
		public double money
		{
			set{ m_money=value;}
			get{return m_money;}
		}
		#endregion Model

	}
	/// <summary>
	/// Model_Game_SpaceTemplate 的摘要说明
	/// </summary>
	public class M_Game_SpaceTemplate
	{
        #region Model
        /// <summary>
        /// Unlike most classes in this file, this one has no [Serializable] attribute, no full
        /// constructor and no name-list method. Its string fields have no initializer, so they read
        /// null until set.
        /// </summary>
        private int m_STID;
        private string m_STitle;
        private int m_Mid;
        private int m_Sid;
        private int m_Stype;
        private int m_NotUse;
        /// <summary>
        /// Template is a string that reads null until assigned. This class does not parse or check
        /// its contents.
        /// </summary>
        private string m_Template;
        public int STID
        {
            set { m_STID = value; }
            get { return m_STID; }
        }
        public string STitle
        {
            set { m_STitle = value; }
            get { return m_STitle; }
        }
        public int Mid
        {
            set { m_Mid = value; }
            get { return m_Mid; }
        }
        public int Sid
        {
            set { m_Sid = value; }
            get { return m_Sid; }
        }
        public int Stype
        {
            set { m_Stype = value; }
            get { return m_Stype; }
        }
        public int NotUse
        {
            set { m_NotUse = value; }
            get { return m_NotUse; }
        }
        public string Template
        {
            set { m_Template = value; }
            get { return m_Template; }
        }
        #endregion Model
        /// <summary>
        /// The constructor has an empty body, so every field keeps its default value: 0 for ints
        /// and null for strings.
        /// </summary>
        public M_Game_SpaceTemplate()
		{
		}
	}
    /// <summary>
    /// M_Game_Link:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Game_Link
    {
        public M_Game_Link()
        { }
        /// <summary>
        /// Assigns all twelve fields in parameter order. Addtime and ExTime are copied separately,
        /// and nothing here orders them.
        /// </summary>
        public M_Game_Link(int Lid, string Linkname, string LinkUrl, string LinkLogo, int IsDel, int Gid, int Sid, DateTime Addtime, DateTime ExTime, string LinkInfo, int LinkType, int ShowLocation)
        {
            m_Lid = Lid;
            m_Linkname = Linkname;
            m_LinkUrl = LinkUrl;
            m_LinkLogo = LinkLogo;
            m_IsDel = IsDel;
            m_Gid = Gid;
            m_Sid = Sid;
            m_Addtime = Addtime;
            m_ExTime = ExTime;
            m_LinkInfo = LinkInfo;
            m_LinkType = LinkType;
            m_ShowLocation = ShowLocation;
        }
        /// <summary>
        /// Returns a new twelve-name array in the constructor's parameter order. For example, index
        /// 4 is "IsDel" and index 8 is "ExTime".
        /// </summary>
        public string[] Game_LinkList()
        {
            return new string[] { "Lid", "Linkname", "LinkUrl", "LinkLogo", "IsDel", "Gid", "Sid", "Addtime", "ExTime", "LinkInfo", "LinkType", "ShowLocation" };
        }
        #region Model
        private int m_Lid;
        private string m_Linkname = "";
        private string m_LinkUrl = "";
        private string m_LinkLogo = "";
        /// <summary>
        /// IsDel is only a stored int. Setting it removes nothing, and the class gives no meaning
        /// to particular values.
        /// </summary>
        private int m_IsDel;
        private int m_Gid;
        private int m_Sid;
        private DateTime m_Addtime;
        /// <summary>
        /// ExTime reads DateTime.MinValue until set. Nothing here keeps it later than Addtime.
        /// </summary>
        private DateTime m_ExTime;
        private string m_LinkInfo = "";
        private int m_LinkType;
        private int m_ShowLocation;
        public int Lid
        {
            set { m_Lid = value; }
            get { return m_Lid; }
        }
        public string Linkname
        {
            set { m_Linkname = value; }
            get { return m_Linkname; }
        }
        public string LinkUrl
        {
            set { m_LinkUrl = value; }
            get { return m_LinkUrl; }
        }
        public string LinkLogo
        {
            set { m_LinkLogo = value; }
            get { return m_LinkLogo; }
        }
        public int IsDel
        {
            set { m_IsDel = value; }
            get { return m_IsDel; }
        }
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }
        public int Sid
        {
            set { m_Sid = value; }
            get { return m_Sid; }
        }
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        public DateTime ExTime
        {
            set { m_ExTime = value; }
            get { return m_ExTime; }
        }
        public string LinkInfo
        {
            set { m_LinkInfo = value; }
            get { return m_LinkInfo; }
        }
        public int LinkType
        {
            set { m_LinkType = value; }
            get { return m_LinkType; }
        }
        public int ShowLocation
        {
            set { m_ShowLocation = value; }
            get { return m_ShowLocation; }
        }
        #endregion Model

    }
    /// <summary>
    /// M_Game_Column:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Game_Column
    {
        public M_Game_Column()
        { }
        /// <summary>
        /// Assigns the five fields in parameter order, with GID last.
        /// </summary>
        public M_Game_Column(int CID, string ColumnTitle, int ColumnAttribute, int ColumnState, int GID)
        {
            m_CID = CID;
            m_ColumnTitle = ColumnTitle;
            m_ColumnAttribute = ColumnAttribute;
            m_ColumnState = ColumnState;
            m_GID = GID;
        }
        /// <summary>
        /// Returns a new array of five names in the constructor's parameter order, from "CID" at
        /// index 0 to "GID" at index 4.
        /// </summary>
        public string[] Game_ColumnList()
        {
            return new string[] { "CID", "ColumnTitle", "ColumnAttribute", "ColumnState", "GID" };
        }
        #region Model
        private int m_CID;
        private string m_ColumnTitle = "";
        private int m_ColumnAttribute;
        private int m_ColumnState;
        /// <summary>
        /// GID is an int of the same type as M_Game_Gh.Gid, but this class holds no reference that
        /// checks the two match.
        /// </summary>
        private int m_GID;
        /// <summary>
        /// 栏目ID
        /// </summary>
        public int CID
        {
            set { m_CID = value; }
            get { return m_CID; }
        }
        /// <summary>
        /// 栏目标题
        /// </summary>
        public string ColumnTitle
        {
            set { m_ColumnTitle = value; }
            get { return m_ColumnTitle; }
        }
        /// <summary>
        /// 栏目属性
        /// </summary>
        public int ColumnAttribute
        {
            set { m_ColumnAttribute = value; }
            get { return m_ColumnAttribute; }
        }
        /// <summary>
        /// 栏目状态
        /// </summary>
        public int ColumnState
        {
            set { m_ColumnState = value; }
            get { return m_ColumnState; }
        }
        /// <summary>
        /// 公会ID
        /// </summary>
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        #endregion Model

    }
}
