/*
 * Holds one comment-style record as a flat serializable object with sixteen private fields. Each
 * field has a public property whose setter stores the value unchanged and whose getter returns it.
 * No property checks, converts or refers to another one. Any agreement between the int, string,
 * bool and DateTime values has to be kept by the code that fills and reads the object.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// Under runtime binary serialization such as BinaryFormatter, the private m_ fields are what
    /// gets written, not the properties. Renaming a field therefore changes the serialized form.
    /// </summary>
    [Serializable]
    public class M_ShopCommentary
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_ComType;
        public int ComType
        {
            set { m_ComType = value; }
            get { return m_ComType; }
        }
        /// <summary>
        /// String fields start as String.Empty rather than null. The setter still stores a null it
        /// is given, so readers cannot count on a non-null value.
        /// </summary>
        private string m_Comtitle = String.Empty;
        public string Comtitle
        {
            set { m_Comtitle = value; }
            get { return m_Comtitle; }
        }
        private string m_ComContent = String.Empty;
        public string ComContent
        {
            set { m_ComContent = value; }
            get { return m_ComContent; }
        }
        private string m_ComUser = String.Empty;
        public string ComUser
        {
            set { m_ComUser = value; }
            get { return m_ComUser; }
        }
        private int m_Proid;
        public int Proid
        {
            set { m_Proid = value; }
            get { return m_Proid; }
        }
        private string m_ProName = String.Empty;
        public string ProName
        {
            set { m_ProName = value; }
            get { return m_ProName; }
        }
        /// <summary>
        /// Both bool properties here start false on a new object and stay false until they are set.
        /// </summary>
        private bool m_Istopic;
        public bool Istopic
        {
            set { m_Istopic = value; }
            get { return m_Istopic; }
        }
        private string m_Putip = String.Empty;
        public string Putip
        {
            set { m_Putip = value; }
            get { return m_Putip; }
        }
        /// <summary>
        /// If never set, Addtime is default(DateTime), which is 0001-01-01 00:00:00
        /// (DateTime.MinValue). That is below the lowest value a SQL Server datetime column
        /// accepts, so it could not be stored there.
        /// </summary>
        private DateTime m_Addtime;
        public DateTime Addtime
        {
            set { m_Addtime = value; }
            get { return m_Addtime; }
        }
        private int m_COrderid;
        public int COrderid
        {
            set { m_COrderid = value; }
            get { return m_COrderid; }
        }
        private int m_CUserid;
        public int CUserid
        {
            set { m_CUserid = value; }
            get { return m_CUserid; }
        }
        private int m_Storeid;
        public int Storeid
        {
            set { m_Storeid = value; }
            get { return m_Storeid; }
        }
        private int m_ComOption;
        public int ComOption
        {
            set { m_ComOption = value; }
            get { return m_ComOption; }
        }
        private int m_Comid;
        public int Comid
        {
            set { m_Comid = value; }
            get { return m_Comid; }
        }
        private bool m_Istrue;
        public bool Istrue
        {
            set { m_Istrue = value; }
            get { return m_Istrue; }
        }
    }
}
