/*
 * Holds one finance entry for a game: game, server and administrator IDs, a title, body text,
 * creation time and an auditing state. All backing fields are declared together at the top with no
 * initializers, so strings read as null and ints as 0 until set. The only constructor takes no
 * arguments, so callers fill the object through its properties.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// 财务管理实体类
	/// </summary>
	[Serializable]
	public class M_Game_Finance
	{
        #region 实体属性声明
        private int m_FinanceId;
        private int m_Gid;
        private int m_Sid;
        private int m_Uid;
        private string m_LTitle;
        private string m_FinanContent;
        private DateTime m_CreateTime;
        /// <summary>
        /// An int state rather than a bool, so more than two review states can be stored; the
        /// setter checks nothing.
        /// </summary>
        private int m_IsAuditing;

        /// <summary>
        /// 财务ID
        /// </summary>
        public int FinanceId
        {
            set { m_FinanceId = value; }
            get { return m_FinanceId; }
        }

        /// <summary>
        /// 所属游戏
        /// </summary>
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }

        /// <summary>
        /// 所属服务器
        /// </summary>
        public int Sid
        {
            set { m_Sid = value; }
            get { return m_Sid; }
        }

        /// <summary>
        /// 管理员ID
        /// </summary>
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }

        /// <summary>
        /// 财务标题
        /// </summary>
        public string LTitle
        {
            set { m_LTitle = value; }
            get { return m_LTitle; }
        }

        /// <summary>
        /// 财务内容
        /// </summary>
        public string FinanContent
        {
            set { m_FinanContent = value; }
            get { return m_FinanContent; }
        }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime
        {
            set { m_CreateTime = value; }
            get { return m_CreateTime; }
        }

        /// <summary>
        /// 审核状态
        /// </summary>
        public int IsAuditing
        {
            set { m_IsAuditing = value; }
            get { return m_IsAuditing; }
        }
        #endregion

		#region 构造函数
        /// <summary>
        /// Adds no setup beyond the language defaults, so CreateTime starts at DateTime.MinValue.
        /// </summary>
        public M_Game_Finance()
        { }
		#endregion
	}
}
