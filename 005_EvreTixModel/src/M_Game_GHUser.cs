/*
 * Stores one user's membership record in a group: a row ID, UID, GID, join and exit times, and
 * grade, job, Dedicative, Medal, GCheck and Authority values. All members are plain get/set pairs
 * with no validation and no explicit constructor. The class is not marked [Serializable], unlike
 * most of the models alongside it.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 模块名：用户车队体系(team) 模型
    /// 模块简述：    1.车队实体接口设计
    /// </summary>
    public class M_Game_GHUser
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_UID;
        public int UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        private DateTime m_AddTime;
        public DateTime AddTime
        {
            get { return m_AddTime; }
            set { m_AddTime = value; }
        }

        private int m_GID;
        public int GID
        {
            get { return m_GID; }
            set { m_GID = value; }
        }

        /// <summary>
        /// ExitTime reads as DateTime.MinValue if it is never set, and nothing here requires it to
        /// be later than AddTime.
        /// </summary>
        private DateTime m_ExitTime;
        public DateTime ExitTime
        {
            get { return m_ExitTime; }
            set { m_ExitTime = value; }
        }

        private int m_Grade;
        public int Grade
        {
            get { return m_Grade; }
            set { m_Grade = value; }
        }

        private int m_Job;
        public int Job
        {
            get { return m_Job; }
            set { m_Job = value; }
        }

        private int m_Dedicative;
        public int Dedicative
        {
            get { return m_Dedicative; }
            set { m_Dedicative = value; }
        }

        /// <summary>
        /// Medal is the only string member and starts as null.
        /// </summary>
        private string m_Medal;
        public string Medal
        {
            get { return m_Medal; }
            set { m_Medal = value; }
        }

        private int m_GCheck;
        public int GCheck
        {
            get { return m_GCheck; }
            set { m_GCheck = value; }
        }

        /// <summary>
        /// Authority is an int with no range check.
        /// </summary>
        private int m_Authority;
        public int Authority
        {
            get { return m_Authority; }
            set { m_Authority = value; }
        }



    }
}
