/*
 * Holds one M_Compete record as thirty-six public read-write properties over private m_ fields. No
 * property validates, derives or updates another, so any rule that links two of them must be kept
 * by the code that sets them. The price-named amounts and several timing amounts are doubles,
 * TimeTop is a float, counts and codes are ints, and UserType, GuessXML and CompeteXmlName are
 * strings that start as String.Empty. On a new instance every number is zero.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Serializable applies to the private fields, so changing a field's type, such as TimeTop from
    /// float to double, can break loading of data stored with the current layout.
    /// </summary>
    [Serializable]
    public class M_Compete
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_AucType;
        public int AucType
        {
            set { m_AucType = value; }
            get { return m_AucType; }
        }
        /// <summary>
        /// PaulPrice, AddPrice, AddMShPrice, PostPrice, InitPrice, GuMaxPrice and Pruse are all
        /// doubles, and sums of them accumulate binary rounding error; for example 0.1 + 0.2 gives
        /// 0.30000000000000004, so equality checks on these values are unreliable.
        /// </summary>
        private double m_PaulPrice;
        public double PaulPrice
        {
            set { m_PaulPrice = value; }
            get { return m_PaulPrice; }
        }
        private int m_AucExecType;
        public int AucExecType
        {
            set { m_AucExecType = value; }
            get { return m_AucExecType; }
        }
        private int m_DepVal;
        public int DepVal
        {
            set { m_DepVal = value; }
            get { return m_DepVal; }
        }
        private double m_AddPrice;
        public double AddPrice
        {
            set { m_AddPrice = value; }
            get { return m_AddPrice; }
        }
        private int m_ShopId;
        public int ShopId
        {
            set { m_ShopId = value; }
            get { return m_ShopId; }
        }
        private int m_ShopNum;
        public int ShopNum
        {
            set { m_ShopNum = value; }
            get { return m_ShopNum; }
        }
        /// <summary>
        /// Timedown, SperTime and NoticeTime are plain doubles rather than TimeSpan or DateTime
        /// values, so their type does not fix a unit, and nothing here converts or bounds them.
        /// </summary>
        private double m_Timedown;
        public double Timedown
        {
            set { m_Timedown = value; }
            get { return m_Timedown; }
        }
        private int m_AutoAction;
        public int AutoAction
        {
            set { m_AutoAction = value; }
            get { return m_AutoAction; }
        }
        private double m_SperTime;
        public double SperTime
        {
            set { m_SperTime = value; }
            get { return m_SperTime; }
        }
        private double m_NoticeTime;
        public double NoticeTime
        {
            set { m_NoticeTime = value; }
            get { return m_NoticeTime; }
        }
        private int m_Times;
        public int Times
        {
            set { m_Times = value; }
            get { return m_Times; }
        }
        private double m_AddMShPrice;
        public double AddMShPrice
        {
            set { m_AddMShPrice = value; }
            get { return m_AddMShPrice; }
        }
        private int m_AddMPointVal;
        public int AddMPointVal
        {
            set { m_AddMPointVal = value; }
            get { return m_AddMPointVal; }
        }
        private double m_PostPrice;
        public double PostPrice
        {
            set { m_PostPrice = value; }
            get { return m_PostPrice; }
        }
        private string m_UserType = String.Empty;
        public string UserType
        {
            set { m_UserType = value; }
            get { return m_UserType; }
        }
        private int m_ShopState;
        public int ShopState
        {
            set { m_ShopState = value; }
            get { return m_ShopState; }
        }
        /// <summary>
        /// AddTime, BegionTime and EndTime default to DateTime.MinValue and keep whatever Kind the
        /// assigned value had; no ordering between the three is checked.
        /// </summary>
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        private DateTime m_BegionTime;
        public DateTime BegionTime
        {
            set { m_BegionTime = value; }
            get { return m_BegionTime; }
        }
        private DateTime m_EndTime;
        public DateTime EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }
        private int m_ComState;
        public int ComState
        {
            set { m_ComState = value; }
            get { return m_ComState; }
        }
        private int m_LastUserID;
        public int LastUserID
        {
            set { m_LastUserID = value; }
            get { return m_LastUserID; }
        }
        private int m_ModeID;
        public int ModeID
        {
            set { m_ModeID = value; }
            get { return m_ModeID; }
        }
        private int m_NodeID;
        public int NodeID
        {
            set { m_NodeID = value; }
            get { return m_NodeID; }
        }
        private double m_InitPrice;
        public double InitPrice
        {
            set { m_InitPrice = value; }
            get { return m_InitPrice; }
        }
        private int m_AddMTimesCount;
        public int AddMTimesCount
        {
            set { m_AddMTimesCount = value; }
            get { return m_AddMTimesCount; }
        }
        private int m_ComPeteCount;
        public int ComPeteCount
        {
            set { m_ComPeteCount = value; }
            get { return m_ComPeteCount; }
        }
        /// <summary>
        /// GuessXML and CompeteXmlName are stored as raw strings; nothing here parses or checks
        /// them, so malformed content is caught only by the code that later reads it.
        /// </summary>
        private string m_GuessXML = String.Empty;
        public string GuessXML
        {
            set { m_GuessXML = value; }
            get { return m_GuessXML; }
        }
        private int m_OrderBy;
        public int OrderBy
        {
            set { m_OrderBy = value; }
            get { return m_OrderBy; }
        }
        /// <summary>
        /// TimeTop is a float with about seven significant decimal digits, less precision than the
        /// double fields around it; assigning a double here needs an explicit cast, which can drop
        /// digits.
        /// </summary>
        private float m_TimeTop;
        public float TimeTop
        {
            set { m_TimeTop = value; }
            get { return m_TimeTop; }
        }
        /// <summary>
        /// isStarSec is an int, not a bool, so any integer is accepted, and callers must agree on
        /// which values they test for.
        /// </summary>
        private int m_isStarSec;
        public int isStarSec
        {
            set { m_isStarSec = value; }
            get { return m_isStarSec; }
        }
        private double m_GuMaxPrice;
        public double GuMaxPrice
        {
            set { m_GuMaxPrice = value; }
            get { return m_GuMaxPrice; }
        }
        private int m_OrderID;
        public int OrderID
        {
            set { m_OrderID = value; }
            get { return m_OrderID; }
        }
        private double m_Pruse;
        public double Pruse
        {
            set { m_Pruse = value; }
            get { return m_Pruse; }
        }
        private string m_CompeteXmlName = String.Empty;
        public string CompeteXmlName
        {
            set { m_CompeteXmlName = value; }
            get { return m_CompeteXmlName; }
        }
    }
}
