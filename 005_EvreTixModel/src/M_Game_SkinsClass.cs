/*
 * Holds one skin category as a numeric GSID and a name; GName has no initializer, so it reads as
 * null until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 皮肤分类实体类
    /// </summary>
    [Serializable]
    public class M_Game_SkinsClass
    {
        #region 构造函数
        public M_Game_SkinsClass()
        { }
        #endregion
        #region
        private int m_GSID;
        public int GSID
        {
            get { return m_GSID; }
            set { m_GSID = value; }
        }

        private string m_GName;
        public string GName
        {
            get { return m_GName; }
            set { m_GName = value; }
        }
        #endregion
    }
}
