/*
 * Carries one photo record with ten settable values and no behavior. It can be built empty and
 * filled by property, or filled at once through the ten-argument constructor. Game_PhotoList gives
 * the property names in that constructor's parameter order, so code that maps names to values by
 * position relies on both staying aligned.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 游戏图片信息
    /// </summary>
    [Serializable]
	public class M_Game_Photo
	{
			public M_Game_Photo()
		{}
		#region Model
		private int m_PID;
		private int m_UID;
		private int m_GID;
		private string m_PhotoURL=string.Empty;
		/// <summary>
		/// PTime and CTime are separate DateTime values with no link enforced here; either reads as
		/// DateTime.MinValue until set.
		/// </summary>
		private DateTime m_PTime;
		private int m_GCheck;
		private int m_CID;
		private DateTime m_CTime;
		/// <summary>
		/// Browse is a plain int with no increment method, so any counting is done by the caller
		/// reading and writing it.
		/// </summary>
		private int m_Browse;
		private string m_PhotoTitle=string.Empty;
		/// <summary>
		/// Takes two DateTime arguments, PTime fifth and CTime eighth, and several ints in a row,
		/// so swapped arguments of the same type compile without error.
		/// </summary>
		public M_Game_Photo(int PID,int UID,int GID,string PhotoURL,DateTime PTime,int GCheck,int CID,DateTime CTime,int Browse,string PhotoTitle)
		{
			this.m_PID = PID;
			this.m_UID = UID;
			this.m_GID = GID;
			this.m_PhotoURL = PhotoURL;
			this.m_PTime = PTime;
			this.m_GCheck = GCheck;
			this.m_CID = CID;
			this.m_CTime = CTime;
			this.m_Browse = Browse;
			this.m_PhotoTitle = PhotoTitle;
		}
		public string[] Game_PhotoList()
		{
			string[] strArray = {"PID","UID","GID","PhotoURL","PTime","GCheck","CID","CTime","Browse","PhotoTitle"};
			return strArray;
		}

		/// <summary>
		/// 图片ID
		/// </summary>
		public int PID
		{
			set{ m_PID=value;}
			get{return m_PID;}
		}
		/// <summary>
		/// 上传会员ID
		/// </summary>
		public int UID
		{
			set{ m_UID=value;}
			get{return m_UID;}
		}
		/// <summary>
		/// 本次游戏比赛ID
		/// </summary>
		public int GID
		{
			set{ m_GID=value;}
			get{return m_GID;}
		}
		/// <summary>
		/// 图片地址
		/// </summary>
		public string PhotoURL
		{
			set{ m_PhotoURL=value;}
			get{return m_PhotoURL;}
		}
		/// <summary>
		/// 图片上传时间
		/// </summary>
		public DateTime PTime
		{
			set{ m_PTime=value;}
			get{return m_PTime;}
		}
		/// <summary>
		/// 是否审核
		/// </summary>
		public int GCheck
		{
			set{ m_GCheck=value;}
			get{return m_GCheck;}
		}
		/// <summary>
		/// 分类ID
		/// </summary>
		public int CID
		{
			set{ m_CID=value;}
			get{return m_CID;}
		}
		/// <summary>
		/// 审核时间
		/// </summary>
		public DateTime CTime
		{
			set{ m_CTime=value;}
			get{return m_CTime;}
		}
		/// <summary>
		/// 浏览数
		/// </summary>
		public int Browse
		{
			set{ m_Browse=value;}
			get{return m_Browse;}
		}
		/// <summary>
		/// 图片标题
		/// </summary>
		public string PhotoTitle
		{
			set{ m_PhotoTitle=value;}
			get{return m_PhotoTitle;}
		}
		#endregion
	}
}
