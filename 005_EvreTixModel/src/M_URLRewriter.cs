/*
 * Stores one URL rewriting rule as a serializable data object: the source URL in LookFor, the
 * target in Sendto, plus the node, key name, creating user and creation time. The seven-argument
 * constructor and URLRewriterList cover the same seven values in the same order, while UrlGo sits
 * outside both and is reachable only through its property. Every property is a plain getter and
 * setter with no checks.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 模型类
    /// </summary>
    [Serializable]
    public class M_URLRewriter
    {
        #region 变量定义
        private int m_Urid;
        private int m_NodeID;
        private string m_Sendto = string.Empty;
        private string m_LookFor = string.Empty;
        /// <summary>
        /// Without a value from the constructor or the setter, Addtime holds DateTime.MinValue.
        /// </summary>
        private DateTime m_Addtime;
        private string m_KeyName = string.Empty;
        /// <summary>
        /// The constructor does not take this value, so it stays 0 on each new instance until UrlGo
        /// is set.
        /// </summary>
        private int m_UrlGo;
        private int m_UserID;
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves the three strings empty, the ints at 0 and Addtime at DateTime.MinValue.
        /// </summary>
        public M_URLRewriter() { }


        /// <summary>
        /// URL转向
        /// </summary>
        public M_URLRewriter(int Urid, int NodeID, string Sendto, string LookFor, DateTime Addtime, string KeyName, int UserID)
        {
            m_Urid = Urid;
            m_NodeID = NodeID;
            m_Sendto = Sendto;
            m_LookFor = LookFor;
            m_Addtime = Addtime;
            m_KeyName = KeyName;
            m_UserID = UserID;
        }
        #endregion

        #region 字段
        /// <summary>
        /// 指定类型的字段数组,请在更改或添加此类型下面的字段后,在此处添加相应字段名
        /// </summary>
        public string[] URLRewriterList()
        {
            // Returns seven names matching the constructor's parameters; callers reading names
            // from this array will not see "UrlGo".
            string[] ListStr = { "Urid", "NodeID", "Sendto", "LookFor", "Addtime", "KeyName", "UserID" };
            return ListStr;
        }
        /// <summary>
        /// Url管理自动ID
        /// </summary>
        public int Urid
        {
            get { return m_Urid; }
            set { m_Urid = value; }
        }
        /// <summary>
        /// 是否以栏目名显示URL
        /// </summary>
        public int UrlGo
        {
            get { return m_UrlGo; }
            set { m_UrlGo = value; }
        }
        /// <summary>
        /// 栏目ID
        /// </summary>
        public int NodeID
        {
            get { return m_NodeID; }
            set { m_NodeID = value; }
        }
        /// <summary>
        /// Sendto转向目标URL地址
        /// </summary>
        public string Sendto
        {
            get { return m_Sendto; }
            set { m_Sendto = value; }
        }
        /// <summary>
        /// 来源URL
        /// </summary>
        public string LookFor
        {
            get { return m_LookFor; }
            set { m_LookFor = value; }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime Addtime
        {
            get { return m_Addtime; }
            set { m_Addtime = value; }
        }
        /// <summary>
        /// KeyName名称
        /// </summary>
        public string KeyName
        {
            get { return m_KeyName; }
            set { m_KeyName = value; }
        }
        /// <summary>
        /// 操作用户ID
        /// </summary>
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
        #endregion
    }
}
