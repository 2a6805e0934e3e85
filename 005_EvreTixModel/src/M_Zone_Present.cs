/*
 * Describes one gift item: ID, name, integer type, a double worth, an image string and the time it
 * was added. It is built either empty or through the six-argument constructor, whose order matches
 * the names returned by Zone_PresentList.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
    /// 用户礼品 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_Zone_Present
    {
        public M_Zone_Present()
        { }

        /// <summary>
        /// A negative worth or a null string passed here is stored unchanged, and a null string
        /// replaces the string.Empty default of PresentName or PresentImg.
        /// </summary>
        public M_Zone_Present(
               int ID,
            string PresentName,
               int PresentType,
               double PresentWorth,
            string PresentImg,
               DateTime AddTime
            )
        {
                this.m_ID=ID;
                this.m_PresentName=PresentName;
                this.m_PresentType=PresentType;
                this.m_PresentWorth=PresentWorth;
                this.m_PresentImg=PresentImg;
                this.m_AddTime=AddTime;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] Zone_PresentList()
        {
            string[] aryList = { "ID", "PresentName", "PresentType", "PresentWorth", "PresentImg", "AddTime" };
            return aryList;
        }
        #region 类属性定义
        private int m_ID;          
        public int ID
        {
            set{ m_ID = value; }
            get{ return m_ID; }
        }        
        private string m_PresentName = string.Empty;          
        public string PresentName
        {
            set{ m_PresentName = value; }
            get{ return m_PresentName; }
        }        
        private int m_PresentType;          
        public int PresentType
        {
            set{ m_PresentType = value; }
            get{ return m_PresentType; }
        }        
        /// <summary>
        /// PresentWorth is a double, so a worth such as 0.1 is held as a binary approximation;
        /// adding 0.1 ten times gives 0.9999999999999999, not exactly 1.
        /// </summary>
        private double m_PresentWorth;          
        public double PresentWorth
        {
            set{ m_PresentWorth = value; }
            get{ return m_PresentWorth; }
        }        
        private string m_PresentImg = string.Empty;          
        public string PresentImg
        {
            set{ m_PresentImg = value; }
            get{ return m_PresentImg; }
        }        
        /// <summary>
        /// AddTime reads as DateTime.MinValue when the empty constructor was used.
        /// </summary>
        private DateTime m_AddTime;          
        public DateTime AddTime
        {
            set{ m_AddTime = value; }
            get{ return m_AddTime; }
        }        
        #endregion
    }
}
