/*
 * Holds one game log record with an ID, title, content, type code, game ID, user ID and creation
 * time. It is filled only through properties after the parameterless constructor. Strings start as
 * null, ints at 0 and CreateTime at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// 游戏日志实体类
	/// </summary>
	[Serializable]
	public class M_Game_Log
	{
		#region 构造函数
		public M_Game_Log()
		{ }
		#endregion

		#region  成员方法
        private int m_Lid;
        public int Lid
        {
            get { return m_Lid; }
            set { m_Lid = value; }
        }

        private string m_LogTitle;
        public string LogTitle
        {
            get { return m_LogTitle; }
            set { m_LogTitle = value; }
        }

        private string m_LogContent;
        public string LogContent
        {
            get { return m_LogContent; }
            set { m_LogContent = value; }
        }

        /// <summary>
        /// A bare int code; this class defines no set of allowed log types.
        /// </summary>
        private int m_LogType;
        public int LogType
        {
            get { return m_LogType; }
            set { m_LogType = value; }
        }

        private int m_Gid;
        public int Gid
        {
            get { return m_Gid; }
            set { m_Gid = value; }
        }

        /// <summary>
        /// A numeric user ID, unlike the entities here that identify users by name.
        /// </summary>
        private int m_UserID;
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        private DateTime m_CreateTime;
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

		#endregion
	}
}
