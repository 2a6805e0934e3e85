/*
 * Holds a medal's int ID, picture string, name and GHUserId through four get/set properties.
 * Unlike most classes in this namespace, it has only the parameterless constructor and no
 * column-name list.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Game_Medal
    {
        public M_Game_Medal()
        { }

        private int m_MedalId;
        /// <summary>
        /// There are no initializers, so both strings read null until set.
        /// </summary>
        private string m_MedaUrlPic;
        private string m_MedalName;
        private int m_GHUserId;
        public int MedalId
        {
            get { return m_MedalId; }
            set { m_MedalId = value; }
        }
        public string MedaUrlPic
        {
            get { return m_MedaUrlPic; }
            set { m_MedaUrlPic = value; }
        }
        public string MedalName
        {
            get { return m_MedalName; }
            set { m_MedalName = value; }
        }
        public int GHUserId
        {
            get { return m_GHUserId; }
            set { m_GHUserId = value; }
        }
    }
}
