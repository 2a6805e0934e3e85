/*
 * Carries one title record with five settable values; the full constructor and BBS_TitleManageList
 * share one field order, so code that pairs names with values by position stays aligned only if
 * both change together.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_TitleManage:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
	public class M_BBS_TitleManage
	{
			public M_BBS_TitleManage()
		{}
		#region Model
		private int m_Tid;
		private string m_Tname=string.Empty;
		private int m_Texperience;
		private string m_Tmedal=string.Empty;
		private int m_GID;
		public M_BBS_TitleManage(int Tid,string Tname,int Texperience,string Tmedal,int GID)
		{
			this.m_Tid = Tid;
			this.m_Tname = Tname;
			this.m_Texperience = Texperience;
			this.m_Tmedal = Tmedal;
			this.m_GID = GID;
		}
		/// <summary>
		/// Builds a new array on each call, so a caller that edits the result does not affect later
		/// calls.
		/// </summary>
		public string[] BBS_TitleManageList()
		{
			string[] strArray = {"Tid","Tname","Texperience","Tmedal","GID"};
			return strArray;
		}

		public int Tid
		{
			set{ m_Tid=value;}
			get{return m_Tid;}
		}
		public string Tname
		{
			set{ m_Tname=value;}
			get{return m_Tname;}
		}
		public int Texperience
		{
			set{ m_Texperience=value;}
			get{return m_Texperience;}
		}
		public string Tmedal
		{
			set{ m_Tmedal=value;}
			get{return m_Tmedal;}
		}
		public int GID
		{
			set{ m_GID=value;}
			get{return m_GID;}
		}		
		#endregion
	}
}
