/*
 * Represents one channel node as a serializable data object with its name, parent id, type, order,
 * permissions, content model, link and display settings. PNodeid, Child and Depth are stored as
 * plain ints that place the node in a tree, but nothing here links nodes together or keeps those
 * numbers consistent; that is left to whoever fills the object. The seventeen-value constructor,
 * WapNodeList and the properties all use the same names and order, and every property is a direct
 * field read and write.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 模型类
    /// </summary>
    [Serializable]
    public class M_WapNode
    {
        #region 变量定义
        private int m_N_ID;
        /// <summary>
        /// The string fields start as string.Empty, so an instance made with the parameterless
        /// constructor returns empty strings, not null, until null is assigned.
        /// </summary>
        private string m_NodeName = string.Empty;
        private int m_PNodeid;
        private int m_NodeType;
        private string m_NodeInfo = string.Empty;
        private int m_Orderid;
        private int m_limit;
        private int m_Points;
        private int m_UbbType;
        private int m_Modeid;
        private string m_NodeUrl = string.Empty;
        private int m_Child;
        private int m_Depth;
        private int m_showNum;
        private int m_program;
        private string m_Nmore = string.Empty;
        /// <summary>
        /// Without a constructor argument or a setter call, addtime holds DateTime.MinValue.
        /// </summary>
        private DateTime m_addtime;
        #endregion

        #region 构造函数
        public M_WapNode() { }


        /// <summary>
        /// 频道分类
        /// </summary>
        public M_WapNode(int N_ID, string NodeName, int PNodeid, int NodeType, string NodeInfo, int Orderid, int limit, int Points, int UbbType, int Modeid, string NodeUrl, int Child, int Depth, int showNum, int program, string Nmore, DateTime addtime)
        {
            // Copies each argument into its field in declaration order with no checks; for
            // example, a caller can pass Depth 0 together with Child 1, and both are stored as
            // given.
            m_N_ID = N_ID;
            m_NodeName = NodeName;
            m_PNodeid = PNodeid;
            m_NodeType = NodeType;
            m_NodeInfo = NodeInfo;
            m_Orderid = Orderid;
            m_limit = limit;
            m_Points = Points;
            m_UbbType = UbbType;
            m_Modeid = Modeid;
            m_NodeUrl = NodeUrl;
            m_Child = Child;
            m_Depth = Depth;
            m_showNum = showNum;
            m_program = program;
            m_Nmore = Nmore;
            m_addtime = addtime;
        }
        #endregion

        #region 字段
        /// <summary>
        /// 指定类型的字段数组,请在更改或添加此类型下面的字段后,在此处添加相应字段名
        /// </summary>
        public string[] WapNodeList()
        {
            // Seventeen names in constructor order, spelled like the properties, including
            // lowercase "limit", "showNum", "program" and "addtime". Because the array is written
            // out by hand, any field added to the class has to be added here too.
            string[] ListStr = { "N_ID", "NodeName", "PNodeid", "NodeType", "NodeInfo", "Orderid", "limit", "Points", "UbbType", "Modeid", "NodeUrl", "Child", "Depth", "showNum", "program", "Nmore", "addtime" };
            return ListStr;
        }
        /// <summary>
        /// 频道ID
        /// </summary>
        public int N_ID
        {
            get { return m_N_ID; }
            set { m_N_ID = value; }
        }
        /// <summary>
        /// 频道名称
        /// </summary>
        public string NodeName
        {
            get { return m_NodeName; }
            set { m_NodeName = value; }
        }
        /// <summary>
        /// 频道归属ID
        /// </summary>
        public int PNodeid
        {
            get { return m_PNodeid; }
            set { m_PNodeid = value; }
        }
        /// <summary>
        /// 栏目类型
        /// </summary>
        public int NodeType
        {
            get { return m_NodeType; }
            set { m_NodeType = value; }
        }
        /// <summary>
        /// 频道简介
        /// </summary>
        public string NodeInfo
        {
            get { return m_NodeInfo; }
            set { m_NodeInfo = value; }
        }
        /// <summary>
        /// 频道排序号
        /// </summary>
        public int Orderid
        {
            get { return m_Orderid; }
            set { m_Orderid = value; }
        }
        /// <summary>
        /// 权限
        /// </summary>
        public int limit
        {
            get { return m_limit; }
            set { m_limit = value; }
        }
        /// <summary>
        /// 阅读权限
        /// </summary>
        public int Points
        {
            // Like limit, this permission value is a bare int; no comparison against a user's
            // rights happens in this class.
            get { return m_Points; }
            set { m_Points = value; }
        }
        /// <summary>
        /// Ubb标签
        /// </summary>
        public int UbbType
        {
            get { return m_UbbType; }
            set { m_UbbType = value; }
        }
        /// <summary>
        /// 内容模型ID
        /// </summary>
        public int Modeid
        {
            get { return m_Modeid; }
            set { m_Modeid = value; }
        }
        /// <summary>
        /// 栏目链接
        /// </summary>
        public string NodeUrl
        {
            get { return m_NodeUrl; }
            set { m_NodeUrl = value; }
        }
        /// <summary>
        /// 有子栏目
        /// </summary>
        public int Child
        {
            // Child is an int rather than a bool, so any number can be stored; the summary reads
            // it as whether sub-columns exist.
            get { return m_Child; }
            set { m_Child = value; }
        }
        /// <summary>
        /// 子栏目级数
        /// </summary>
        public int Depth
        {
            get { return m_Depth; }
            set { m_Depth = value; }
        }
        /// <summary>
        /// 栏目显示数
        /// </summary>
        public int showNum
        {
            get { return m_showNum; }
            set { m_showNum = value; }
        }
        /// <summary>
        /// 二级域名
        /// </summary>
        public int program
        {
            get { return m_program; }
            set { m_program = value; }
        }
        /// <summary>
        /// 更多链接
        /// </summary>
        public string Nmore
        {
            get { return m_Nmore; }
            set { m_Nmore = value; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime addtime
        {
            get { return m_addtime; }
            set { m_addtime = value; }
        }
        #endregion
    }
}
