/*
 * Holds one game diary entry: the IDs Gid and Sid, title, body, author, time added, deleted and
 * featured flags, title colour and icon, class and type codes, and weather and mood codes. There
 * is no full constructor and no field-name list, so instances are filled property by property
 * after the parameterless constructor. String fields have no initializer, so unlike the
 * String.Empty defaults elsewhere they read as null until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
	/// 游戏日记数据实体类
	/// </summary>
	[Serializable]
	public class M_Game_Content
	{
        public M_Game_Content()
        { }

        #region Model
        private int m_Cid;
        public int Cid
        {
            set { m_Cid = value; }
            get { return m_Cid; }
        }

        private int m_Gid;
        public int Gid
        {
            set { m_Gid = value; }
            get { return m_Gid; }
        }

        private int m_Sid;
        public int Sid
        {
            set { m_Sid = value; }
            get { return m_Sid; }
        }

        private string m_ATitle;
        public string ATitle
        {
            set { m_ATitle = value; }
            get { return m_ATitle; }
        }

        private string m_AContent;
        public string AContent
        {
            set { m_AContent = value; }
            get { return m_AContent; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue if never set.
        /// </summary>
        private DateTime m_Aaddtime;
        public DateTime Aaddtime
        {
            set { m_Aaddtime = value; }
            get { return m_Aaddtime; }
        }

        private string m_Aadduser;
        public string Aadduser
        {
            set { m_Aadduser = value; }
            get { return m_Aadduser; }
        }

        /// <summary>
        /// Stored as an int flag; like Aisgood, the setter accepts any value.
        /// </summary>
        private int m_Aisdel;
        public int Aisdel
        {
            set { m_Aisdel = value; }
            get { return m_Aisdel; }
        }

        private int m_Aisgood;
        public int Aisgood
        {
            set { m_Aisgood = value; }
            get { return m_Aisgood; }
        }

        private string m_Atitlecolor;
        public string Atitlecolor
        {
            set { m_Atitlecolor = value; }
            get { return m_Atitlecolor; }
        }

        private string m_Atitleico;
        public string Atitleico
        {
            set { m_Atitleico = value; }
            get { return m_Atitleico; }
        }

        /// <summary>
        /// Aclass and Atype are separate int codes, and nothing here ties one to the other.
        /// </summary>
        private int m_Aclass;
        public int Aclass
        {
            set { m_Aclass = value; }
            get { return m_Aclass; }
        }

        private int m_Atype;
        public int Atype
        {
            set { m_Atype = value; }
            get { return m_Atype; }
        }

        /// <summary>
        /// Weather and Mood are bare int codes with no mapping or range check in this class.
        /// </summary>
        private int m_Weather;
        public int Weather
        {
            set { m_Weather = value; }
            get { return m_Weather; }
        }

        private int m_Mood;
        public int Mood
        {
            set { m_Mood = value; }
            get { return m_Mood; }
        }
        #endregion
	}
}
