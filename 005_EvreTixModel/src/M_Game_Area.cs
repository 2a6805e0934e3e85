/*
 * Holds the settings of one game area entry: IDs, the area name, server address, port and password
 * strings, an exchange scale, reward, rules and coin-name text, a point ceiling and a condition
 * value. All members are plain get/set pairs and there is only the default constructor, so every
 * string starts as null and every int as 0 until set. The class is [Serializable], so binary
 * serialization copies the private fields.
 */
using System;

namespace EvreTix.Model
{
    [Serializable()]
    /// <summary>
    /// 区服管理 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class M_Game_Area
    {

        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_gID;
        public int gID
        {
            set { m_gID = value; }
            get { return m_gID; }
        }
        private string m_AreaName;
        public string AreaName
        {
            set { m_AreaName = value; }
            get { return m_AreaName; }
        }
        private string m_ServerIP;
        public string ServerIP
        {
            set { m_ServerIP = value; }
            get { return m_ServerIP; }
        }
        /// <summary>
        /// CommPort is a string, so no numeric range is enforced; any text, including empty or
        /// null, is kept.
        /// </summary>
        private string m_CommPort;
        public string CommPort
        {
            set { m_CommPort = value; }
            get { return m_CommPort; }
        }
        private string m_CommPwd;
        public string CommPwd
        {
            set { m_CommPwd = value; }
            get { return m_CommPwd; }
        }
        /// <summary>
        /// ExchangeScale is an int, and nothing stops 0 or a negative value from being stored.
        /// </summary>
        private int m_ExchangeScale;
        public int ExchangeScale
        {
            set { m_ExchangeScale = value; }
            get { return m_ExchangeScale; }
        }
        private string m_reward;
        public string Reward
        {
            set { m_reward = value; }
            get { return m_reward; }
        }
        private int m_GMID;
        public int GMID
        {
            set { m_GMID = value; }
            get { return m_GMID; }
        }
        private string m_Sqlstr;
        public string Sqlstr
        {
            set { m_Sqlstr = value; }
            get { return m_Sqlstr; }
        }
        private string m_Rules;
        public string Rules
        {
            set { m_Rules = value; }
            get { return m_Rules; }
        }

        /// <summary>
        /// The property for m_CoinName is spelled coinName, with a lower-case c, unlike the other
        /// properties in this class.
        /// </summary>
        private string m_CoinName;

        public string coinName
        {
            set { m_CoinName = value; }
            get { return m_CoinName; }
        }

        private int m_PointMax;

        public int PointMax
        {
            set { m_PointMax = value; }
            get { return m_PointMax; }
        }

        private int m_Condition;

        public int Condition
        {
            set { m_Condition = value; }
            get { return m_Condition; }
        }

    }
}
