/*
 * Carries one quarterly record for a grass item as a serializable data object. It can be built
 * empty or from all seven values at once, and each property simply reads and writes its backing
 * field. Bull_GrassQuarterlyList returns the names of those seven values as string literals, so
 * the list, the constructor and the properties must be kept matching by hand.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 模型类
    /// </summary>
    [Serializable]
    public class M_Bull_GrassQuarterly
    {
        #region 变量定义
        private int m_ID;
        private string m_GrassID = string.Empty;
        private int m_inClass;
        private int m_OrderID;
        private int m_sprout;
        private int m_leaf;
        private int m_mature;
        #endregion

        #region 构造函数
        public M_Bull_GrassQuarterly() { }


        /// <summary>
        /// 物产季度信息
        /// </summary>
        public M_Bull_GrassQuarterly(int ID, string GrassID, int inClass, int OrderID, int sprout, int leaf, int mature)
        {
            // Assigns the arguments as given; passing null for GrassID replaces the string.Empty
            // default with null.
            m_ID = ID;
            m_GrassID = GrassID;
            m_inClass = inClass;
            m_OrderID = OrderID;
            m_sprout = sprout;
            m_leaf = leaf;
            m_mature = mature;
        }
        #endregion

        #region 字段
        /// <summary>
        /// 指定类型的字段数组,请在更改或添加此类型下面的字段后,在此处添加相应字段名
        /// </summary>
        public string[] Bull_GrassQuarterlyList()
        {
            // Names follow the constructor's parameter order and the exact casing of the property
            // names, e.g. index 2 is "inClass". A new array is built on each call, so a caller
            // that changes it does not affect later results.
            string[] ListStr = { "ID", "GrassID", "inClass", "OrderID", "sprout", "leaf", "mature" };
            return ListStr;
        }
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// 牧草ID
        /// </summary>
        public string GrassID
        {
            get { return m_GrassID; }
            set { m_GrassID = value; }
        }
        /// <summary>
        /// 所属季节
        /// </summary>
        public int inClass
        {
            get { return m_inClass; }
            set { m_inClass = value; }
        }
        /// <summary>
        /// 季度序号（0~3）
        /// </summary>
        public int OrderID
        {
            // The setter stores any int; the 0 to 3 range in the summary is not enforced here.
            get { return m_OrderID; }
            set { m_OrderID = value; }
        }
        /// <summary>
        /// 本季生长期
        /// </summary>
        public int sprout
        {
            get { return m_sprout; }
            set { m_sprout = value; }
        }
        /// <summary>
        /// 本季繁殖期
        /// </summary>
        public int leaf
        {
            get { return m_leaf; }
            set { m_leaf = value; }
        }
        /// <summary>
        /// 本季成熟期
        /// </summary>
        public int mature
        {
            get { return m_mature; }
            set { m_mature = value; }
        }
        #endregion
    }
}
