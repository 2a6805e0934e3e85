/*
 * Holds plain data objects for a game community site: office categories and memberships, feedback
 * types, forum groups and forums, post attachments, user activations, event logs, music, videos,
 * check-ins, reward activities, votes, logs and page templates. None of the types has logic. Every
 * property reads and writes its own private backing field with no checks, so nulls, negative
 * numbers and out-of-range codes are stored exactly as given. Several types pair a parameterless
 * constructor with one that fills every field, plus a method that returns property names as a
 * string array in constructor order. Most types carry the Serializable attribute, but
 * M_Game_SpaceLog, M_Game_Template and M_Game_Vote do not, so the runtime serializers that require
 * that attribute reject them.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 游戏办公室分类
    /// </summary>
    [Serializable]
    public class M_Game_OfficeClass
    {
        /// <summary>
        /// The string fields start as string.Empty and the ints as 0, so an object built here
        /// returns no null string until a setter or the other constructor stores one.
        /// </summary>
        public M_Game_OfficeClass() { }
        /// <summary>
        /// Copies each argument straight into its field with no validation. The parameters share
        /// the property names, which is why the assignments target the m_ fields: writing ID = ID
        /// would only reassign the parameter and leave the field at 0. A null string argument
        /// replaces the string.Empty default, so callers reading objects built this way must handle
        /// null.
        /// </summary>
        public M_Game_OfficeClass(int ID, string CName, string CIco, string CBackup, int GID, string Permissions, string Manageinfo, int OfficeNum)
        {
            m_ID = ID;
            m_CName = CName;
            m_CIco = CIco;
            m_CBackup = CBackup;
            m_GID = GID;
            m_Permissions = Permissions;
            m_Manageinfo = Manageinfo;
            m_OfficeNum = OfficeNum;
        }
        /// <summary>
        /// Creates a new array on every call, so a caller can change it without affecting later
        /// calls. The eight names follow the constructor's parameter order, from ID to OfficeNum,
        /// and match the property names exactly, including case. Renaming a property without
        /// changing this list leaves the two out of step.
        /// </summary>
        public string[] Game_OfficeClassList()
        {
            string[] Game_OfficeClassListRet = { "ID", "CName", "CIco", "CBackup", "GID", "Permissions", "Manageinfo", "OfficeNum" };
            return Game_OfficeClassListRet;
        }
        #region Public Attribute
        private int m_ID;
        /// <summary>
        /// ID
        /// </summary>		
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null. The same holds for every other string field of
        /// this class.
        /// </summary>
        private string m_CName = string.Empty;
        /// <summary>
        /// 分类名称
        /// </summary>		
        public string CName
        {
            get { return m_CName; }
            set { m_CName = value; }
        }
        private string m_CIco = string.Empty;
        /// <summary>
        /// 分类图片
        /// </summary>		
        public string CIco
        {
            get { return m_CIco; }
            set { m_CIco = value; }
        }
        private string m_CBackup = string.Empty;
        /// <summary>
        /// 分类说明
        /// </summary>		
        public string CBackup
        {
            get { return m_CBackup; }
            set { m_CBackup = value; }
        }
        private int m_GID;
        /// <summary>
        /// 游戏ID
        /// </summary>		
        public int GID
        {
            get { return m_GID; }
            set { m_GID = value; }
        }
        /// <summary>
        /// Held as free text. Nothing here parses it or checks its format.
        /// </summary>
        private string m_Permissions = string.Empty;
        /// <summary>
        /// 权限设置
        /// </summary>		
        public string Permissions
        {
            get { return m_Permissions; }
            set { m_Permissions = value; }
        }
        private string m_Manageinfo = string.Empty;
        /// <summary>
        /// 管理员信息
        /// </summary>		
        public string Manageinfo
        {
            get { return m_Manageinfo; }
            set { m_Manageinfo = value; }
        }
        /// <summary>
        /// Not range-checked, so zero or a negative value is stored and returned unchanged.
        /// </summary>
        private int m_OfficeNum;
        /// <summary>
        /// 允许容纳的人数
        /// </summary>		
        public int OfficeNum
        {
            get { return m_OfficeNum; }
            set { m_OfficeNum = value; }
        }
        #endregion
    }
    /// <summary>
    /// 反馈类型
    /// </summary>
    [Serializable]
    public class M_Game_FeedBackType
    {
        /// <summary>
        /// The backing field name m_id does not match the property name TypeId. Code that reads
        /// fields by name must use m_id. The class declares no constructor, so only the implicit
        /// parameterless one exists.
        /// </summary>
        private int m_id;
        /// <summary>
        /// 类型ID
        /// </summary>
        public int TypeId
        { get { return m_id; } set { m_id = value; } }
        /// <summary>
        /// Has no initializer, so TypeName is null until it is set, unlike the string.Empty
        /// defaults used by the classes with constructors.
        /// </summary>
        private string m_TypeName;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName
        { get { return m_TypeName; } set { m_TypeName = value; } }
    }
    /// <summary>
    /// 版块分类
    /// </summary>
    [Serializable]
    public class M_BBS_Groups
    {
        /// <summary>
        /// Leaves GID and SortOrder at 0, Remarks at null and the other strings at string.Empty.
        /// </summary>
        public M_BBS_Groups() { }
        /// <summary>
        /// Takes eight values in the same order as the fields below and assigns them without
        /// checks. ForumColumns and SortOrder arrive as plain ints, so swapping two int arguments
        /// still compiles.
        /// </summary>
        public M_BBS_Groups(int GroupID, string GroupName, int SortOrder, string GroupDescription, int ForumColumns, string Moderated, int GID, string Remarks)
        {
            m_GroupID = GroupID;
            m_GroupName = GroupName;
            m_SortOrder = SortOrder;
            m_GroupDescription = GroupDescription;
            m_ForumColumns = ForumColumns;
            m_Moderated = Moderated;
            m_GID = GID;
            m_Remarks = Remarks;
        }
        /// <summary>
        /// Returns a fresh array of six names, GroupID through Moderated, in constructor order. GID
        /// and Remarks are set by the constructor but are not in this array, so code driven by this
        /// list does not touch those two properties.
        /// </summary>
        public string[] BBS_GroupsList()
        {
            string[] BBS_GroupsListRet = { "GroupID", "GroupName", "SortOrder", "GroupDescription", "ForumColumns", "Moderated" };
            return BBS_GroupsListRet;
        }
        #region Public Attribute
        private int m_GroupID;
        /// <summary>
        /// 版块ID
        /// </summary>		
        public int GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }
        private string m_GroupName = string.Empty;
        /// <summary>
        /// 版块分类名称
        /// </summary>		
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }
        private int m_SortOrder;
        /// <summary>
        /// 排序
        /// </summary>		
        public int SortOrder
        {
            get { return m_SortOrder; }
            set { m_SortOrder = value; }
        }
        private string m_GroupDescription = string.Empty;
        /// <summary>
        /// 版块简介
        /// </summary>		
        public string GroupDescription
        {
            get { return m_GroupDescription; }
            set { m_GroupDescription = value; }
        }
        /// <summary>
        /// Stored without bounds, so 0 or a negative count comes back as given.
        /// </summary>
        private int m_ForumColumns;
        /// <summary>
        /// 版块在一列显示的数量
        /// </summary>		
        public int ForumColumns
        {
            get { return m_ForumColumns; }
            set { m_ForumColumns = value; }
        }
        private string m_Moderated = string.Empty;
        /// <summary>
        /// 版内主持成员
        /// </summary>		
        public string Moderated
        {
            get { return m_Moderated; }
            set { m_Moderated = value; }
        }
        private int m_GID;
        /// <summary>
        /// 游戏ID
        /// </summary>		
        public int GID
        {
            get { return m_GID; }
            set { m_GID = value; }
        }
        /// <summary>
        /// Unlike the other string fields of this class, this one has no initializer, so Remarks
        /// stays null after the parameterless constructor.
        /// </summary>
        private string m_Remarks;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        { get { return m_Remarks; } set { m_Remarks = value; } }
        #endregion
    }
    /// <summary>
    /// 群组对战记录
    /// </summary>	
    public class M_Game_SpaceLog
    {
        #region Public Property
        /// <summary>
        /// The class has no explicit constructor and no Serializable attribute. Its ints default to
        /// 0, its strings to null and Addtime to DateTime.MinValue until they are assigned.
        /// </summary>
        private int m_Lid;
        /// <summary>
        /// ID
        /// </summary>		
        public int Lid
        {
            get { return m_Lid; }
            set { m_Lid = value; }
        }
        /// <summary>
        /// Any int is accepted. No set of allowed values is enforced here.
        /// </summary>
        private int m_LogType;
        /// <summary>
        /// 日记分类
        /// </summary>		
        public int LogType
        {
            get { return m_LogType; }
            set { m_LogType = value; }
        }
        private string m_LTitle;
        /// <summary>
        /// 日记标题
        /// </summary>		
        public string LTitle
        {
            get { return m_LTitle; }
            set { m_LTitle = value; }
        }
        private string m_Lcontent;
        /// <summary>
        /// 日记内容
        /// </summary>		
        public string Lcontent
        {
            get { return m_Lcontent; }
            set { m_Lcontent = value; }
        }
        /// <summary>
        /// Mid and Sid are independent ints, and nothing checks that they refer to related records.
        /// </summary>
        private int m_Mid;
        /// <summary>
        /// 游戏频道ID
        /// </summary>
        public int Mid
        { get { return m_Mid; } set { m_Mid = value; } }
        private int m_Sid;
        /// <summary>
        /// 俱乐部ID
        /// </summary>		
        public int Sid
        {
            get { return m_Sid; }
            set { m_Sid = value; }
        }
        private int m_UserID;
        /// <summary>
        /// 会员ID
        /// </summary>		
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        /// <summary>
        /// Declared with the fully qualified System.DateTime even though System is imported. Both
        /// forms name the same type.
        /// </summary>
        private System.DateTime m_Addtime;
        /// <summary>
        /// 发贴时间
        /// </summary>		
        public System.DateTime Addtime
        {
            get { return m_Addtime; }
            set { m_Addtime = value; }
        }
        #endregion
    }
    /// <summary>
    /// 游戏奖励活动
    /// </summary>
    [Serializable]
    public class M_Game_Bourn
    {
        /// <summary>
        /// All three fields lack initializers, so BournName is null and both ints are 0 on a new
        /// object.
        /// </summary>
        private int m_BournId;
        /// <summary>
        /// 悬赏ID
        /// </summary>
        public int BournId
        { get { return m_BournId; } set { m_BournId = value; } }
        private string m_BournName;
        /// <summary>
        /// 活动主题
        /// </summary>
        public string BournName
        { get { return m_BournName; } set { m_BournName = value; } }
        /// <summary>
        /// Set only by the caller. It is not computed from any collection.
        /// </summary>
        private int m_Bourncount;
        /// <summary>
        /// 参与活动个数
        /// </summary>
        public int Bourncount
        { get { return m_Bourncount; } set { m_Bourncount = value; } }
    }
    /// <summary>
    /// 页面皮肤对象
    /// </summary>
    public class M_Game_Template
    {
        #region Private Attribute
        /// <summary>
        /// Declares every backing field up front except m_Upload, which sits at the end of the
        /// class. C# allows a property to use a field declared later in the class, so this order
        /// has no effect.
        /// </summary>
        private int m_ID;
        private int m_GroupID;
        private string m_Title;
        private string m_Content;
        /// <summary>
        /// The existing comment gives two codes, but the setter accepts any int, so callers must
        /// not assume only those values appear.
        /// </summary>
        private int m_IsUse;
        private string m_Thumbnail;
        /// <summary>
        /// The setter accepts any int, including values outside the codes listed in the existing
        /// comment.
        /// </summary>
        private int m_Classify;
        #endregion
        #region Public Attribute
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// 模板分组ID
        /// </summary>
        public int GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }
        /// <summary>
        /// 模板标题
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        /// <summary>
        /// 模板内容
        /// </summary>
        public string Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }
        /// <summary>
        /// 0停用1启用
        /// </summary>
        public int IsUse
        {
            get { return m_IsUse; }
            set { m_IsUse = value; }
        }
        /// <summary>
        /// 缩略图
        /// </summary>
        public string Thumbnail
        {
            get { return m_Thumbnail; }
            set { m_Thumbnail = value; }
        }
        /// <summary>
        /// 0内容1列表3通用
        /// </summary>
        public int Classify
        {
            get { return m_Classify; }
            set { m_Classify = value; }
        }
        /// <summary>
        /// 允许上传的文件类型
        /// </summary>
        public string Upload
        {
            get { return m_Upload; }
            set { m_Upload = value; }
        }
        #endregion
        #region 扩展
        /// <summary>
        /// Backs Upload. It has no initializer, so Upload is null until assigned, as are Title,
        /// Content and Thumbnail.
        /// </summary>
        private string m_Upload;
        #endregion
    }
    /// <summary>
    /// 激活的用户
    /// </summary>
    [Serializable]
    public class M_BBS_UserActivation
    {
        /// <summary>
        /// Leaves the strings empty, UserActivationID at 0 and DateCreated at DateTime.MinValue.
        /// </summary>
        public M_BBS_UserActivation() { }
        /// <summary>
        /// Assigns five values without checks. The key, name and email are all strings, so passing
        /// them in the wrong order compiles and is stored silently.
        /// </summary>
        public M_BBS_UserActivation(string ActivationKey, string UserName, string Email, DateTime DateCreated, int UserActivationID)
        {
            m_ActivationKey = ActivationKey;
            m_UserName = UserName;
            m_Email = Email;
            m_DateCreated = DateCreated;
            m_UserActivationID = UserActivationID;
        }
        /// <summary>
        /// Returns a new array each call, listing the five property names in constructor order,
        /// with UserActivationID last.
        /// </summary>
        public string[] BBS_UserActivationList()
        {
            string[] BBS_UserActivationListRet = { "ActivationKey", "UserName", "Email", "DateCreated", "UserActivationID" };
            return BBS_UserActivationListRet;
        }
        #region Public Attribute
        /// <summary>
        /// Held as an opaque string. Neither generation nor comparison of the key happens in this
        /// class.
        /// </summary>
        private string m_ActivationKey = string.Empty;
        public string ActivationKey
        {
            get { return m_ActivationKey; }
            set { m_ActivationKey = value; }
        }
        private string m_UserName = string.Empty;
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        private string m_Email = string.Empty;
        /// <summary>
        /// 电子邮箱
        /// </summary>		
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }
        /// <summary>
        /// Default is DateTime.MinValue when the parameterless constructor is used and the property
        /// is never set.
        /// </summary>
        private DateTime m_DateCreated;
        public DateTime DateCreated
        {
            get { return m_DateCreated; }
            set { m_DateCreated = value; }
        }
        private int m_UserActivationID;
        /// <summary>
        /// 自增唯一标识
        /// </summary>		
        public int UserActivationID
        {
            get { return m_UserActivationID; }
            set { m_UserActivationID = value; }
        }
        #endregion
    }
    /// <summary>
    /// 帖子表张贴的附件记录
    /// </summary>
    [Serializable]
    public class M_BBS_PostAttachments
    {
        /// <summary>
        /// FileData stays null here, unlike the string fields, which start as string.Empty.
        /// </summary>
        public M_BBS_PostAttachments() { }
        /// <summary>
        /// Ten values are assigned in order. The byte array is stored by reference, not copied, so
        /// later changes to the caller's array show through FileData.
        /// </summary>
        public M_BBS_PostAttachments(int UpFileID, string UserName, string FileName, byte[] FileData, string ContentType, string FilePath, int ContentSize, int PostID, string Description, DateTime Created)
        {
            m_UpFileID = UpFileID;
            m_UserName = UserName;
            m_FileName = FileName;
            m_FileData = FileData;
            m_ContentType = ContentType;
            m_FilePath = FilePath;
            m_ContentSize = ContentSize;
            m_PostID = PostID;
            m_Description = Description;
            m_Created = Created;
        }
        /// <summary>
        /// Returns a new ten-entry array that includes FileData, in constructor order from UpFileID
        /// to Created.
        /// </summary>
        public string[] BBS_PostAttachmentsList()
        {
            string[] BBS_PostAttachmentsListRet = new string[] { "UpFileID", "UserName", "FileName", "FileData", "ContentType", "FilePath", "ContentSize", "PostID", "Description", "Created" };
            return BBS_PostAttachmentsListRet;
        }
        #region Public Attribute
        private int m_UpFileID;
        public int UpFileID
        {
            get { return m_UpFileID; }
            set { m_UpFileID = value; }
        }
        private string m_UserName = string.Empty;
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        private string m_FileName = string.Empty;
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        /// <summary>
        /// The setter and getter hand out the same array instance. Changing an element through
        /// FileData also changes what any other holder of that reference sees.
        /// </summary>
        private byte[] m_FileData;
        public byte[] FileData
        {
            get { return m_FileData; }
            set { m_FileData = value; }
        }
        private string m_ContentType = string.Empty;
        public string ContentType
        {
            get { return m_ContentType; }
            set { m_ContentType = value; }
        }
        private string m_FilePath = string.Empty;
        /// <summary>
        /// 存储路径
        /// </summary>		
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        /// <summary>
        /// Nothing ties this to FileData.Length. For example, a 2048-byte array with ContentSize 0
        /// is stored without complaint.
        /// </summary>
        private int m_ContentSize;
        public int ContentSize
        {
            get { return m_ContentSize; }
            set { m_ContentSize = value; }
        }
        private int m_PostID;
        public int PostID
        {
            get { return m_PostID; }
            set { m_PostID = value; }
        }
        private string m_Description = string.Empty;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        private DateTime m_Created;
        public DateTime Created
        {
            get { return m_Created; }
            set { m_Created = value; }
        }
        #endregion
    }
    /// <summary>
    /// Forum record with the widest constructor in this namespace, twenty-two values. The
    /// constructor's parameter order is also the order used by BBS_ForumsList for the first
    /// twenty-one names.
    /// </summary>
    [Serializable]
    public class M_BBS_Forums
    {
        public M_BBS_Forums() { }
        /// <summary>
        /// Assigns the twenty-two arguments positionally with no checks. Many neighbouring
        /// parameters share a type, such as TodayPosts, TotalThreads and TotalPosts, so swapping
        /// them compiles and stores wrong counts silently.
        /// </summary>
        public M_BBS_Forums(int ForumID, int GroupID, int ParentID, int SortOrder, string ForumName, string Moderated, string TotalCategorys, string ForumDescription, int TodayPosts, int TotalThreads, int TotalPosts, string ForumUrl, int IsActive, int MostRecentThreadID, string MostRecentPostSubject, string MostRecentPostAuthor, DateTime MostRecentPostDate, string ForumRules, int ModerateNewThread, int ModerateNewPost, DateTime DateCreated, string DisplayMode)
        {
            m_ForumID = ForumID;
            m_GroupID = GroupID;
            m_ParentID = ParentID;
            m_SortOrder = SortOrder;
            m_ForumName = ForumName;
            m_Moderated = Moderated;
            m_TotalCategorys = TotalCategorys;
            m_ForumDescription = ForumDescription;
            m_TodayPosts = TodayPosts;
            m_TotalThreads = TotalThreads;
            m_TotalPosts = TotalPosts;
            m_ForumUrl = ForumUrl;
            m_IsActive = IsActive;
            m_MostRecentThreadID = MostRecentThreadID;
            m_MostRecentPostSubject = MostRecentPostSubject;
            m_MostRecentPostAuthor = MostRecentPostAuthor;
            m_MostRecentPostDate = MostRecentPostDate;
            m_ForumRules = ForumRules;
            m_ModerateNewThread = ModerateNewThread;
            m_ModerateNewPost = ModerateNewPost;
            m_DateCreated = DateCreated;
            m_DisplayMode = DisplayMode;
        }
        /// <summary>
        /// Builds a new array of twenty-one names, ForumID through DateCreated. DisplayMode, the
        /// constructor's last parameter, is not in it, so anything driven by this list skips that
        /// property.
        /// </summary>
        public string[] BBS_ForumsList()
        {
            string[] BBS_ForumsListRet = new string[] { "ForumID", "GroupID", "ParentID", "SortOrder", "ForumName", "Moderated", "TotalCategorys", "ForumDescription", "TodayPosts", "TotalThreads", "TotalPosts", "ForumUrl", "IsActive", "MostRecentThreadID", "MostRecentPostSubject", "MostRecentPostAuthor", "MostRecentPostDate", "ForumRules", "ModerateNewThread", "ModerateNewPost", "DateCreated" };
            return BBS_ForumsListRet;
        }
        #region Public Attribute
        private int m_ForumID;
        /// <summary>
        /// ID
        /// </summary>		
        public int ForumID
        {
            get { return m_ForumID; }
            set { m_ForumID = value; }
        }
        private int m_GroupID;
        /// <summary>
        /// 版块的分类ID
        /// </summary>		
        public int GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }
        private int m_ParentID;
        /// <summary>
        /// 父类ID
        /// </summary>		
        public int ParentID
        {
            get { return m_ParentID; }
            set { m_ParentID = value; }
        }
        private int m_SortOrder;
        /// <summary>
        /// 版块排序
        /// </summary>		
        public int SortOrder
        {
            get { return m_SortOrder; }
            set { m_SortOrder = value; }
        }
        private string m_ForumName = string.Empty;
        /// <summary>
        /// 版块名称
        /// </summary>		
        public string ForumName
        {
            get { return m_ForumName; }
            set { m_ForumName = value; }
        }
        private string m_Moderated = string.Empty;
        /// <summary>
        /// 版主
        /// </summary>		
        public string Moderated
        {
            get { return m_Moderated; }
            set { m_Moderated = value; }
        }
        private string m_TotalCategorys = string.Empty;
        /// <summary>
        /// 主题分类
        /// </summary>		
        public string TotalCategorys
        {
            get { return m_TotalCategorys; }
            set { m_TotalCategorys = value; }
        }
        private string m_ForumDescription = string.Empty;
        /// <summary>
        /// 版块简介
        /// </summary>		
        public string ForumDescription
        {
            get { return m_ForumDescription; }
            set { m_ForumDescription = value; }
        }
        /// <summary>
        /// Set only by the caller. No code here resets it when the day changes or derives it from
        /// TotalPosts.
        /// </summary>
        private int m_TodayPosts;
        public int TodayPosts
        {
            get { return m_TodayPosts; }
            set { m_TodayPosts = value; }
        }
        private int m_TotalThreads;
        /// <summary>
        /// 主题
        /// </summary>		
        public int TotalThreads
        {
            get { return m_TotalThreads; }
            set { m_TotalThreads = value; }
        }
        private int m_TotalPosts;
        /// <summary>
        /// 总帖子
        /// </summary>		
        public int TotalPosts
        {
            get { return m_TotalPosts; }
            set { m_TotalPosts = value; }
        }
        private string m_ForumUrl = string.Empty;
        /// <summary>
        /// 版块外部连接
        /// </summary>		
        public string ForumUrl
        {
            get { return m_ForumUrl; }
            set { m_ForumUrl = value; }
        }
        /// <summary>
        /// Held as an int flag. Any value is stored, not only 0 or 1, and the same applies to
        /// ModerateNewThread and ModerateNewPost.
        /// </summary>
        private int m_IsActive;
        /// <summary>
        /// 是否活动
        /// </summary>		
        public int IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }
        private int m_MostRecentThreadID;
        /// <summary>
        /// 主题ID
        /// </summary>		
        public int MostRecentThreadID
        {
            get { return m_MostRecentThreadID; }
            set { m_MostRecentThreadID = value; }
        }
        private string m_MostRecentPostSubject = string.Empty;
        /// <summary>
        /// 主题
        /// </summary>		
        public string MostRecentPostSubject
        {
            get { return m_MostRecentPostSubject; }
            set { m_MostRecentPostSubject = value; }
        }
        private string m_MostRecentPostAuthor = string.Empty;
        /// <summary>
        /// 作者
        /// </summary>		
        public string MostRecentPostAuthor
        {
            get { return m_MostRecentPostAuthor; }
            set { m_MostRecentPostAuthor = value; }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue when no post date is supplied.
        /// </summary>
        private DateTime m_MostRecentPostDate;
        /// <summary>
        /// 发贴时间
        /// </summary>		
        public DateTime MostRecentPostDate
        {
            get { return m_MostRecentPostDate; }
            set { m_MostRecentPostDate = value; }
        }
        private string m_ForumRules = string.Empty;
        /// <summary>
        /// 版块规则
        /// </summary>		
        public string ForumRules
        {
            get { return m_ForumRules; }
            set { m_ForumRules = value; }
        }
        private int m_ModerateNewThread;
        /// <summary>
        /// 发表新贴须要审核
        /// </summary>		
        public int ModerateNewThread
        {
            get { return m_ModerateNewThread; }
            set { m_ModerateNewThread = value; }
        }
        private int m_ModerateNewPost;
        /// <summary>
        /// 回贴须要审核	
        /// </summary>		
        public int ModerateNewPost
        {
            get { return m_ModerateNewPost; }
            set { m_ModerateNewPost = value; }
        }
        private DateTime m_DateCreated;
        /// <summary>
        /// 创建时间
        /// </summary>		
        public DateTime DateCreated
        {
            get { return m_DateCreated; }
            set { m_DateCreated = value; }
        }
        /// <summary>
        /// Has no initializer, so DisplayMode is null after the parameterless constructor, while
        /// every other string field of this class starts as string.Empty.
        /// </summary>
        private string m_DisplayMode;
        /// <summary>
        /// 界面
        /// </summary>
        public string DisplayMode
        {
            get { return m_DisplayMode; }
            set { m_DisplayMode = value; }
        }
        #endregion
    }
    /// <summary>
    /// 事件日志
    /// </summary>
    [Serializable]
    public class M_BBS_EventLog
    {
        /// <summary>
        /// UserName and MessageXML start as string.Empty, ErrNumber and EventLogID as 0, and
        /// EventDate as DateTime.MinValue.
        /// </summary>
        public M_BBS_EventLog() { }
        /// <summary>
        /// The identifier EventLogID comes last in the parameters, and the matching name array
        /// keeps that order.
        /// </summary>
        public M_BBS_EventLog(string UserName, int ErrNumber, DateTime EventDate, string MessageXML, int EventLogID)
        {
            m_UserName = UserName;
            m_ErrNumber = ErrNumber;
            m_EventDate = EventDate;
            m_MessageXML = MessageXML;
            m_EventLogID = EventLogID;
        }
        /// <summary>
        /// Returns a new five-entry array on each call, with EventLogID as the final name.
        /// </summary>
        public string[] BBS_EventLogList()
        {
            string[] BBS_EventLogListRet = { "UserName", "ErrNumber", "EventDate", "MessageXML", "EventLogID" };
            return BBS_EventLogListRet;
        }
        #region Public Attribute
        private string m_UserName = string.Empty;
        /// <summary>
        /// 用户名
        /// </summary>		
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        private int m_ErrNumber;
        /// <summary>
        /// 事件号
        /// </summary>		
        public int ErrNumber
        {
            get { return m_ErrNumber; }
            set { m_ErrNumber = value; }
        }
        private DateTime m_EventDate;
        /// <summary>
        /// 日期
        /// </summary>		
        public DateTime EventDate
        {
            get { return m_EventDate; }
            set { m_EventDate = value; }
        }
        /// <summary>
        /// Stored as raw text. Nothing in this class parses or validates the XML.
        /// </summary>
        private string m_MessageXML = string.Empty;
        /// <summary>
        /// XML
        /// </summary>		
        public string MessageXML
        {
            get { return m_MessageXML; }
            set { m_MessageXML = value; }
        }
        private int m_EventLogID;
        /// <summary>
        /// EventLogID
        /// </summary>		
        public int EventLogID
        {
            get { return m_EventLogID; }
            set { m_EventLogID = value; }
        }
        #endregion
    }
    /// <summary>
    /// 音乐
    /// </summary>
    [Serializable]
    public class M_Zone_Music
    {
        /// <summary>
        /// All strings start as string.Empty, the ints as 0, and MusicTime as DateTime.MinValue.
        /// </summary>
        public M_Zone_Music() { }
        /// <summary>
        /// Nine values are copied in order without checks. Lyrics and Notes are adjacent strings,
        /// so swapping them still compiles.
        /// </summary>
        public M_Zone_Music(int ID, string MusicName, string MusicUrl, int MusicAlbums, DateTime MusicTime, string Singer, string Lyrics, string Notes, int UserID)
        {
            m_ID = ID;
            m_MusicName = MusicName;
            m_MusicUrl = MusicUrl;
            m_MusicAlbums = MusicAlbums;
            m_MusicTime = MusicTime;
            m_Singer = Singer;
            m_Lyrics = Lyrics;
            m_Notes = Notes;
            m_UserID = UserID;
        }
        /// <summary>
        /// Returns a new nine-entry array in constructor order, from ID to UserID.
        /// </summary>
        public string[] Zone_MusicList()
        {
            string[] Zone_MusicListRet = { "ID", "MusicName", "MusicUrl", "MusicAlbums", "MusicTime", "Singer", "Lyrics", "Notes", "UserID" };
            return Zone_MusicListRet;
        }
        #region Public Attribute
        private int m_ID;
        /// <summary>
        /// ID
        /// </summary>		
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private string m_MusicName = string.Empty;
        /// <summary>
        /// 歌名
        /// </summary>		
        public string MusicName
        {
            get { return m_MusicName; }
            set { m_MusicName = value; }
        }
        private string m_MusicUrl = string.Empty;
        /// <summary>
        /// 路径
        /// </summary>		
        public string MusicUrl
        {
            get { return m_MusicUrl; }
            set { m_MusicUrl = value; }
        }
        /// <summary>
        /// A plain int with no link to any album object in this class.
        /// </summary>
        private int m_MusicAlbums;
        /// <summary>
        /// 分类
        /// </summary>		
        public int MusicAlbums
        {
            get { return m_MusicAlbums; }
            set { m_MusicAlbums = value; }
        }
        private DateTime m_MusicTime;
        /// <summary>
        /// 时间
        /// </summary>		
        public DateTime MusicTime
        {
            get { return m_MusicTime; }
            set { m_MusicTime = value; }
        }
        private string m_Singer = string.Empty;
        /// <summary>
        /// 歌手名
        /// </summary>		
        public string Singer
        {
            get { return m_Singer; }
            set { m_Singer = value; }
        }
        private string m_Lyrics = string.Empty;
        /// <summary>
        /// 歌词
        /// </summary>		
        public string Lyrics
        {
            get { return m_Lyrics; }
            set { m_Lyrics = value; }
        }
        private string m_Notes = string.Empty;
        /// <summary>
        /// 简介
        /// </summary>		
        public string Notes
        {
            get { return m_Notes; }
            set { m_Notes = value; }
        }
        private int m_UserID;
        /// <summary>
        /// 上传会员ID
        /// </summary>		
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        #endregion
    }
    /// <summary>
    /// 游戏投票
    /// </summary>
    public class M_Game_Vote
    {
        #region Private Var
        /// <summary>
        /// The class has no constructor and no Serializable attribute. Its strings are null, its
        /// ints 0 and both times DateTime.MinValue until assigned.
        /// </summary>
        private int m_Vid;
        private int m_Gid;
        private int m_Mid;
        private string m_Vtitle;
        private string m_VOption;
        private string m_VConfig;
        private DateTime m_CreateTime;
        /// <summary>
        /// Nothing here compares this with m_CreateTime, so an expiry earlier than creation is
        /// accepted.
        /// </summary>
        private DateTime m_ExpiredTime;
        /// <summary>
        /// An int flag with no enforced range.
        /// </summary>
        private int m_IsNew;
        #endregion
        #region Public Var
        /// <summary>
        /// 投票ID
        /// </summary>
        public int Vid
        {
            get { return m_Vid; }
            set { m_Vid = value; }
        }
        /// <summary>
        /// 游戏ID
        /// </summary>
        public int Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }
        /// <summary>
        /// 频道ID
        /// </summary>
        public int Mid
        {
            get { return m_Mid; }
            set { m_Mid = value; }
        }
        /// <summary>
        /// 投票游戏
        /// </summary>
        public string Vtitle
        {
            get { return m_Vtitle; }
            set { m_Vtitle = value; }
        }
        /// <summary>
        /// 玩法选项
        /// </summary>
        public string VOption
        {
            get { return m_VOption; }
            set { m_VOption = value; }
        }
        /// <summary>
        /// 游戏配置
        /// </summary>
        public string VConfig
        {
            get { return m_VConfig; }
            set { m_VConfig = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
        /// <summary>
        /// 有效时间
        /// </summary>
        public DateTime ExpiredTime
        {
            get { return m_ExpiredTime; }
            set { m_ExpiredTime = value; }
        }
        /// <summary>
        /// 是否最新
        /// </summary>
        public int IsNew
        {
            get { return m_IsNew; }
            set { m_IsNew = value; }
        }
        #endregion
    }
    /// <summary>
    /// 游戏用户办公室关系
    /// </summary>
    [Serializable]
    public class M_Game_Office
    {
        /// <summary>
        /// None of these fields has an initializer, so Permissions is null on a new object, whereas
        /// the same-named property on M_Game_OfficeClass starts as string.Empty.
        /// </summary>
        private int m_Oid;
        /// <summary>
        /// Held as a bare int. Nothing here checks it against an M_Game_OfficeClass ID.
        /// </summary>
        private int m_OClass;
        private int m_OUserID;
        private int m_Olevel;
        private int m_Gid;
        private string m_Permissions;
        private DateTime m_CreateTime;
        #region Public
        /// <summary>
        /// 办公室ID
        /// </summary>
        public int Oid
        {
            get { return m_Oid; }
            set { m_Oid = value; }
        }
        /// <summary>
        /// 办公室分类
        /// </summary>
        public int OClass
        {
            get { return m_OClass; }
            set { m_OClass = value; }
        }
        /// <summary>
        /// 办公室所属用户
        /// </summary>
        public int OUserID
        {
            get { return m_OUserID; }
            set { m_OUserID = value; }
        }
        /// <summary>
        /// 办公室级别
        /// </summary>
        public int Olevel
        {
            get { return m_Olevel; }
            set { m_Olevel = value; }
        }
        /// <summary>
        /// 游戏ID
        /// </summary>
        public int Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }
        /// <summary>
        /// 办公室权限
        /// </summary>
        public string Permissions
        {
            get { return m_Permissions; }
            set { m_Permissions = value; }
        }
        /// <summary>
        /// 申请创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
        #endregion
    }
    /// <summary>
    /// 打卡
    /// </summary>
    [Serializable]
    public class M_Game_Card
    {
        /// <summary>
        /// Has the same effect as the implicit constructor: ints 0, PushTime DateTime.MinValue and
        /// IPadd null.
        /// </summary>
        public M_Game_Card()
        { }
        private int m_CardId;
        private int m_UID;
        private DateTime m_PushTime;
        private int m_GID;
        /// <summary>
        /// Stored as a plain string with no address parsing or format check.
        /// </summary>
        private string m_IPadd;
        #region Model
        public int CardId
        {
            // The setter is written before the getter here, which makes no difference to
            // behaviour.
            set { m_CardId = value; }
            get { return m_CardId; }
        }
        /// <summary>
        /// 打卡会员
        /// </summary>
        public int UID
        {
            set { m_UID = value; }
            get { return m_UID; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime PushTime
        {
            set { m_PushTime = value; }
            get { return m_PushTime; }
        }
        /// <summary>
        /// 游戏ID
        /// </summary>
        public int GID
        {
            set { m_GID = value; }
            get { return m_GID; }
        }
        /// <summary>
        /// 打卡IP
        /// </summary>
        public string IPadd
        {
            set { m_IPadd = value; }
            get { return m_IPadd; }
        }
        #endregion Model
    }
    /// <summary>
    /// 视频
    /// </summary>
    [Serializable]
    public class M_Game_Video
    {
        /// <summary>
        /// Leaves the three strings empty, the ints at 0 and PushTime at DateTime.MinValue.
        /// </summary>
        public M_Game_Video() { }
        /// <summary>
        /// Seven values are assigned in order. ID, UID and GID are consecutive ints, so an argument
        /// mix-up between them is not caught at compile time.
        /// </summary>
        public M_Game_Video(int ID, int UID, int GID, string VideoTitle, string VideoURL, string VideoPic, DateTime PushTime)
        {
            m_ID = ID;
            m_UID = UID;
            m_GID = GID;
            m_VideoTitle = VideoTitle;
            m_VideoURL = VideoURL;
            m_VideoPic = VideoPic;
            m_PushTime = PushTime;
        }
        /// <summary>
        /// Returns a fresh seven-entry array whose order matches the constructor, from ID to
        /// PushTime.
        /// </summary>
        public string[] Game_VideoList()
        {
            string[] Game_VideoListRet = { "ID", "UID", "GID", "VideoTitle", "VideoURL", "VideoPic", "PushTime" };
            return Game_VideoListRet;
        }
        #region Public Attribute
        private int m_ID;
        /// <summary>
        /// 视频ID
        /// </summary>		
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private int m_UID;
        /// <summary>
        /// 会员ID
        /// </summary>		
        public int UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        private int m_GID;
        /// <summary>
        /// 游戏ID
        /// </summary>		
        public int GID
        {
            get { return m_GID; }
            set { m_GID = value; }
        }
        private string m_VideoTitle = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>		
        public string VideoTitle
        {
            get { return m_VideoTitle; }
            set { m_VideoTitle = value; }
        }
        /// <summary>
        /// Kept as a plain string. No URL parsing or checking happens here.
        /// </summary>
        private string m_VideoURL = string.Empty;
        /// <summary>
        /// 视频地址
        /// </summary>		
        public string VideoURL
        {
            get { return m_VideoURL; }
            set { m_VideoURL = value; }
        }
        private string m_VideoPic = string.Empty;
        /// <summary>
        /// 视频缩略图
        /// </summary>		
        public string VideoPic
        {
            get { return m_VideoPic; }
            set { m_VideoPic = value; }
        }
        private DateTime m_PushTime;
        /// <summary>
        /// 导入时间
        /// </summary>		
        public DateTime PushTime
        {
            get { return m_PushTime; }
            set { m_PushTime = value; }
        }
        #endregion
    }
    /// <summary>
    /// 空间投票记录
    /// </summary>
    [Serializable]
    public class M_Zone_VoteRecord
    {
        /// <summary>
        /// RContent starts as string.Empty, the ids as 0 and AddTime as DateTime.MinValue.
        /// </summary>
        public M_Zone_VoteRecord() { }
        /// <summary>
        /// Six values are copied in order. The four leading ints are easy to transpose, for example
        /// VID and RID, and the compiler will not notice.
        /// </summary>
        public M_Zone_VoteRecord(int VRID, int UserID, int VID, int RID, DateTime AddTime, string RContent)
        {
            m_VRID = VRID;
            m_UserID = UserID;
            m_VID = VID;
            m_RID = RID;
            m_AddTime = AddTime;
            m_RContent = RContent;
        }
        /// <summary>
        /// Returns a new six-entry array in constructor order, from VRID to RContent.
        /// </summary>
        public string[] Zone_VoteRecordList()
        {
            string[] Zone_VoteRecordListRet = { "VRID", "UserID", "VID", "RID", "AddTime", "RContent" };
            return Zone_VoteRecordListRet;
        }
        #region Public Attribute
        private int m_VRID;
        /// <summary>
        /// ID
        /// </summary>		
        public int VRID
        {
            get { return m_VRID; }
            set { m_VRID = value; }
        }
        private int m_UserID;
        /// <summary>
        /// 会员ID
        /// </summary>		
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        private int m_VID;
        /// <summary>
        /// 所投主题ID
        /// </summary>		
        public int VID
        {
            get { return m_VID; }
            set { m_VID = value; }
        }
        /// <summary>
        /// Nothing here checks that this option belongs to the vote given by VID.
        /// </summary>
        private int m_RID;
        /// <summary>
        /// 选项ID
        /// </summary>		
        public int RID
        {
            get { return m_RID; }
            set { m_RID = value; }
        }
        private DateTime m_AddTime;
        /// <summary>
        /// 投票时间
        /// </summary>		
        public DateTime AddTime
        {
            get { return m_AddTime; }
            set { m_AddTime = value; }
        }
        private string m_RContent = string.Empty;
        /// <summary>
        /// 投票原因
        /// </summary>		
        public string RContent
        {
            get { return m_RContent; }
            set { m_RContent = value; }
        }
        #endregion
    }
    /// <summary>
    /// 投票
    /// </summary>
    [Serializable]
    public class M_Zone_Vote
    {
        /// <summary>
        /// The string fields start as string.Empty, VID, VoteType and UserID as 0, and both times
        /// as DateTime.MinValue.
        /// </summary>
        public M_Zone_Vote() { }
        /// <summary>
        /// Assigns nine values without checks. Several adjacent string parameters, VoteResults,
        /// VoteXML and VoteDescription, can be swapped without a compile error.
        /// </summary>
        public M_Zone_Vote(int VID, string VoteTitle, DateTime EndTime, int VoteType, string VoteResults, string VoteXML, string VoteDescription, int UserID, DateTime AddTime)
        {
            m_VID = VID;
            m_VoteTitle = VoteTitle;
            m_EndTime = EndTime;
            m_VoteType = VoteType;
            m_VoteResults = VoteResults;
            m_VoteXML = VoteXML;
            m_VoteDescription = VoteDescription;
            m_UserID = UserID;
            m_AddTime = AddTime;
        }
        /// <summary>
        /// Returns a new nine-entry array in constructor order, from VID to AddTime.
        /// </summary>
        public string[] Zone_VoteList()
        {
            string[] Zone_VoteListRet = { "VID", "VoteTitle", "EndTime", "VoteType", "VoteResults", "VoteXML", "VoteDescription", "UserID", "AddTime" };
            return Zone_VoteListRet;
        }
        #region Public Attribute
        private int m_VID;
        /// <summary>
        /// ID
        /// </summary>		
        public int VID
        {
            get { return m_VID; }
            set { m_VID = value; }
        }
        private string m_VoteTitle = string.Empty;
        /// <summary>
        /// 投票主题
        /// </summary>		
        public string VoteTitle
        {
            get { return m_VoteTitle; }
            set { m_VoteTitle = value; }
        }
        private DateTime m_EndTime;
        /// <summary>
        /// 过期时间
        /// </summary>		
        public DateTime EndTime
        {
            get { return m_EndTime; }
            set { m_EndTime = value; }
        }
        /// <summary>
        /// The existing comment describes a yes-or-no choice, but the property accepts any int, so
        /// values other than 0 and 1 are stored unchanged.
        /// </summary>
        private int m_VoteType;
        /// <summary>
        /// 是否多选项
        /// </summary>		
        public int VoteType
        {
            get { return m_VoteType; }
            set { m_VoteType = value; }
        }
        /// <summary>
        /// Stored as an opaque string. Nothing in this class keeps it consistent with VoteXML or
        /// with the M_Zone_VoteRecord objects.
        /// </summary>
        private string m_VoteResults = string.Empty;
        /// <summary>
        /// 投票结果
        /// </summary>		
        public string VoteResults
        {
            get { return m_VoteResults; }
            set { m_VoteResults = value; }
        }
        private string m_VoteXML = string.Empty;
        /// <summary>
        /// 投票XML
        /// </summary>		
        public string VoteXML
        {
            get { return m_VoteXML; }
            set { m_VoteXML = value; }
        }
        private string m_VoteDescription = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>		
        public string VoteDescription
        {
            get { return m_VoteDescription; }
            set { m_VoteDescription = value; }
        }
        private int m_UserID;
        /// <summary>
        /// 发起会员ID
        /// </summary>		
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        /// <summary>
        /// Nothing compares this with EndTime, so an end before the add time is accepted.
        /// </summary>
        private DateTime m_AddTime;
        /// <summary>
        /// 添加时间
        /// </summary>		
        public DateTime AddTime
        {
            get { return m_AddTime; }
            set { m_AddTime = value; }
        }
        #endregion
    }
}
