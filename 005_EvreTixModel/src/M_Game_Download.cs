/*
 * Describes one downloadable file for a game: its ID, owning game ID, title, type code, URL,
 * description and upload time. The seven-argument constructor fills all of them in one step, and
 * Game_DownloadList returns the property names in the same order as its parameters. Strings start
 * as String.Empty, so an empty instance yields empty text rather than null.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_Game_Download:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_Game_Download
	{
        public M_Game_Download()
        { }

        #region Model
        public M_Game_Download(int DID, int GID, string DownloadTitle, int DownloadType, string DownloadURL, string DownloadContent, DateTime DownloadTime)
		{
			m_DID=DID;
			m_GID=GID;
			m_DownloadTitle=DownloadTitle;
			m_DownloadType=DownloadType;
			m_DownloadURL=DownloadURL;
			m_DownloadContent=DownloadContent;
			m_DownloadTime=DownloadTime;
		}
		public string[] Game_DownloadList()
		{
			string[] Game_DownloadString = {"DID","GID","DownloadTitle","DownloadType","DownloadURL","DownloadContent","DownloadTime"};
			return Game_DownloadString;
		}
		

		/// <summary>
		/// 文件ID
		/// </summary>
		private int m_DID;
        public int DID
		{
			set{ m_DID=value;}
			get{return m_DID;}
		}
		/// <summary>
		/// 游戏ID
		/// </summary>
		private int m_GID;
        public int GID
		{
			set{ m_GID=value;}
			get{return m_GID;}
		}
		/// <summary>
		/// 文件标题
		/// </summary>
		private string m_DownloadTitle=String.Empty;
        public string DownloadTitle
		{
			set{ m_DownloadTitle=value;}
			get{return m_DownloadTitle;}
		}
		/// <summary>
		/// 软件类型
		/// </summary>
		private int m_DownloadType;
        /// <summary>
        /// A bare int code; the setter stores any value.
        /// </summary>
        public int DownloadType
		{
			set{ m_DownloadType=value;}
			get{return m_DownloadType;}
		}
		/// <summary>
		/// 软件地址
		/// </summary>
		private string m_DownloadURL=String.Empty;
        /// <summary>
        /// Kept as a plain string with no URL parsing or validation here, so a malformed address is
        /// stored as given.
        /// </summary>
        public string DownloadURL
		{
			set{ m_DownloadURL=value;}
			get{return m_DownloadURL;}
		}
		/// <summary>
		/// 文件描述
		/// </summary>
		private string m_DownloadContent=String.Empty;
        public string DownloadContent
		{
			set{ m_DownloadContent=value;}
			get{return m_DownloadContent;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		private DateTime m_DownloadTime;
        /// <summary>
        /// Reads as DateTime.MinValue until set.
        /// </summary>
        public DateTime DownloadTime
		{
			set{ m_DownloadTime=value;}
			get{return m_DownloadTime;}
		}
		#endregion Model

	}
}
