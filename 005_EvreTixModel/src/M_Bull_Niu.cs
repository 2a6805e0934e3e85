/*
 * Describes one cattle type as a serializable data object: its name, type code, appetite, price,
 * attributes such as attack, defense, dodge, speed and luck, and two image paths. An instance is
 * either built empty and filled through setters or built from all fifteen values in one
 * constructor call. Each property is a direct read and write of its m_ field with no validation,
 * so negative or out-of-range numbers are stored as given. Bull_NiuList names the same fifteen
 * values as literals for code that works by name.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 模型类
    /// </summary>
    [Serializable]
    public class M_Bull_Niu
    {
        #region 变量定义
        private int m_id;
        private string m_NiuName = string.Empty;
        private int m_NiuType;
        private int m_Appetite;
        /// <summary>
        /// BuyMoney is the only floating-point value here; a double keeps fractional prices but can
        /// show binary rounding, e.g. 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double m_BuyMoney;
        private int m_Savvy;
        private int m_Points;
        private int m_Attack;
        private int m_Defense;
        private int m_Dodge;
        private int m_Speed;
        private int m_Lucky;
        /// <summary>
        /// Both image paths start as string.Empty, so a default instance yields empty strings
        /// rather than null until the constructor or a setter assigns something else.
        /// </summary>
        private string m_BigImg = string.Empty;
        private string m_smallImg = string.Empty;
        private int m_Fighting;
        #endregion
        #region 构造函数
        public M_Bull_Niu() { }


        /// <summary>
        /// 牛信息定义
        /// </summary>
        public M_Bull_Niu(int id, string NiuName, int NiuType, int Appetite, double BuyMoney, int Savvy, int Points, int Attack, int Defense, int Dodge, int Speed, int Lucky, string BigImg, string smallImg, int Fighting)
        {
            // Copies the fifteen arguments in declaration order; null name or image arguments are
            // kept as null, replacing the empty-string defaults.
            m_id = id;
            m_NiuName = NiuName;
            m_NiuType = NiuType;
            m_Appetite = Appetite;
            m_BuyMoney = BuyMoney;
            m_Savvy = Savvy;
            m_Points = Points;
            m_Attack = Attack;
            m_Defense = Defense;
            m_Dodge = Dodge;
            m_Speed = Speed;
            m_Lucky = Lucky;
            m_BigImg = BigImg;
            m_smallImg = smallImg;
            m_Fighting = Fighting;
        }
        #endregion
        #region 字段
        /// <summary>
        /// 指定类型的字段数组,请在更改或添加此类型下面的字段后,在此处添加相应字段名
        /// </summary>
        public string[] Bull_NiuList()
        {
            // Fifteen names in the same order as the constructor parameters, spelled exactly as
            // the properties, including lowercase "id" and "smallImg". A field added to the class
            // must also be added here, since nothing derives this list.
            string[] ListStr = { "id", "NiuName", "NiuType", "Appetite", "BuyMoney", "Savvy", "Points", "Attack", "Defense", "Dodge", "Speed", "Lucky", "BigImg", "smallImg", "Fighting" };
            return ListStr;
        }
        /// <summary>
        /// 自动编号
        /// </summary>
        public int id
        {
            get { return m_id; }
            set { m_id = value; }
        }
        /// <summary>
        /// 牛名
        /// </summary>
        public string NiuName
        {
            get { return m_NiuName; }
            set { m_NiuName = value; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int NiuType
        {
            get { return m_NiuType; }
            set { m_NiuType = value; }
        }
        /// <summary>
        /// 胃口
        /// </summary>
        public int Appetite
        {
            get { return m_Appetite; }
            set { m_Appetite = value; }
        }
        /// <summary>
        /// 售价
        /// </summary>
        public double BuyMoney
        {
            get { return m_BuyMoney; }
            set { m_BuyMoney = value; }
        }
        /// <summary>
        /// 灵性
        /// </summary>
        public int Savvy
        {
            get { return m_Savvy; }
            set { m_Savvy = value; }
        }
        /// <summary>
        /// 潜能值
        /// </summary>
        public int Points
        {
            get { return m_Points; }
            set { m_Points = value; }
        }
        /// <summary>
        /// 攻击力
        /// </summary>
        public int Attack
        {
            get { return m_Attack; }
            set { m_Attack = value; }
        }
        /// <summary>
        /// 防御力
        /// </summary>
        public int Defense
        {
            get { return m_Defense; }
            set { m_Defense = value; }
        }
        /// <summary>
        /// 闪躲性
        /// </summary>
        public int Dodge
        {
            get { return m_Dodge; }
            set { m_Dodge = value; }
        }
        /// <summary>
        /// 速度
        /// </summary>
        public int Speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }
        /// <summary>
        /// 运气
        /// </summary>
        public int Lucky
        {
            get { return m_Lucky; }
            set { m_Lucky = value; }
        }
        /// <summary>
        /// 较大图片
        /// </summary>
        public string BigImg
        {
            get { return m_BigImg; }
            set { m_BigImg = value; }
        }
        /// <summary>
        /// 较小图片
        /// </summary>
        public string smallImg
        {
            get { return m_smallImg; }
            set { m_smallImg = value; }
        }
        /// <summary>
        /// 战斗力
        /// </summary>
        public int Fighting
        {
            get { return m_Fighting; }
            set { m_Fighting = value; }
        }
        #endregion
    }
}
