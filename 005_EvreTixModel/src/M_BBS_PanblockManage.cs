/*
 * Represents one forum panel block: its ID, name, sort order, level, image path, on-off choice,
 * description and the two IDs Bid and GID. The nine-argument constructor fills all fields, and
 * BBS_PanblockManageList returns the property names in the same order as those parameters. Strings
 * start as String.Empty and ints at 0, so an empty instance returns no null until a caller sets
 * one.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_PanblockManage:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_BBS_PanblockManage
	{
        public M_BBS_PanblockManage()
        { }

        #region Model
        /// <summary>
        /// Copies the nine arguments into fields without checks; passing null for a string argument
        /// replaces its String.Empty default.
        /// </summary>
        public M_BBS_PanblockManage(int Pid, string PName, int POrder, string Pleve, string PImgUrl, string PChoose, string Pdescribe, int Bid,int GID)
		{
			m_Pid=Pid;
			m_PName=PName;
			m_POrder=POrder;
			m_Pleve=Pleve;
			m_PImgUrl=PImgUrl;
			m_PChoose=PChoose;
			m_Pdescribe=Pdescribe;
			m_Bid=Bid;
            m_GID = GID;
		}
		public string[] BBS_PanblockManageList()
		{
			string[] BBS_PanblockManageString = {"Pid","PName","POrder","Pleve","PImgUrl","PChoose","Pdescribe","Bid","GID"};
			return BBS_PanblockManageString;
		}
		

		/// <summary>
        /// 模块ID
		/// </summary>
		private int m_Pid;
        public int Pid
		{
			set{ m_Pid=value;}
			get{return m_Pid;}
		}
		/// <summary>
        /// 名称
		/// </summary>
		private string m_PName=String.Empty;
        public string PName
		{
			set{ m_PName=value;}
			get{return m_PName;}
		}
		/// <summary>
        /// 模块排序
		/// </summary>
		private int m_POrder=0;
        public int POrder
		{
			set{ m_POrder=value;}
			get{return m_POrder;}
		}
		/// <summary>
        /// 级别
		/// </summary>
		private string m_Pleve=String.Empty;
        public string Pleve
		{
			set{ m_Pleve=value;}
			get{return m_Pleve;}
		}
		/// <summary>
        /// 图片路径
		/// </summary>
		private string m_PImgUrl=String.Empty;
        public string PImgUrl
		{
			set{ m_PImgUrl=value;}
			get{return m_PImgUrl;}
		}
		/// <summary>
        /// 开启关闭
		/// </summary>
		private string m_PChoose=String.Empty;
        /// <summary>
        /// The open-or-closed state is kept as free text rather than a bool, so the setter takes
        /// any string.
        /// </summary>
        public string PChoose
		{
			set{ m_PChoose=value;}
			get{return m_PChoose;}
		}
		/// <summary>
        /// 描述
		/// </summary>
		private string m_Pdescribe=String.Empty;
        public string Pdescribe
		{
			set{ m_Pdescribe=value;}
			get{return m_Pdescribe;}
		}
		/// <summary>
        /// 版块ID
		/// </summary>
		private int m_Bid=0;
        public int Bid
		{
			set{ m_Bid=value;}
			get{return m_Bid;}
		}
        /// <summary>
        /// Has no descriptive comment; the constructor sets it last and BBS_PanblockManageList
        /// lists it last.
        /// </summary>
        private int m_GID = 0;
        public int GID
		{
            set { m_GID = value; }
            get { return m_GID; }
		}
		#endregion Model		
	}
}
