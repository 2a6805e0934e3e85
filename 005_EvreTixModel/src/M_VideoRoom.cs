/*
 * Collects nineteen values, eleven ints, six strings, one bool and one DateTime, in a serializable
 * object whose properties only read and write private fields. No member depends on another, so
 * setting one never changes another, and no setter validates its input.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_VideoRoom
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// RoomNum is a string even though ID is an int, so any text, leading zeros included, is
        /// kept exactly.
        /// </summary>
        private string m_RoomNum = String.Empty;
        public string RoomNum
        {
            set { m_RoomNum = value; }
            get { return m_RoomNum; }
        }
        private string m_RoomName = String.Empty;
        public string RoomName
        {
            set { m_RoomName = value; }
            get { return m_RoomName; }
        }
        /// <summary>
        /// AddUserOrAdmin is an int and IsUserAdmin a bool; the class does not keep them consistent
        /// with each other.
        /// </summary>
        private int m_AddUserOrAdmin;
        public int AddUserOrAdmin
        {
            set { m_AddUserOrAdmin = value; }
            get { return m_AddUserOrAdmin; }
        }
        private bool m_IsUserAdmin;
        public bool IsUserAdmin
        {
            set { m_IsUserAdmin = value; }
            get { return m_IsUserAdmin; }
        }
        private int m_UserGradeID;
        public int UserGradeID
        {
            set { m_UserGradeID = value; }
            get { return m_UserGradeID; }
        }
        private DateTime m_AddDateTime;
        public DateTime AddDateTime
        {
            set { m_AddDateTime = value; }
            get { return m_AddDateTime; }
        }
        /// <summary>
        /// MaxPerson and MaxFootfall are independent ints. The default 0 is stored like any other
        /// value, and nothing here treats it specially.
        /// </summary>
        private int m_MaxPerson;
        public int MaxPerson
        {
            set { m_MaxPerson = value; }
            get { return m_MaxPerson; }
        }
        private int m_MaxFootfall;
        public int MaxFootfall
        {
            set { m_MaxFootfall = value; }
            get { return m_MaxFootfall; }
        }
        private int m_Score;
        public int Score
        {
            set { m_Score = value; }
            get { return m_Score; }
        }
        private string m_VideoServer = String.Empty;
        public string VideoServer
        {
            set { m_VideoServer = value; }
            get { return m_VideoServer; }
        }
        private int m_VideoHallID;
        public int VideoHallID
        {
            set { m_VideoHallID = value; }
            get { return m_VideoHallID; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private int m_OrderNum;
        public int OrderNum
        {
            set { m_OrderNum = value; }
            get { return m_OrderNum; }
        }
        private string m_RoomFace = String.Empty;
        public string RoomFace
        {
            set { m_RoomFace = value; }
            get { return m_RoomFace; }
        }
        /// <summary>
        /// IsSuo, RoomUpUser and IsPassword are plain ints, not bools, so values other than 0 and 1
        /// are accepted.
        /// </summary>
        private int m_IsSuo;
        public int IsSuo
        {
            set { m_IsSuo = value; }
            get { return m_IsSuo; }
        }
        private int m_RoomUpUser;
        public int RoomUpUser
        {
            set { m_RoomUpUser = value; }
            get { return m_RoomUpUser; }
        }
        private int m_IsPassword;
        public int IsPassword
        {
            set { m_IsPassword = value; }
            get { return m_IsPassword; }
        }
        /// <summary>
        /// Password holds whatever string is assigned, starting as String.Empty. The class does not
        /// tie it to IsPassword, so changing one leaves the other as it was.
        /// </summary>
        private string m_Password = String.Empty;
        public string Password
        {
            set { m_Password = value; }
            get { return m_Password; }
        }
    }
}
