/*
 * Carries one skin record with six settable values. The six-argument constructor and
 * Game_SkinsList use the same order, Sid through Thumbnail, and the empty constructor leaves ints
 * at 0 and strings as empty strings.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game_Skins:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
	public class M_Game_Skins
	{
			public M_Game_Skins()
		{}
		#region Model
		private int m_Sid;
		private string m_SName=string.Empty;
		private int m_GroupID;
		/// <summary>
		/// SCount is stored as a string, so any numeric use needs parsing by the caller; its
		/// default is an empty string, which does not parse as a number.
		/// </summary>
		private string m_SCount=string.Empty;
		private int m_IsAuditing;
		private string m_Thumbnail=string.Empty;
		public M_Game_Skins(int Sid,string SName,int GroupID,string SCount,int IsAuditing,string Thumbnail)
		{
			this.m_Sid = Sid;
			this.m_SName = SName;
			this.m_GroupID = GroupID;
			this.m_SCount = SCount;
			this.m_IsAuditing = IsAuditing;
			this.m_Thumbnail = Thumbnail;
		}
		/// <summary>
		/// Returns a six-element array built anew on each call.
		/// </summary>
		public string[] Game_SkinsList()
		{
			string[] strArray = {"Sid","SName","GroupID","SCount","IsAuditing","Thumbnail"};
			return strArray;
		}

		/// <summary>
		/// 编号ID
		/// </summary>
		public int Sid
		{
			set{ m_Sid=value;}
			get{return m_Sid;}
		}
		/// <summary>
		/// 题目名称
		/// </summary>
		public string SName
		{
			set{ m_SName=value;}
			get{return m_SName;}
		}
		/// <summary>
		/// 小组ID
		/// </summary>
		public int GroupID
		{
			set{ m_GroupID=value;}
			get{return m_GroupID;}
		}
		/// <summary>
		/// 题目数
		/// </summary>
		public string SCount
		{
			set{ m_SCount=value;}
			get{return m_SCount;}
		}
		/// <summary>
		/// 审核
		/// </summary>
		public int IsAuditing
		{
			set{ m_IsAuditing=value;}
			get{return m_IsAuditing;}
		}
		/// <summary>
		/// 缩略图地址
		/// </summary>
		public string Thumbnail
		{
			set{ m_Thumbnail=value;}
			get{return m_Thumbnail;}
		}
		#endregion
	}
}
