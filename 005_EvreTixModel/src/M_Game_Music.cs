/*
 * Describes one game music track with its name, singer, URL, lyrics and owning game ID. The
 * six-argument constructor sets every field, and Game_MusicList returns the property names in that
 * same order.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// M_Game_Music:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class M_Game_Music
	{
        public M_Game_Music()
        { }

        #region Model
        /// <summary>
        /// Stores each argument without checks; passing null for a string replaces its String.Empty
        /// default.
        /// </summary>
        public M_Game_Music(int ID, string MusicName, string Singer, string MusicUrl, string Lyrics, int GID)
		{
			m_ID=ID;
			m_MusicName=MusicName;
			m_Singer=Singer;
			m_MusicUrl=MusicUrl;
			m_Lyrics=Lyrics;
			m_GID=GID;
		}
		public string[] Game_MusicList()
		{
			string[] Game_MusicString = {"ID","MusicName","Singer","MusicUrl","Lyrics","GID"};
			return Game_MusicString;
		}
		

		private int m_ID;
        public int ID
		{
			set{ m_ID=value;}
			get{return m_ID;}
		}
		/// <summary>
		/// 歌曲名称
		/// </summary>
		private string m_MusicName=String.Empty;
        public string MusicName
		{
			set{ m_MusicName=value;}
			get{return m_MusicName;}
		}
		/// <summary>
		/// 演唱者
		/// </summary>
		private string m_Singer=String.Empty;
        public string Singer
		{
			set{ m_Singer=value;}
			get{return m_Singer;}
		}
		/// <summary>
		/// 歌曲地址
		/// </summary>
		private string m_MusicUrl=String.Empty;
        public string MusicUrl
		{
			set{ m_MusicUrl=value;}
			get{return m_MusicUrl;}
		}
		/// <summary>
		/// 歌曲歌词
		/// </summary>
		private string m_Lyrics=String.Empty;
        /// <summary>
        /// Keeps the whole lyrics text in one string, with no length limit in this class.
        /// </summary>
        public string Lyrics
		{
			set{ m_Lyrics=value;}
			get{return m_Lyrics;}
		}
		/// <summary>
		/// Starts at 0, so an instance never tied to a game reports 0 as its GID.
		/// </summary>
		private int m_GID=0;
        public int GID
		{
			set{ m_GID=value;}
			get{return m_GID;}
		}

		#endregion Model

	}
}
