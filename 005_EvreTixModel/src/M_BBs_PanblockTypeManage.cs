/*
 * Describes a board type as an ID, a name, an integer sort position and a GID value. It offers an
 * empty constructor, a four-argument constructor, and a list of the property names in constructor
 * order.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 板块类型 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_BBs_PanblockTypeManage
    {
        public M_BBs_PanblockTypeManage()
        { }

        public M_BBs_PanblockTypeManage(
               int Bid,
            string BName,
               int BOrder,
               int GID
            )
        {
                // Values go straight into the fields. BOrder is not checked for duplicates or
                // range, so two types can share the same position.
                this.m_Bid=Bid;
                this.m_BName=BName;
                this.m_BOrder=BOrder;
                this.m_GID=GID;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] BBs_PanblockTypeManageList()
        {
            string[] aryList = { "Bid", "BName", "BOrder", "GID" };
            return aryList;
        }
        #region 类属性定义
        private int m_Bid;          
        public int Bid
        {
            set{ m_Bid = value; }
            get{ return m_Bid; }
        }        
        /// <summary>
        /// Only BName has an initializer (string.Empty); the three ints start at 0.
        /// </summary>
        private string m_BName = string.Empty;          
        public string BName
        {
            set{ m_BName = value; }
            get{ return m_BName; }
        }        
        private int m_BOrder;          
        public int BOrder
        {
            set{ m_BOrder = value; }
            get{ return m_BOrder; }
        }        
        private int m_GID;          
        public int GID
        {
            set{ m_GID = value; }
            get{ return m_GID; }
        }        
        #endregion
    }
}
