/*
 * Carries one photo record with seven settable values and no behavior. Code either fills it
 * through the seven-argument constructor or builds it empty and sets the properties.
 * Zone_PhotosList returns the property names in the constructor's order, so mapping names to
 * values by position depends on the two staying in step.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Zone_Photos:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
	public class M_Zone_Photos
	{
			public M_Zone_Photos()
		{}
		#region Model
		private int m_ID;
		private string m_PhotosTitle=string.Empty;
		/// <summary>
		/// PhotosAlbumsID and PhotosUserID are plain ints, so nothing here ties them to an existing
		/// album or user, and both read 0 until set.
		/// </summary>
		private int m_PhotosAlbumsID;
		private int m_PhotosUserID;
		private DateTime m_AddTime;
		private string m_PhotoContent=string.Empty;
		private string m_PhotoUrl=string.Empty;
		public M_Zone_Photos(int ID,string PhotosTitle,int PhotosAlbumsID,int PhotosUserID,DateTime AddTime,string PhotoContent,string PhotoUrl)
		{
			this.m_ID = ID;
			this.m_PhotosTitle = PhotosTitle;
			this.m_PhotosAlbumsID = PhotosAlbumsID;
			this.m_PhotosUserID = PhotosUserID;
			this.m_AddTime = AddTime;
			this.m_PhotoContent = PhotoContent;
			this.m_PhotoUrl = PhotoUrl;
		}
		/// <summary>
		/// Builds a fresh array per call, with "PhotoUrl" at index 6 as the last of seven entries.
		/// </summary>
		public string[] Zone_PhotosList()
		{
			string[] strArray = {"ID","PhotosTitle","PhotosAlbumsID","PhotosUserID","AddTime","PhotoContent","PhotoUrl"};
			return strArray;
		}

		/// <summary>
		/// 主键
		/// </summary>
		public int ID
		{
			set{ m_ID=value;}
			get{return m_ID;}
		}
		/// <summary>
		/// 照片标题
		/// </summary>
		public string PhotosTitle
		{
			set{ m_PhotosTitle=value;}
			get{return m_PhotosTitle;}
		}
		/// <summary>
		/// 专辑ID
		/// </summary>
		public int PhotosAlbumsID
		{
			set{m_PhotosAlbumsID=value;}
			get{return m_PhotosAlbumsID;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int PhotosUserID
		{
			set{m_PhotosUserID=value;}
			get{return m_PhotosUserID;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public DateTime AddTime
		{
			set{m_AddTime=value;}
			get{return m_AddTime;}
		}
		/// <summary>
		/// 照片描述
		/// </summary>
		public string PhotoContent
		{
			set{ m_PhotoContent=value;}
			get{return m_PhotoContent;}
		}
		/// <summary>
		/// 照片地址
		/// </summary>
		public string PhotoUrl
		{
			set{ m_PhotoUrl=value;}
			get{return m_PhotoUrl;}
		}
		#endregion
	}
}
