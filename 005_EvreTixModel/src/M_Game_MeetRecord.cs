/*
 * Holds one record that joins the ints Gid, Mid and UserID with text content and a time, plus its
 * own MRID, all through plain get/set properties. There is only a parameterless constructor and no
 * field-name list, so instances are filled by setting properties one at a time.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_Game_MeetRecord
    {
        /// <summary>
        /// All four int fields are 0 until set, and nothing here checks that they point to existing
        /// rows.
        /// </summary>
        private int m_MRID;
        private int m_Gid;
        private int m_Mid;
        private int m_UserID;
        /// <summary>
        /// m_MRContent has no initializer, so MRContent returns null, not string.Empty, until it is
        /// set.
        /// </summary>
        private string m_MRContent;
        /// <summary>
        /// m_MRtime stays DateTime.MinValue until MRtime is assigned.
        /// </summary>
        private DateTime m_MRtime;

        public M_Game_MeetRecord()
        {
        }

        public int MRID
        {
            get
            {
                return this.m_MRID;
            }
            set
            {
                this.m_MRID = value;
            }
        }

        public int Gid
        {
            get
            {
                return this.m_Gid;
            }
            set
            {
                this.m_Gid = value;
            }
        }

        public int Mid
        {
            get
            {
                return this.m_Mid;
            }
            set
            {
                this.m_Mid = value;
            }
        }

        public int UserID
        {
            get
            {
                return this.m_UserID;
            }
            set
            {
                this.m_UserID = value;
            }
        }

        public string MRContent
        {
            get
            {
                return this.m_MRContent;
            }
            set
            {
                this.m_MRContent = value;
            }
        }

        public DateTime MRtime
        {
            get
            {
                return this.m_MRtime;
            }
            set
            {
                this.m_MRtime = value;
            }
        }
    }
}
