/*
 * Models one forum thread row as a serializable object with 34 backing fields, each exposed by a
 * property that stores and returns the value unchanged. Flags such as IsGood or IsLocked are plain
 * ints, counters such as TotalViews are ints, and four timestamps are DateTime values. The
 * 34-argument constructor and BBS_ThreadsList share one order that differs from both the field and
 * the property declaration order. Any code that maps names to values by position must follow that
 * list.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_BBS_Threads
    {
        /// <summary>
        /// m_ThreadID and m_ForumID are 0 until assigned. Nothing here checks that they are
        /// positive, unique or consistent with each other.
        /// </summary>
        private int m_ThreadID;
        private int m_ForumID;
        private int m_ThreadEmoticonID;
        /// <summary>
        /// On an instance from the parameterless constructor, the four DateTime fields hold
        /// DateTime.MinValue. Any comparison with real timestamps therefore treats such an instance
        /// as older than every real time.
        /// </summary>
        private DateTime m_PostTime;
        private DateTime m_LastTime;
        private DateTime m_LastViewedDate;
        /// <summary>
        /// The Is-prefixed fields, plus m_Visible and m_ThreadTop, are ints rather than bools and
        /// accept any integer. Code that tests them must treat values other than 0 and 1
        /// consistently, because nothing here limits them.
        /// </summary>
        private int m_IsGood;
        private int m_ThreadTop;
        private DateTime m_StickyDate;
        private int m_IsLocked;
        private int m_Visible;
        /// <summary>
        /// The counters from m_HiddenCount to m_PostCount are independent, and none is derived from
        /// another here. Setting TotalReplies, for example, leaves PostCount unchanged.
        /// </summary>
        private int m_HiddenCount;
        private int m_DeletedCount;
        private int m_IsVote;
        private int m_TotalViews;
        private int m_TotalReplies;
        /// <summary>
        /// m_RatingSum and m_TotalRatings are kept as raw numbers, and this class computes no
        /// average from them. With ints, 45 / 10 gives 4, and dividing while m_TotalRatings is 0
        /// throws DivideByZeroException.
        /// </summary>
        private int m_RatingSum;
        private int m_TotalRatings;
        private int m_ThreadStatus;
        private int m_PostCount;
        private int m_IsUrlcheck;
        private int m_IsEmoticon;
        private int m_IsTagResolve;
        private int m_ThreadOrder;
        private int m_IsThreadRevert;
        private int m_IsPersonalsign;
        private int m_IsAnonymity;
        private int m_IsRobThread;
        /// <summary>
        /// String fields start as string.Empty, so a default instance returns empty text, never
        /// null, until null is passed through a property or the constructor.
        /// </summary>
        private string m_ThreadStyle = string.Empty;
        private string m_Topic = string.Empty;
        private string m_Category = string.Empty;
        private string m_Description = string.Empty;
        private string m_PostAuthor = string.Empty;
        private string m_LastName = string.Empty;

        public M_BBS_Threads()
        {
        }

        /// <summary>
        /// Copies each of the 34 arguments into its field with no validation. The parameter order
        /// (ThreadID, ForumID, ThreadEmoticonID, ThreadStyle and so on) is the one BBS_ThreadsList
        /// reports. If the two orders drifted apart, positional callers would silently put values
        /// in the wrong fields, and since many neighboring parameters share a type the compiler
        /// would not catch a swap.
        /// </summary>
        public M_BBS_Threads(int ThreadID, int ForumID, int ThreadEmoticonID, string ThreadStyle, string Topic, string Category, string Description, string PostAuthor, string LastName, DateTime PostTime, DateTime LastTime, DateTime LastViewedDate, int IsGood, int ThreadTop, DateTime StickyDate, int IsLocked, int Visible, int HiddenCount, int DeletedCount, int IsVote, int TotalViews, int TotalReplies, int RatingSum, int TotalRatings, int ThreadStatus, int PostCount, int IsUrlcheck, int IsEmoticon, int IsTagResolve, int ThreadOrder, int IsThreadRevert, int IsPersonalsign, int IsAnonymity, int IsRobThread)
        {
            this.m_ThreadID = ThreadID;
            this.m_ForumID = ForumID;
            this.m_ThreadEmoticonID = ThreadEmoticonID;
            this.m_ThreadStyle = ThreadStyle;
            this.m_Topic = Topic;
            this.m_Category = Category;
            this.m_Description = Description;
            this.m_PostAuthor = PostAuthor;
            this.m_LastName = LastName;
            this.m_PostTime = PostTime;
            this.m_LastTime = LastTime;
            this.m_LastViewedDate = LastViewedDate;
            this.m_IsGood = IsGood;
            this.m_ThreadTop = ThreadTop;
            this.m_StickyDate = StickyDate;
            this.m_IsLocked = IsLocked;
            this.m_Visible = Visible;
            this.m_HiddenCount = HiddenCount;
            this.m_DeletedCount = DeletedCount;
            this.m_IsVote = IsVote;
            this.m_TotalViews = TotalViews;
            this.m_TotalReplies = TotalReplies;
            this.m_RatingSum = RatingSum;
            this.m_TotalRatings = TotalRatings;
            this.m_ThreadStatus = ThreadStatus;
            this.m_PostCount = PostCount;
            this.m_IsUrlcheck = IsUrlcheck;
            this.m_IsEmoticon = IsEmoticon;
            this.m_IsTagResolve = IsTagResolve;
            this.m_ThreadOrder = ThreadOrder;
            this.m_IsThreadRevert = IsThreadRevert;
            this.m_IsPersonalsign = IsPersonalsign;
            this.m_IsAnonymity = IsAnonymity;
            this.m_IsRobThread = IsRobThread;
        }

        public string[] BBS_ThreadsList()
        {
            // Returns a new 34-element array on every call. Entry i names constructor parameter i
            // and also a property: index 0 is "ThreadID", 9 is "PostTime" and 33 is "IsRobThread".
            // Adding a field means updating the field, constructor, property and this list
            // together so the orders stay aligned.
            string[] strArray = new string[] { "ThreadID", "ForumID", "ThreadEmoticonID", "ThreadStyle", "Topic", "Category", "Description", "PostAuthor", "LastName", "PostTime", "LastTime", "LastViewedDate", "IsGood", "ThreadTop", "StickyDate", "IsLocked", "Visible", "HiddenCount", "DeletedCount", "IsVote", "TotalViews", "TotalReplies", "RatingSum", "TotalRatings", "ThreadStatus", "PostCount", "IsUrlcheck", "IsEmoticon", "IsTagResolve", "ThreadOrder", "IsThreadRevert", "IsPersonalsign", "IsAnonymity", "IsRobThread" };
            return strArray;
        }

        /// <summary>
        /// ThreadEmoticonID is only a number here, and no lookup of what it refers to happens in
        /// this class.
        /// </summary>
        public int ThreadEmoticonID
        {
            get
            {
                return this.m_ThreadEmoticonID;
            }
            set
            {
                this.m_ThreadEmoticonID = value;
            }
        }

        public string ThreadStyle
        {
            get
            {
                return this.m_ThreadStyle;
            }
            set
            {
                this.m_ThreadStyle = value;
            }
        }

        public string Topic
        {
            get
            {
                return this.m_Topic;
            }
            set
            {
                this.m_Topic = value;
            }
        }

        public string Category
        {
            get
            {
                return this.m_Category;
            }
            set
            {
                this.m_Category = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                this.m_Description = value;
            }
        }

        /// <summary>
        /// PostTime, LastTime and LastViewedDate are stored separately with no ordering enforced,
        /// so LastTime can be set earlier than PostTime.
        /// </summary>
        public DateTime PostTime
        {
            get
            {
                return this.m_PostTime;
            }
            set
            {
                this.m_PostTime = value;
            }
        }

        public DateTime LastTime
        {
            get
            {
                return this.m_LastTime;
            }
            set
            {
                this.m_LastTime = value;
            }
        }

        public DateTime LastViewedDate
        {
            get
            {
                return this.m_LastViewedDate;
            }
            set
            {
                this.m_LastViewedDate = value;
            }
        }

        /// <summary>
        /// StickyDate is independent of ThreadTop, so setting one leaves the other as it was.
        /// </summary>
        public DateTime StickyDate
        {
            get
            {
                return this.m_StickyDate;
            }
            set
            {
                this.m_StickyDate = value;
            }
        }

        public string PostAuthor
        {
            get
            {
                return this.m_PostAuthor;
            }
            set
            {
                this.m_PostAuthor = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.m_LastName;
            }
            set
            {
                this.m_LastName = value;
            }
        }

        public int ForumID
        {
            get
            {
                return this.m_ForumID;
            }
            set
            {
                this.m_ForumID = value;
            }
        }

        public int ThreadID
        {
            get
            {
                return this.m_ThreadID;
            }
            set
            {
                this.m_ThreadID = value;
            }
        }

        public int IsGood
        {
            get
            {
                return this.m_IsGood;
            }
            set
            {
                this.m_IsGood = value;
            }
        }

        public int ThreadTop
        {
            get
            {
                return this.m_ThreadTop;
            }
            set
            {
                this.m_ThreadTop = value;
            }
        }

        public int IsLocked
        {
            get
            {
                return this.m_IsLocked;
            }
            set
            {
                this.m_IsLocked = value;
            }
        }

        public int Visible
        {
            get
            {
                return this.m_Visible;
            }
            set
            {
                this.m_Visible = value;
            }
        }

        public int HiddenCount
        {
            get
            {
                return this.m_HiddenCount;
            }
            set
            {
                this.m_HiddenCount = value;
            }
        }

        public int DeletedCount
        {
            get
            {
                return this.m_DeletedCount;
            }
            set
            {
                this.m_DeletedCount = value;
            }
        }

        public int IsVote
        {
            get
            {
                return this.m_IsVote;
            }
            set
            {
                this.m_IsVote = value;
            }
        }

        /// <summary>
        /// TotalViews is an int. In the default unchecked context, incrementing it past
        /// int.MaxValue wraps to a negative number instead of throwing.
        /// </summary>
        public int TotalViews
        {
            get
            {
                return this.m_TotalViews;
            }
            set
            {
                this.m_TotalViews = value;
            }
        }

        public int TotalReplies
        {
            get
            {
                return this.m_TotalReplies;
            }
            set
            {
                this.m_TotalReplies = value;
            }
        }

        public int RatingSum
        {
            get
            {
                return this.m_RatingSum;
            }
            set
            {
                this.m_RatingSum = value;
            }
        }

        public int TotalRatings
        {
            get
            {
                return this.m_TotalRatings;
            }
            set
            {
                this.m_TotalRatings = value;
            }
        }

        /// <summary>
        /// ThreadStatus is kept as given, and the class defines no set of allowed values for it.
        /// </summary>
        public int ThreadStatus
        {
            get
            {
                return this.m_ThreadStatus;
            }
            set
            {
                this.m_ThreadStatus = value;
            }
        }

        public int PostCount
        {
            get
            {
                return this.m_PostCount;
            }
            set
            {
                this.m_PostCount = value;
            }
        }

        public int IsUrlcheck
        {
            get
            {
                return this.m_IsUrlcheck;
            }
            set
            {
                this.m_IsUrlcheck = value;
            }
        }

        public int IsEmoticon
        {
            get
            {
                return this.m_IsEmoticon;
            }
            set
            {
                this.m_IsEmoticon = value;
            }
        }

        public int IsTagResolve
        {
            get
            {
                return this.m_IsTagResolve;
            }
            set
            {
                this.m_IsTagResolve = value;
            }
        }

        /// <summary>
        /// ThreadOrder is stored as given, and this class does no sorting by it.
        /// </summary>
        public int ThreadOrder
        {
            get
            {
                return this.m_ThreadOrder;
            }
            set
            {
                this.m_ThreadOrder = value;
            }
        }

        public int IsThreadRevert
        {
            get
            {
                return this.m_IsThreadRevert;
            }
            set
            {
                this.m_IsThreadRevert = value;
            }
        }

        public int IsPersonalsign
        {
            get
            {
                return this.m_IsPersonalsign;
            }
            set
            {
                this.m_IsPersonalsign = value;
            }
        }

        public int IsAnonymity
        {
            get
            {
                return this.m_IsAnonymity;
            }
            set
            {
                this.m_IsAnonymity = value;
            }
        }

        public int IsRobThread
        {
            get
            {
                return this.m_IsRobThread;
            }
            set
            {
                this.m_IsRobThread = value;
            }
        }
    }
}
