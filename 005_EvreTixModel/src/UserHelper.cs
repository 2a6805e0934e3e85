/*
 * Defines ten record classes in EvreTix.Model that only hold values: each keeps private backing
 * fields, exposes them through get/set properties that store and return values unchanged, and has
 * an empty constructor. All but M_WorkRole carry [Serializable] and also have a constructor that
 * copies its arguments into the fields in order. Seven of them add a method that returns a new
 * string array of property names, mostly in that constructor's parameter order, so callers can
 * pair a name with a value by index. No setter or constructor checks its input, so nulls, zeros
 * and defaults come only from field initializers and from what callers assign.
 */
using System;
using System.Data.SqlTypes;

namespace EvreTix.Model
{
    /// <summary>
    /// M_WorkRole 的摘要说明
    /// </summary>
    public class M_WorkRole
    {
        #region 私有变量
        /// <summary>
        /// All three int fields start at 0, so an instance made with the empty constructor reports
        /// ID, WorkID and RoleID as 0 until a caller sets them.
        /// </summary>
        private int m_ID;
        private int m_WorkID;
        private int m_RoleID;
        #endregion
        /// <summary>
        /// This is the only constructor, so callers fill the record through the setters. This class
        /// has no [Serializable] attribute, so serializers that require that attribute reject its
        /// instances.
        /// </summary>
        public M_WorkRole()
        {
        }

        #region 公共属性
        /// <summary>
        /// The setter stores any int as given, including zero and negative values, and the getter
        /// returns the last value stored.
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }

        }
        public int WorkID
        {
            get
            {
                return m_WorkID;
            }
            set
            {
                m_WorkID = value;
            }

        }

        public int RoleID
        {
            get
            {
                return m_RoleID;
            }
            set
            {
                m_RoleID = value;
            }

        }
        #endregion
    }


}

namespace EvreTix.Model
{
    /// <summary>
    /// M_WapOrder 的摘要说明
    /// </summary>
    [Serializable]
    public class M_WapOrder
    {
        #region 私有变量
        /// <summary>
        /// Because the class is [Serializable], runtime serialization copies these private fields
        /// directly rather than going through the properties. The int fields default to 0.
        /// </summary>
        private int m_O_ID;
        private int m_MainNode;
        private int m_Nodeid;
        private int m_Postion;
        private int m_NBR;
        private int m_OrderID;
        /// <summary>
        /// The four string fields start as string.Empty, so after the empty constructor pic,
        /// firstStr, UbbContent and OMore return an empty string rather than null unless null is
        /// assigned later.
        /// </summary>
        private string m_pic = string.Empty;
        private int m_UbbType;
        private string m_firstStr = string.Empty;
        private string m_UbbContent = string.Empty;
        private string m_OMore = string.Empty;
        private int m_OMore2;
        #endregion
        public M_WapOrder()
        {
        }
        /// <summary>
        /// Copies all twelve arguments into their fields in parameter order. A null string argument
        /// replaces the string.Empty default with null. Eight of the parameters are int, so
        /// swapping two of them, for example MainNode and Nodeid, still compiles and stores each
        /// value in the other field.
        /// </summary>
        public M_WapOrder(int O_ID, int MainNode, int Nodeid, int Postion, int NBR, int OrderID, string pic, int UbbType, string firstStr, string UbbContent, string OMore, int OMore2)
        {
            #region 赋值
            this.m_O_ID = O_ID;
            this.m_MainNode = MainNode;
            this.m_Nodeid = Nodeid;
            this.m_Postion = Postion;
            this.m_NBR = NBR;
            this.m_OrderID = OrderID;
            this.m_pic = pic;
            this.m_UbbType = UbbType;
            this.m_firstStr = firstStr;
            this.m_UbbContent = UbbContent;
            this.m_OMore = OMore;
            this.m_OMore2 = OMore2;
            #endregion
        }
        /// <summary>
        /// The array initializer builds a new array on every call, so a caller may change the
        /// result without affecting later calls. The twelve names match the public property names
        /// and the constructor's parameter order one to one: for example, index 6 is pic, matching
        /// the seventh constructor argument, and index 9 is UbbContent.
        /// </summary>
        public string[] WapOrderList()
        {
            string[] Mylist = { "O_ID", "MainNode", "Nodeid", "Postion", "NBR", "OrderID", "pic", "UbbType", "firstStr", "UbbContent", "OMore", "OMore2" };
            return Mylist;
        }

        #region 公共属性
        /// <summary>
        /// Every property from here down reads or writes its own backing field and does nothing
        /// else, so assigning twice keeps only the last value.
        /// </summary>
        public int O_ID
        {
            get
            {
                return m_O_ID;
            }
            set
            {
                m_O_ID = value;
            }

        }
        public int MainNode
        {
            get
            {
                return m_MainNode;
            }
            set
            {
                m_MainNode = value;
            }

        }

        public int Nodeid
        {
            get
            {
                return m_Nodeid;
            }
            set
            {
                m_Nodeid = value;
            }

        }

        public int Postion
        {
            get
            {
                return m_Postion;
            }
            set
            {
                m_Postion = value;
            }

        }

        public int NBR
        {
            get
            {
                return m_NBR;
            }
            set
            {
                m_NBR = value;
            }

        }

        public int OrderID
        {
            get
            {
                return m_OrderID;
            }
            set
            {
                m_OrderID = value;
            }

        }

        /// <summary>
        /// The lower-case properties pic and firstStr keep the exact spelling used in WapOrderList,
        /// so their names match that list exactly.
        /// </summary>
        public string pic
        {
            get
            {
                return m_pic;
            }
            set
            {
                m_pic = value;
            }

        }

        public int UbbType
        {
            get
            {
                return m_UbbType;
            }
            set
            {
                m_UbbType = value;
            }

        }

        public string firstStr
        {
            get
            {
                return m_firstStr;
            }
            set
            {
                m_firstStr = value;
            }

        }

        public string UbbContent
        {
            get
            {
                return m_UbbContent;
            }
            set
            {
                m_UbbContent = value;
            }

        }

        public string OMore
        {
            get
            {
                return m_OMore;
            }
            set
            {
                m_OMore = value;
            }

        }

        /// <summary>
        /// OMore2 is an int despite sharing a stem with the string OMore, and it defaults to 0.
        /// </summary>
        public int OMore2
        {
            get
            {
                return m_OMore2;
            }
            set
            {
                m_OMore2 = value;
            }

        }
        #endregion
    }
}

namespace EvreTix.Model
{
    /// <summary>
    /// M_Microb 的摘要说明
    /// </summary>
    [Serializable]
    public class M_Microb
    {
        #region 私有变量
        /// <summary>
        /// Int fields default to 0. Most string fields start as string.Empty, except m_Secrets,
        /// which has no initializer.
        /// </summary>
        private int m_id;
        private string m_Mbtitle = string.Empty;
        private string m_MbContent = string.Empty;
        private string m_MbAdd = string.Empty;
        private string m_Keywords = string.Empty;
        private string m_Record = string.Empty;
        private string m_Description = string.Empty;
        private int m_Start;
        private int m_Attention;
        private int m_Comment;
        private int m_Reprinted;
        private int m_Fans;
        private string m_MicroBoUrl = string.Empty;
        private string m_BlogURL = string.Empty;
        private int m_Certification;
        private int m_Elect;
        /// <summary>
        /// DateTime is a value type, so AddTime is never null; if it is never set, it reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_AddTime;
        private string m_CRemark = string.Empty;
        private string m_ThemeId = string.Empty;
        private string m_Remark = string.Empty;
        private int m_UserId;
        /// <summary>
        /// m_Secrets has no initializer, so the Secrets property returns null after the empty
        /// constructor until something assigns it.
        /// </summary>
        private string m_Secrets;
        private string m_School = string.Empty;
        private string m_Class = string.Empty;
        private string m_BeginTime = string.Empty;
        private string m_EndTime = string.Empty;
        private string m_Danwei = string.Empty;
        private string m_Bumen = string.Empty;
        private string m_WorkBegin = string.Empty;
        private string m_WorkEnd = string.Empty;
        private string m_Doman = string.Empty;
        private int m_CommentPrivacy;
        private int m_PrivateLetter;
        private string m_BiaoQian = string.Empty;
        /// <summary>
        /// BiaoQian is declared inside the private-field region but is public. It is not a
        /// constructor parameter and is absent from MicrobList, so it stays string.Empty unless set
        /// through this property.
        /// </summary>
        public string BiaoQian
        {
            get { return m_BiaoQian; }
            set { m_BiaoQian = value; }
        }
        #endregion
        /// <summary>
        /// Leaves every field at its initializer or default: strings mostly empty, Secrets null,
        /// ints 0 and AddTime at DateTime.MinValue.
        /// </summary>
        public M_Microb()
        {
        }
        /// <summary>
        /// Assigns 33 arguments in order and covers every field except m_BiaoQian. Many
        /// neighbouring parameters share a type, for example Attention, Comment, Reprinted and Fans
        /// are all int, so misordered arguments compile and silently land in other fields.
        /// </summary>
        public M_Microb(int id, string Mbtitle, string MbContent, string MbAdd, string Keywords, string Record, string Description, int Start, int Attention, int Comment, int Reprinted, int Fans, string MicroBoUrl, string BlogURL, int Certification, int Elect, DateTime AddTime, string CRemark, string ThemeId, string Remark, int UserId, string Secrets, string School, string Class, string BeginTime, string EndTime, string Danwei, string Bumen, string WorkBegin, string WorkEnd, string Doman, int CommentPrivacy, int PrivateLetter)
        {
            #region 赋值
            this.m_id = id;
            this.m_Mbtitle = Mbtitle;
            this.m_MbContent = MbContent;
            this.m_MbAdd = MbAdd;
            this.m_Keywords = Keywords;
            this.m_Record = Record;
            this.m_Description = Description;
            this.m_Start = Start;
            this.m_Attention = Attention;
            this.m_Comment = Comment;
            this.m_Reprinted = Reprinted;
            this.m_Fans = Fans;
            this.m_MicroBoUrl = MicroBoUrl;
            this.m_BlogURL = BlogURL;
            this.m_Certification = Certification;
            this.m_Elect = Elect;
            this.m_AddTime = AddTime;
            this.m_CRemark = CRemark;
            this.m_ThemeId = ThemeId;
            this.m_Remark = Remark;
            this.m_UserId = UserId;
            this.m_Secrets = Secrets;
            this.m_School = School;
            this.m_Class = Class;
            this.m_BeginTime = BeginTime;
            this.m_EndTime = EndTime;
            this.m_Danwei = Danwei;
            this.m_Bumen = Bumen;
            this.m_WorkBegin = WorkBegin;
            this.m_WorkEnd = WorkEnd;
            this.m_Doman = Doman;
            this.m_CommentPrivacy = CommentPrivacy;
            this.m_PrivateLetter = PrivateLetter;
            #endregion
        }
        /// <summary>
        /// Returns a new 24-element array on each call. It follows the constructor order through
        /// UserId at index 20, then jumps to Doman, CommentPrivacy and PrivateLetter at indexes 21
        /// to 23. Secrets, School, Class, BeginTime, EndTime, Danwei, Bumen, WorkBegin, WorkEnd and
        /// BiaoQian do not appear, so index 21 here is Doman, whereas the constructor parameter at
        /// the same position is Secrets.
        /// </summary>
        public string[] MicrobList()
        {
            string[] Myliist = { "id", "Mbtitle", "MbContent", "MbAdd", "Keywords", "Record", "Description", "Start", "Attention", "Comment", "Reprinted", "Fans", "MicroBoUrl", "BlogURL", "Certification", "Elect", "AddTime", "CRemark", "ThemeId", "Remark", "UserId", "Doman", "CommentPrivacy", "PrivateLetter" };
            return Myliist;
        }

        #region 公共属性
        /// <summary>
        /// The lower-case property name id matches the first entry of MicrobList exactly, and the
        /// same holds for every name in that list.
        /// </summary>
        public int id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }

        }

        public string Mbtitle
        {
            get
            {
                return m_Mbtitle;
            }
            set
            {
                m_Mbtitle = value;
            }

        }

        public string MbContent
        {
            get
            {
                return m_MbContent;
            }
            set
            {
                m_MbContent = value;
            }

        }

        public string MbAdd
        {
            get
            {
                return m_MbAdd;
            }
            set
            {
                m_MbAdd = value;
            }

        }

        public string Keywords
        {
            get
            {
                return m_Keywords;
            }
            set
            {
                m_Keywords = value;
            }

        }

        public string Record
        {
            get
            {
                return m_Record;
            }
            set
            {
                m_Record = value;
            }

        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }

        }

        public int Start
        {
            get
            {
                return m_Start;
            }
            set
            {
                m_Start = value;
            }

        }

        public int Attention
        {
            get
            {
                return m_Attention;
            }
            set
            {
                m_Attention = value;
            }

        }

        public int Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }

        }

        public int Reprinted
        {
            get
            {
                return m_Reprinted;
            }
            set
            {
                m_Reprinted = value;
            }

        }

        public int Fans
        {
            get
            {
                return m_Fans;
            }
            set
            {
                m_Fans = value;
            }

        }

        public string MicroBoUrl
        {
            get
            {
                return m_MicroBoUrl;
            }
            set
            {
                m_MicroBoUrl = value;
            }

        }

        public string BlogURL
        {
            get
            {
                return m_BlogURL;
            }
            set
            {
                m_BlogURL = value;
            }

        }

        public int Certification
        {
            get
            {
                return m_Certification;
            }
            set
            {
                m_Certification = value;
            }

        }

        public int Elect
        {
            get
            {
                return m_Elect;
            }
            set
            {
                m_Elect = value;
            }

        }

        /// <summary>
        /// Stored and returned unchanged; no time zone or kind conversion happens here.
        /// </summary>
        public DateTime AddTime
        {
            get
            {
                return m_AddTime;
            }
            set
            {
                m_AddTime = value;
            }

        }

        public string CRemark
        {
            get
            {
                return m_CRemark;
            }
            set
            {
                m_CRemark = value;
            }

        }

        public string ThemeId
        {
            get
            {
                return m_ThemeId;
            }
            set
            {
                m_ThemeId = value;
            }

        }

        public string Remark
        {
            get
            {
                return m_Remark;
            }
            set
            {
                m_Remark = value;
            }

        }

        public int UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }

        }

        /// <summary>
        /// May return null, because its backing field is the only string field in this class
        /// without an initializer.
        /// </summary>
        public string Secrets
        {
            get
            {
                return m_Secrets;
            }
            set
            {
                m_Secrets = value;
            }

        }

        public string School
        {
            get
            {
                return m_School;
            }
            set
            {
                m_School = value;
            }

        }

        /// <summary>
        /// A property may be named Class because C# keywords are lower case, so Class does not
        /// clash with the keyword class.
        /// </summary>
        public string Class
        {
            get
            {
                return m_Class;
            }
            set
            {
                m_Class = value;
            }

        }

        /// <summary>
        /// BeginTime, EndTime, WorkBegin and WorkEnd are plain strings rather than DateTime, so no
        /// format is checked or parsed here.
        /// </summary>
        public string BeginTime
        {
            get
            {
                return m_BeginTime;
            }
            set
            {
                m_BeginTime = value;
            }

        }

        public string EndTime
        {
            get
            {
                return m_EndTime;
            }
            set
            {
                m_EndTime = value;
            }

        }

        public string Danwei
        {
            get
            {
                return m_Danwei;
            }
            set
            {
                m_Danwei = value;
            }

        }

        public string Bumen
        {
            get
            {
                return m_Bumen;
            }
            set
            {
                m_Bumen = value;
            }

        }

        public string WorkBegin
        {
            get
            {
                return m_WorkBegin;
            }
            set
            {
                m_WorkBegin = value;
            }

        }

        public string WorkEnd
        {
            get
            {
                return m_WorkEnd;
            }
            set
            {
                m_WorkEnd = value;
            }

        }

        public string Doman
        {
            get
            {
                return m_Doman;
            }
            set
            {
                m_Doman = value;
            }

        }
        /// <summary>
        /// PrivateLetter and CommentPrivacy are declared here in the reverse of their constructor
        /// and MicrobList order; declaration order does not affect either one.
        /// </summary>
        public int PrivateLetter
        {
            get
            {
                return m_PrivateLetter;
            }
            set
            {
                m_PrivateLetter = value;
            }

        }

        public int CommentPrivacy
        {
            get
            {
                return m_CommentPrivacy;
            }
            set
            {
                m_CommentPrivacy = value;
            }

        }
        #endregion
    }

}

namespace EvreTix.Model
{
    /// <summary>
    /// M_School_Daren 的摘要说明
    /// </summary>
    [Serializable]
    public class M_School_Daren
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        private int id;
        /// <summary>
        /// 用户ID
        /// </summary>
        private int userId;
        /// <summary>
        /// tipID
        /// </summary>
        private int pid;

        /// <summary>
        /// 内容
        /// </summary>
        private string content;
        /// <summary>
        /// 添加时间
        /// </summary>
        private DateTime addtime;

        /// <summary>
        /// 唯一ID
        /// </summary>
        public int Id
        {
            // The fields behind these properties have no initializers: the three ints start at 0,
            // content at null and addtime at DateTime.MinValue.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// tipID
        /// </summary>
        public int Pid
        {
            get { return pid; }
            set { pid = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            // Returns null for an instance made with the empty constructor, since content has no
            // initializer.
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime Addtime
        {
            // Reads DateTime.MinValue until assigned, because DateTime fields cannot be null.
            get { return addtime; }
            set { addtime = value; }
        }

        /// <summary>
        /// Leaves every field at its default. Unlike M_WapOrder or M_Microb, this class has no
        /// method returning its property names.
        /// </summary>
        public M_School_Daren()
        {

        }

        /// <summary>
        /// The parameters id, pid, content and addtime share their field names, which is why each
        /// assignment uses this. to reach the field; userid is spelled differently from the field
        /// userId but maps onto it. A null content argument is stored as null.
        /// </summary>
        public M_School_Daren(int id, int userid, int pid, string content, DateTime addtime)
        {
            this.id = id;
            this.userId = userid;
            this.pid = pid;
            this.content = content;
            this.addtime = addtime;
        }

    }

}

namespace EvreTix.Model
{
    /// <summary>
    /// M_MbClass 的摘要说明
    /// </summary>
    [Serializable]
    public class M_MbClass
    {
        #region 私有变量
        /// <summary>
        /// Only the string field starts as string.Empty; id and Classid start at 0.
        /// </summary>
        private int m_id;
        private string m_ClassName = string.Empty;
        private int m_Classid;
        #endregion
        public M_MbClass()
        {
        }
        /// <summary>
        /// id and Classid are both int, so swapping those two arguments compiles and stores each
        /// value in the other field.
        /// </summary>
        public M_MbClass(int id, string ClassName, int Classid)
        {
            #region 赋值
            this.m_id = id;
            this.m_ClassName = ClassName;
            this.m_Classid = Classid;
            #endregion
        }
        /// <summary>
        /// Returns a new three-element array on every call, naming id, ClassName and Classid in
        /// constructor order, so index 0 pairs with the first constructor argument.
        /// </summary>
        public string[] MbClassList()
        {
            string[] Myliist = { "id", "ClassName", "Classid" };
            return Myliist;
        }

        #region 公共属性
        public int id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }

        }

        public string ClassName
        {
            get
            {
                return m_ClassName;
            }
            set
            {
                m_ClassName = value;
            }

        }

        /// <summary>
        /// Classid is a separate field from id, and nothing in this class ties the two values
        /// together.
        /// </summary>
        public int Classid
        {
            get
            {
                return m_Classid;
            }
            set
            {
                m_Classid = value;
            }
        }
        #endregion
    }

}

namespace EvreTix.Model
{
    /// <summary>
    /// M_WapForum_Post 的摘要说明
    /// </summary>
    [Serializable]
    public class M_WapForum_Post
    {
        /// <summary>
        /// 帖子ID
        /// </summary>
        private int id;
        /// <summary>
        /// 发帖用户ID
        /// </summary>
        private int userId;
        /// <summary>
        /// 帖子标题
        /// </summary>
        private string title;
        /// <summary>
        /// 帖子内容
        /// </summary>
        private string content;
        /// <summary>
        /// 所属分类
        /// </summary>
        private int classId;
        /// <summary>
        /// 是否精华帖
        /// </summary>
        private bool isBast;
        /// <summary>
        /// 发帖日期
        /// </summary>
        private DateTime postTime;

        /// <summary>
        /// 帖子ID
        /// </summary>
        public int Id
        {
            // None of this class's fields has an initializer: ints start at 0, isBast at false,
            // the strings at null and postTime at DateTime.MinValue.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 发帖用户ID
        /// </summary>
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// 帖子标题
        /// </summary>
        public string Title
        {
            // Returns null after the empty constructor until a title is assigned.
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 帖子内容
        /// </summary>
        public string Content
        {
            // Stored as given with no length limit or trimming; null is possible.
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// 所属分类
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        /// <summary>
        /// 是否精华帖
        /// </summary>
        public bool IsBast
        {
            // A bool field, so the post is not marked unless true is assigned, either here or
            // through the constructor.
            get { return isBast; }
            set { isBast = value; }
        }

        /// <summary>
        /// 发帖日期
        /// </summary>
        public DateTime PostTime
        {
            // Reads DateTime.MinValue when never assigned.
            get { return postTime; }
            set { postTime = value; }
        }

        /// <summary>
        /// Leaves every field at its default. This class has no method returning its property
        /// names.
        /// </summary>
        public M_WapForum_Post()
        {

        }

        /// <summary>
        /// The parameters id, title, content, classId and postTime share their field names, so each
        /// assignment needs this. to reach the field instead of assigning the parameter to itself;
        /// userid and isbast differ in case from userId and isBast but map onto them.
        /// </summary>
        public M_WapForum_Post(int id, int userid, string title, string content, int classId, bool isbast, DateTime postTime)
        {
            this.id = id;
            this.userId = userid;
            this.title = title;
            this.content = content;
            this.classId = classId;
            this.isBast = isbast;
            this.postTime = postTime;
        }

    }
}

namespace EvreTix.Model
{
    /// <summary>
    /// M_SendList 的摘要说明
    /// </summary>
    [Serializable]
    public class M_SendList
    {
        #region 私有变量
        private int m_L_ID;
        private int m_L_Class;
        /// <summary>
        /// m_Arites has no initializer and is not a constructor parameter, so it is null unless
        /// assigned through the Arites property.
        /// </summary>
        private string m_Arites;
        private int m_LC_ID;
        private int m_Success;
        private int m_SendType;
        /// <summary>
        /// m_SendTime defaults to DateTime.MinValue, and the int fields to 0.
        /// </summary>
        private DateTime m_SendTime;
        private int m_SendNum;
        private int m_SendOrder;
        private int m_PID;
        private int m_SID;
        #endregion
        /// <summary>
        /// Leaves Arites null, SendTime at DateTime.MinValue and every int at 0.
        /// </summary>
        public M_SendList()
        {
        }
        /// <summary>
        /// Takes ten values and covers every field except m_Arites, which stays null after this
        /// constructor runs. Nine of the parameters are int, so their order must be kept exactly or
        /// values land in other fields.
        /// </summary>
        public M_SendList(int L_ID, int L_Class, int LC_ID, int Success, int SendType, DateTime SendTime, int SendNum, int SendOrder, int PID, int SID)
        {
            #region 赋值
            this.m_L_ID = L_ID;
            this.m_L_Class = L_Class;
            this.m_LC_ID = LC_ID;
            this.m_Success = Success;
            this.m_SendType = SendType;
            this.m_SendTime = SendTime;
            this.m_SendNum = SendNum;
            this.m_SendOrder = SendOrder;
            this.m_PID = PID;
            this.m_SID = SID;
            #endregion
        }
        /// <summary>
        /// Returns a new ten-element array in the constructor's parameter order, for example
        /// SendTime at index 5 and SID at index 9. Arites does not appear in the array.
        /// </summary>
        public string[] SendListList()
        {
            string[] Myliist = { "L_ID", "L_Class", "LC_ID", "Success", "SendType", "SendTime", "SendNum", "SendOrder", "PID", "SID" };
            return Myliist;
        }

        #region 公共属性
        /// <summary>
        /// Declared first among the properties, but it has no counterpart in the constructor or in
        /// SendListList.
        /// </summary>
        public string Arites
        {
            get
            {
                return m_Arites;
            }
            set
            {
                m_Arites = value;
            }

        }
        public int L_ID
        {
            get
            {
                return m_L_ID;
            }
            set
            {
                m_L_ID = value;
            }

        }

        public int L_Class
        {
            get
            {
                return m_L_Class;
            }
            set
            {
                m_L_Class = value;
            }

        }

        public int LC_ID
        {
            get
            {
                return m_LC_ID;
            }
            set
            {
                m_LC_ID = value;
            }

        }

        public int Success
        {
            get
            {
                return m_Success;
            }
            set
            {
                m_Success = value;
            }

        }

        public int SendType
        {
            get
            {
                return m_SendType;
            }
            set
            {
                m_SendType = value;
            }

        }

        public DateTime SendTime
        {
            get
            {
                return m_SendTime;
            }
            set
            {
                m_SendTime = value;
            }

        }

        public int SendNum
        {
            get
            {
                return m_SendNum;
            }
            set
            {
                m_SendNum = value;
            }

        }

        public int SendOrder
        {
            get
            {
                return m_SendOrder;
            }
            set
            {
                m_SendOrder = value;
            }

        }

        /// <summary>
        /// PID and SID are independent ints, and no relation between them is enforced here.
        /// </summary>
        public int PID
        {
            get
            {
                return m_PID;
            }
            set
            {
                m_PID = value;
            }
        }
        public int SID
        {
            get
            {
                return m_SID;
            }
            set
            {
                m_SID = value;
            }
        }
        #endregion
    }


}

namespace EvreTix.Model
{
    /// <summary>
    /// M_Duser 的摘要说明
    /// </summary>
    [Serializable]
    public class M_Duser
    {
        #region 私有变量
        /// <summary>
        /// Eight string fields, Dbooth through DEmail, start as string.Empty. m_DNewInfo and
        /// m_Dlogo have no initializer and are null after the empty constructor. The three DateTime
        /// fields default to DateTime.MinValue and the ints to 0.
        /// </summary>
        private int m_Duserid;
        private int m_DuShow;
        private string m_Dbooth = string.Empty;
        private string m_Dmetier = string.Empty;
        private string m_Dcorp = string.Empty;
        private string m_Daddress = string.Empty;
        private string m_Dphone = string.Empty;
        private string m_Dmobile = string.Empty;
        private string m_Dfax = string.Empty;
        private string m_DEmail = string.Empty;
        private int m_Dmessage;
        private DateTime m_Dexpiry;
        private int m_Dactiva;
        private int m_Dscene;
        private int m_Dislogin;
        private DateTime m_DtopicTime;
        private int m_Dutype;
        private int m_Dupicnum;
        private DateTime m_DendLogtime;
        private int m_Duid;
        private string m_DNewInfo;
        private string m_Dlogo;
        #endregion
        /// <summary>
        /// Leaves DNewInfo and Dlogo null; every other string field reads as empty.
        /// </summary>
        public M_Duser()
        {
        }
        /// <summary>
        /// Assigns 22 arguments in declaration order. Many parameters share a type (Dphone, Dmobile
        /// and Dfax are all strings; Dexpiry, DtopicTime and DendLogtime are all DateTime), so
        /// misordered arguments compile and land in other fields.
        /// </summary>
        public M_Duser(int Duserid, int DuShow, string Dbooth, string Dmetier, string Dcorp, string Daddress, string Dphone, string Dmobile, string Dfax, string DEmail, int Dmessage, DateTime Dexpiry, int Dactiva, int Dscene, int Dislogin, DateTime DtopicTime, int Dutype, int Dupicnum, DateTime DendLogtime, int Duid, string DNewInfo, string Dlogo)
        {
            #region 赋值
            this.m_Duserid = Duserid;
            this.m_DuShow = DuShow;
            this.m_Dbooth = Dbooth;
            this.m_Dmetier = Dmetier;
            this.m_Dcorp = Dcorp;
            this.m_Daddress = Daddress;
            this.m_Dphone = Dphone;
            this.m_Dmobile = Dmobile;
            this.m_Dfax = Dfax;
            this.m_DEmail = DEmail;
            this.m_Dmessage = Dmessage;
            this.m_Dexpiry = Dexpiry;
            this.m_Dactiva = Dactiva;
            this.m_Dscene = Dscene;
            this.m_Dislogin = Dislogin;
            this.m_DtopicTime = DtopicTime;
            this.m_Dutype = Dutype;
            this.m_Dupicnum = Dupicnum;
            this.m_DendLogtime = DendLogtime;
            this.m_Duid = Duid;
            this.m_DNewInfo = DNewInfo;
            this.m_Dlogo = Dlogo;
            #endregion
        }
        /// <summary>
        /// Returns a new 22-element array matching the constructor order one to one, for example
        /// index 11 is Dexpiry and index 21 is Dlogo, and each entry matches its property name
        /// exactly.
        /// </summary>
        public string[] DuserList()
        {
            string[] Myliist = { "Duserid", "DuShow", "Dbooth", "Dmetier", "Dcorp", "Daddress", "Dphone", "Dmobile", "Dfax", "DEmail", "Dmessage", "Dexpiry", "Dactiva", "Dscene", "Dislogin", "DtopicTime", "Dutype", "Dupicnum", "DendLogtime", "Duid", "DNewInfo", "Dlogo" };
            return Myliist;
        }

        #region 公共属性
        /// <summary>
        /// DNewInfo and Dlogo are declared first among the properties though they come last in the
        /// constructor and in DuserList. Either can return null.
        /// </summary>
        public string DNewInfo
        {
            get
            {
                return m_DNewInfo;
            }
            set
            {
                m_DNewInfo = value;
            }

        }
        public string Dlogo
        {
            get
            {
                return m_Dlogo;
            }
            set
            {
                m_Dlogo = value;
            }

        }

        public int Duserid
        {
            get
            {
                return m_Duserid;
            }
            set
            {
                m_Duserid = value;
            }

        }

        public int DuShow
        {
            get
            {
                return m_DuShow;
            }
            set
            {
                m_DuShow = value;
            }

        }

        public string Dbooth
        {
            get
            {
                return m_Dbooth;
            }
            set
            {
                m_Dbooth = value;
            }

        }

        public string Dmetier
        {
            get
            {
                return m_Dmetier;
            }
            set
            {
                m_Dmetier = value;
            }

        }

        public string Dcorp
        {
            get
            {
                return m_Dcorp;
            }
            set
            {
                m_Dcorp = value;
            }

        }

        public string Daddress
        {
            get
            {
                return m_Daddress;
            }
            set
            {
                m_Daddress = value;
            }

        }

        public string Dphone
        {
            get
            {
                return m_Dphone;
            }
            set
            {
                m_Dphone = value;
            }

        }

        public string Dmobile
        {
            get
            {
                return m_Dmobile;
            }
            set
            {
                m_Dmobile = value;
            }

        }

        public string Dfax
        {
            get
            {
                return m_Dfax;
            }
            set
            {
                m_Dfax = value;
            }

        }

        public string DEmail
        {
            get
            {
                return m_DEmail;
            }
            set
            {
                m_DEmail = value;
            }

        }

        public int Dmessage
        {
            get
            {
                return m_Dmessage;
            }
            set
            {
                m_Dmessage = value;
            }

        }

        /// <summary>
        /// Stored and returned unchanged. Nothing here compares it with the current time or with
        /// the other DateTime fields.
        /// </summary>
        public DateTime Dexpiry
        {
            get
            {
                return m_Dexpiry;
            }
            set
            {
                m_Dexpiry = value;
            }

        }

        public int Dactiva
        {
            get
            {
                return m_Dactiva;
            }
            set
            {
                m_Dactiva = value;
            }

        }

        public int Dscene
        {
            get
            {
                return m_Dscene;
            }
            set
            {
                m_Dscene = value;
            }

        }

        /// <summary>
        /// Dislogin is an int, not a bool, so any value, not only 0 or 1, is stored as given.
        /// </summary>
        public int Dislogin
        {
            get
            {
                return m_Dislogin;
            }
            set
            {
                m_Dislogin = value;
            }

        }

        public DateTime DtopicTime
        {
            get
            {
                return m_DtopicTime;
            }
            set
            {
                m_DtopicTime = value;
            }

        }

        public int Dutype
        {
            get
            {
                return m_Dutype;
            }
            set
            {
                m_Dutype = value;
            }

        }

        public int Dupicnum
        {
            get
            {
                return m_Dupicnum;
            }
            set
            {
                m_Dupicnum = value;
            }

        }

        public DateTime DendLogtime
        {
            get
            {
                return m_DendLogtime;
            }
            set
            {
                m_DendLogtime = value;
            }

        }

        /// <summary>
        /// Duid and Duserid are separate int fields, and nothing here ties one to the other.
        /// </summary>
        public int Duid
        {
            get
            {
                return m_Duid;
            }
            set
            {
                m_Duid = value;
            }
        }
        #endregion
    }
}

namespace EvreTix.Model
{
    /// <summary>
    /// M_MbTheme 的摘要说明
    /// </summary>
    [Serializable]
    public class M_MbTheme
    {
        #region 私有变量
        /// <summary>
        /// Only m_ThemeCon is initialized, to string.Empty. m_Title and m_imgUrl start as null,
        /// m_CreateTime at DateTime.MinValue and the ints at 0.
        /// </summary>
        private int m_Id;
        private string m_ThemeCon = string.Empty;
        private int m_ClassId;
        private int m_Attention;
        private int m_Recommon;
        private int m_Hot;
        private DateTime m_CreateTime;
        private int m_TopicNum;
        private int m_Creater;
        private int m_isUse;
        private string m_Title;
        private string m_imgUrl;
        #endregion
        public M_MbTheme()
        {
        }
        /// <summary>
        /// Copies twelve arguments in order. The isUse parameter and field keep a lower-case name
        /// while the public property is IsUse.
        /// </summary>
        public M_MbTheme(int Id, string ThemeCon, int ClassId, int Attention, int Recommon, int Hot, DateTime CreateTime, int TopicNum, int Creater, int isUse, string Title, string imgUrl)
        {
            #region 赋值
            this.m_Id = Id;
            this.m_ThemeCon = ThemeCon;
            this.m_ClassId = ClassId;
            this.m_Attention = Attention;
            this.m_Recommon = Recommon;
            this.m_Hot = Hot;
            this.m_CreateTime = CreateTime;
            this.m_TopicNum = TopicNum;
            this.m_Creater = Creater;
            this.m_isUse = isUse;
            this.m_Title = Title;
            this.m_imgUrl = imgUrl;
            #endregion
        }
        /// <summary>
        /// Returns a new twelve-element array in constructor order. The entry "isUse" differs in
        /// case from the property IsUse, while "imgUrl" matches its property exactly, so a
        /// case-sensitive match of these names against property names finds eleven of the twelve.
        /// </summary>
        public string[] MbThemeList()
        {
            string[] Myliist = { "Id", "ThemeCon", "ClassId", "Attention", "Recommon", "Hot", "CreateTime", "TopicNum", "Creater", "isUse", "Title", "imgUrl" };
            return Myliist;
        }

        #region 公共属性
        /// <summary>
        /// Each property below returns its backing field; the string properties Title and imgUrl
        /// can return null.
        /// </summary>
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }

        }

        public string ThemeCon
        {
            get
            {
                return m_ThemeCon;
            }
            set
            {
                m_ThemeCon = value;
            }

        }

        public int ClassId
        {
            get
            {
                return m_ClassId;
            }
            set
            {
                m_ClassId = value;
            }

        }

        public int Attention
        {
            get
            {
                return m_Attention;
            }
            set
            {
                m_Attention = value;
            }

        }

        public int Recommon
        {
            get
            {
                return m_Recommon;
            }
            set
            {
                m_Recommon = value;
            }

        }

        public int Hot
        {
            get
            {
                return m_Hot;
            }
            set
            {
                m_Hot = value;
            }

        }

        public DateTime CreateTime
        {
            get
            {
                return m_CreateTime;
            }
            set
            {
                m_CreateTime = value;
            }

        }

        /// <summary>
        /// TopicNum is stored as given; nothing here keeps it in step with any actual count.
        /// </summary>
        public int TopicNum
        {
            get
            {
                return m_TopicNum;
            }
            set
            {
                m_TopicNum = value;
            }

        }

        public int Creater
        {
            get
            {
                return m_Creater;
            }
            set
            {
                m_Creater = value;
            }

        }

        /// <summary>
        /// The public name IsUse wraps the field m_isUse. The value is an int, not a bool, so any
        /// int is stored as given.
        /// </summary>
        public int IsUse
        {
            get
            {
                return m_isUse;
            }
            set
            {
                m_isUse = value;
            }

        }

        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }

        }

        /// <summary>
        /// Can return null after the empty constructor, since m_imgUrl has no initializer.
        /// </summary>
        public string imgUrl
        {
            get
            {
                return m_imgUrl;
            }
            set
            {
                m_imgUrl = value;
            }
        }
        #endregion
    }
}

namespace EvreTix.Model
{
    /// <summary>
    /// M_MbComment 的摘要说明
    /// </summary>
    [Serializable]
    public class M_MbComment
    {
        #region 私有变量
        /// <summary>
        /// m_Content starts as string.Empty, m_ComTime defaults to DateTime.MinValue and the int
        /// fields to 0; m_isRead is an int rather than a bool.
        /// </summary>
        private int m_ID;
        private int m_UserId;
        private string m_Content = string.Empty;
        private DateTime m_ComTime;
        private int m_TipId;
        private int m_Type;
        private int m_ToUSerid;
        private int m_isRead;
        private int m_ParentID;
        #endregion
        /// <summary>
        /// Leaves Content empty rather than null and every id at 0.
        /// </summary>
        public M_MbComment()
        {
        }
        /// <summary>
        /// Takes nine arguments in field declaration order. UserId, TipId, Type, ToUSerid, isRead
        /// and ParentID are all int, so swapping any two still compiles and stores each value in
        /// the other field.
        /// </summary>
        public M_MbComment(int ID, int UserId, string Content, DateTime ComTime, int TipId, int Type, int ToUSerid, int isRead, int ParentID)
        {
            #region 赋值
            this.m_ID = ID;
            this.m_UserId = UserId;
            this.m_Content = Content;
            this.m_ComTime = ComTime;
            this.m_TipId = TipId;
            this.m_Type = Type;
            this.m_ToUSerid = ToUSerid;
            this.m_isRead = isRead;
            this.m_ParentID = ParentID;
            #endregion
        }
        /// <summary>
        /// Returns a new nine-element array in constructor order, for example index 6 is ToUSerid
        /// and index 8 is ParentID. Every name matches its property name exactly, including the
        /// lower-case isRead and the mixed-case ToUSerid.
        /// </summary>
        public string[] MbCommentList()
        {
            string[] Myliist = { "ID", "UserId", "Content", "ComTime", "TipId", "Type", "ToUSerid", "isRead", "ParentID" };
            return Myliist;
        }

        #region 公共属性
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }

        }

        /// <summary>
        /// These properties are declared in a different order from the fields and from
        /// MbCommentList, so pairing names with values by position should follow that array rather
        /// than this declaration order.
        /// </summary>
        public int ParentID
        {
            get
            {
                return m_ParentID;
            }
            set
            {
                m_ParentID = value;
            }

        }

        public int ToUSerid
        {
            get
            {
                return m_ToUSerid;
            }
            set
            {
                m_ToUSerid = value;
            }

        }

        /// <summary>
        /// Keeps the lower-case name isRead, matching MbCommentList. The int value is stored as
        /// given with no restriction to 0 or 1.
        /// </summary>
        public int isRead
        {
            get
            {
                return m_isRead;
            }
            set
            {
                m_isRead = value;
            }

        }

        public int Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }

        }

        public int UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }

        }

        public string Content
        {
            get
            {
                return m_Content;
            }
            set
            {
                m_Content = value;
            }

        }

        public DateTime ComTime
        {
            get
            {
                return m_ComTime;
            }
            set
            {
                m_ComTime = value;
            }

        }

        /// <summary>
        /// Like every property in this class, TipId stores any int without a range check.
        /// </summary>
        public int TipId
        {
            get
            {
                return m_TipId;
            }
            set
            {
                m_TipId = value;
            }
        }

        #endregion
    }
}
