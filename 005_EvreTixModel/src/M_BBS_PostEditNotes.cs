/*
 * Holds one edit note tied to a post: a note ID, a post ID and the note text. The three-argument
 * constructor sets all three, and BBS_PostEditNotesList names them in that same order.
 */
using System;
namespace EvreTix.Model
{
    /// <summary>
	/// M_BBS_PostEditNotes:实体类(属性说明自动提取数据库字段的变更信息)
	/// </summary>
    [Serializable]
	public class M_BBS_PostEditNotes
	{
		public M_BBS_PostEditNotes()
        { }
		#region Model
        public M_BBS_PostEditNotes(int EditNoteID, int PostID, string EditNotes)
		{
			m_EditNoteID=EditNoteID;
			m_PostID=PostID;
			m_EditNotes=EditNotes;
		}
		/// <summary>
		/// Returns a newly built three-element array on each call, matching the constructor's
		/// parameter order.
		/// </summary>
		public string[] BBS_PostEditNotesList()
		{
			string[] BBS_PostEditNotesString = {"EditNoteID","PostID","EditNotes"};
			return BBS_PostEditNotesString;
		}
		

		/// <summary>
		/// ID
		/// </summary>
		private int m_EditNoteID;
        public int EditNoteID
		{
			set{ m_EditNoteID=value;}
			get{return m_EditNoteID;}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		private int m_PostID;
        public int PostID
		{
			set{ m_PostID=value;}
			get{return m_PostID;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		private string m_EditNotes=String.Empty;
        public string EditNotes
		{
			set{ m_EditNotes=value;}
			get{return m_EditNotes;}
		}
		#endregion Model
	}
}
