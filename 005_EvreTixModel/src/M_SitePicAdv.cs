/*
 * Holds nineteen values for one picture and its display zone in a serializable object. Every
 * property is a direct store-and-return wrapper with no validation. Size is kept twice in
 * different types: PWidth and PHeight as doubles, ZoneWidth and ZoneHeight as ints. No property
 * converts or compares them, so the caller must keep the two pairs consistent if that matters.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SitePicAdv
    {
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        private string m_AdvPic = String.Empty;
        public string AdvPic
        {
            set { m_AdvPic = value; }
            get { return m_AdvPic; }
        }
        /// <summary>
        /// Because PWidth is a double, a value such as 468.5 can be stored. Assigning it to an int
        /// like ZoneWidth needs an explicit cast, which truncates it to 468.
        /// </summary>
        private double m_PWidth;
        public double PWidth
        {
            set { m_PWidth = value; }
            get { return m_PWidth; }
        }
        private double m_PHeight;
        public double PHeight
        {
            set { m_PHeight = value; }
            get { return m_PHeight; }
        }
        private string m_picTitle = String.Empty;
        public string picTitle
        {
            set { m_picTitle = value; }
            get { return m_picTitle; }
        }
        private DateTime m_addTime;
        public DateTime addTime
        {
            set { m_addTime = value; }
            get { return m_addTime; }
        }
        /// <summary>
        /// tikNum starts at 0 and is never incremented here. Counting, and any wrap past
        /// int.MaxValue in unchecked code, is up to the caller.
        /// </summary>
        private int m_tikNum;
        public int tikNum
        {
            set { m_tikNum = value; }
            get { return m_tikNum; }
        }
        private string m_ZoneName = String.Empty;
        public string ZoneName
        {
            set { m_ZoneName = value; }
            get { return m_ZoneName; }
        }
        /// <summary>
        /// ZoneJSName is stored as given; this class does no escaping or format checks.
        /// </summary>
        private string m_ZoneJSName = String.Empty;
        public string ZoneJSName
        {
            set { m_ZoneJSName = value; }
            get { return m_ZoneJSName; }
        }
        private string m_ZoneIntro = String.Empty;
        public string ZoneIntro
        {
            set { m_ZoneIntro = value; }
            get { return m_ZoneIntro; }
        }
        private int m_ZoneType;
        public int ZoneType
        {
            set { m_ZoneType = value; }
            get { return m_ZoneType; }
        }
        /// <summary>
        /// DefaultSetting starts false. ZoneSetting is kept separately, and neither one affects the
        /// other.
        /// </summary>
        private bool m_DefaultSetting;
        public bool DefaultSetting
        {
            set { m_DefaultSetting = value; }
            get { return m_DefaultSetting; }
        }
        private string m_ZoneSetting = String.Empty;
        public string ZoneSetting
        {
            set { m_ZoneSetting = value; }
            get { return m_ZoneSetting; }
        }
        /// <summary>
        /// ZoneWidth and ZoneHeight are ints starting at 0 and accept negative values.
        /// </summary>
        private int m_ZoneWidth;
        public int ZoneWidth
        {
            set { m_ZoneWidth = value; }
            get { return m_ZoneWidth; }
        }
        private int m_ZoneHeight;
        public int ZoneHeight
        {
            set { m_ZoneHeight = value; }
            get { return m_ZoneHeight; }
        }
        private int m_ShowType;
        public int ShowType
        {
            set { m_ShowType = value; }
            get { return m_ShowType; }
        }
        private string m_advName = String.Empty;
        public string advName
        {
            set { m_advName = value; }
            get { return m_advName; }
        }
        private int m_advType;
        public int advType
        {
            set { m_advType = value; }
            get { return m_advType; }
        }
        /// <summary>
        /// LinkTarget is an int with no fixed set of values. M_SiteTextAdv has its own LinkTarget,
        /// and neither class reads the other's.
        /// </summary>
        private int m_LinkTarget;
        public int LinkTarget
        {
            set { m_LinkTarget = value; }
            get { return m_LinkTarget; }
        }
    }
}
