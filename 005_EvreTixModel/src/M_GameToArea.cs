/*
 * Links one game to one area by pairing a game ID with an area ID under its own row ID. Unlike
 * most entity classes here, it has no Serializable attribute, no field-name list and only the
 * implicit parameterless constructor, so it is filled through its three properties.
 */
namespace EvreTix.Model
{
    /// <summary>
	/// M_GameToArea:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public class M_GameToArea
    {
        #region 字段声明
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// 区域ID
        /// </summary>
        private int m_aID;
        public int aID
        {
            set { m_aID = value; }
            get { return m_aID; }
        }
        /// <summary>
        /// 游戏ID
        /// </summary>
        private int m_gID;
        public int gID
        {
            set { m_gID = value; }
            get { return m_gID; }
        }
        #endregion
	}
}
