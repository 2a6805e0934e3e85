/*
 * Holds one rating record as a plain mutable object. The full constructor fills all five fields at
 * once, and the empty constructor leaves them at their defaults. BBS_ThreadRatingList names the
 * properties in the same order as the constructor's parameters.
 */
using System;

namespace EvreTix.Model
{
	/// <summary>
	/// M_BBS_ThreadRating:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
	public class M_BBS_ThreadRating
	{
			public M_BBS_ThreadRating()
		{}
		#region Model
		/// <summary>
		/// Starts as an empty string, so a default-built instance does not return null here, though
		/// the full constructor can still store null.
		/// </summary>
		private string m_UserName=string.Empty;
		private int m_ThreadID;
		private int m_Rating;
		private DateTime m_DateCreated;
		private int m_ThreadRatingID;
		public M_BBS_ThreadRating(string UserName,int ThreadID,int Rating,DateTime DateCreated,int ThreadRatingID)
		{
			this.m_UserName = UserName;
			this.m_ThreadID = ThreadID;
			this.m_Rating = Rating;
			this.m_DateCreated = DateCreated;
			this.m_ThreadRatingID = ThreadRatingID;
		}
		public string[] BBS_ThreadRatingList()
		{
			string[] strArray = {"UserName","ThreadID","Rating","DateCreated","ThreadRatingID"};
			return strArray;
		}

		public string UserName
		{
			set{ m_UserName=value;}
			get{return m_UserName;}
		}
		public int ThreadID
		{
			set{ m_ThreadID=value;}
			get{return m_ThreadID;}
		}
		public int Rating
		{
			set{ m_Rating=value;}
			get{return m_Rating;}
		}
		public DateTime DateCreated
		{
			set{ m_DateCreated=value;}
			get{return m_DateCreated;}
		}
		public int ThreadRatingID
		{
			set{ m_ThreadRatingID=value;}
			get{return m_ThreadRatingID;}
		}		
		#endregion
	}
}
