/*
 * Carries one site-settings record as a serializable bag of values: text blocks, a peak online
 * count with its time, admin notes, a version string and an integer id. Each property reads and
 * writes its backing field directly, with no validation or conversion. The full constructor and
 * BBS_SiteSettingsList share one order, which differs from the field and property order, so
 * positional code must follow the list, not the declarations.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_BBS_SiteSettings
    {
        /// <summary>
        /// m_BestOnline and m_BestOnlineTime are set independently, and nothing here keeps the time
        /// in step with the count. The time is DateTime.MinValue until it is assigned.
        /// </summary>
        private int m_BestOnline;
        private DateTime m_BestOnlineTime;
        private int m_SiteSettingsID;
        /// <summary>
        /// String fields start as string.Empty, so a default-constructed instance yields empty text
        /// rather than null. The full constructor overwrites them with whatever it receives, null
        /// included.
        /// </summary>
        private string m_SiteSettingsXML = string.Empty;
        private string m_CreateUserAgreement = string.Empty;
        private string m_GenericHeader = string.Empty;
        private string m_GenericTop = string.Empty;
        private string m_GenericBottom = string.Empty;
        private string m_AdminNotes = string.Empty;
        private string m_BBSVersion = string.Empty;

        public M_BBS_SiteSettings()
        {
        }

        /// <summary>
        /// Assigns each argument to its field once, in parameter order. SiteSettingsID comes last
        /// here even though it is the id, so argument lists built by position must put it tenth.
        /// </summary>
        public M_BBS_SiteSettings(string SiteSettingsXML, string CreateUserAgreement, string GenericHeader, string GenericTop, string GenericBottom, int BestOnline, DateTime BestOnlineTime, string AdminNotes, string BBSVersion, int SiteSettingsID)
        {
            this.m_SiteSettingsXML = SiteSettingsXML;
            this.m_CreateUserAgreement = CreateUserAgreement;
            this.m_GenericHeader = GenericHeader;
            this.m_GenericTop = GenericTop;
            this.m_GenericBottom = GenericBottom;
            this.m_BestOnline = BestOnline;
            this.m_BestOnlineTime = BestOnlineTime;
            this.m_AdminNotes = AdminNotes;
            this.m_BBSVersion = BBSVersion;
            this.m_SiteSettingsID = SiteSettingsID;
        }

        public string[] BBS_SiteSettingsList()
        {
            // Holds ten names in a new array on each call, from index 0 "SiteSettingsXML" to index
            // 9 "SiteSettingsID". This is the same sequence as the constructor parameters, and
            // each entry matches a property name exactly, so a name-based lookup by reflection
            // finds it.
            string[] strArray = new string[] { "SiteSettingsXML", "CreateUserAgreement", "GenericHeader", "GenericTop", "GenericBottom", "BestOnline", "BestOnlineTime", "AdminNotes", "BBSVersion", "SiteSettingsID" };
            return strArray;
        }

        /// <summary>
        /// Holds the XML text as an opaque string. No parsing happens on get or set, so malformed
        /// content only surfaces wherever it is later read.
        /// </summary>
        public string SiteSettingsXML
        {
            get
            {
                return this.m_SiteSettingsXML;
            }
            set
            {
                this.m_SiteSettingsXML = value;
            }
        }

        public string CreateUserAgreement
        {
            get
            {
                return this.m_CreateUserAgreement;
            }
            set
            {
                this.m_CreateUserAgreement = value;
            }
        }

        public string GenericHeader
        {
            get
            {
                return this.m_GenericHeader;
            }
            set
            {
                this.m_GenericHeader = value;
            }
        }

        public string GenericTop
        {
            get
            {
                return this.m_GenericTop;
            }
            set
            {
                this.m_GenericTop = value;
            }
        }

        public string GenericBottom
        {
            get
            {
                return this.m_GenericBottom;
            }
            set
            {
                this.m_GenericBottom = value;
            }
        }

        public int BestOnline
        {
            get
            {
                return this.m_BestOnline;
            }
            set
            {
                this.m_BestOnline = value;
            }
        }

        public DateTime BestOnlineTime
        {
            get
            {
                return this.m_BestOnlineTime;
            }
            set
            {
                this.m_BestOnlineTime = value;
            }
        }

        public string AdminNotes
        {
            get
            {
                return this.m_AdminNotes;
            }
            set
            {
                this.m_AdminNotes = value;
            }
        }

        public string BBSVersion
        {
            get
            {
                return this.m_BBSVersion;
            }
            set
            {
                this.m_BBSVersion = value;
            }
        }

        public int SiteSettingsID
        {
            get
            {
                return this.m_SiteSettingsID;
            }
            set
            {
                this.m_SiteSettingsID = value;
            }
        }
    }
}
