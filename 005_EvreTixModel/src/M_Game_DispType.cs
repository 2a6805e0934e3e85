/*
 * Pairs an integer category ID with its name in a serializable get/set holder; a new instance has
 * Typeid at 0 and Typename as null.
 */
using System;

namespace EvreTix.Model
{
    [Serializable()]
    /// <summary>
    /// 论坛分类 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class M_Game_DispType
    {
        /// <summary>
        /// 论坛分类-ID
        /// </summary>
        private int m_Typeid;
        public int Typeid
        {
            get { return m_Typeid; }
            set { m_Typeid = value; }
        }

        /// <summary>
        /// 论坛分类-名称
        /// </summary>
        private string m_Typename;
        public string Typename
        {
            get { return m_Typename; }
            set { m_Typename = value; }
        }

        /// <summary>
        /// Performs no setup, so callers must assign both properties themselves.
        /// </summary>
        public M_Game_DispType()
        {

        }
    }
}
