/*
 * Carries nine values for one record through pass-through properties over private fields, and
 * nothing is computed, checked or shared between instances. Serialization under [Serializable]
 * records the private field names, so they must stay stable for stored data to load.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Redindulgence
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private double m_Account;
        public double Account
        {
            set { m_Account = value; }
            get { return m_Account; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
        /// <summary>
        /// mail, InvitePeople and FriendName default to String.Empty but accept null through their
        /// setters.
        /// </summary>
        private string m_mail = String.Empty;
        public string mail
        {
            set { m_mail = value; }
            get { return m_mail; }
        }
        private string m_InvitePeople = String.Empty;
        public string InvitePeople
        {
            set { m_InvitePeople = value; }
            get { return m_InvitePeople; }
        }
        private string m_FriendName = String.Empty;
        public string FriendName
        {
            set { m_FriendName = value; }
            get { return m_FriendName; }
        }
        /// <summary>
        /// isUse is an int rather than a bool, so any value, not only 0 and 1, is stored as given;
        /// a new instance holds 0.
        /// </summary>
        private int m_isUse;
        public int isUse
        {
            set { m_isUse = value; }
            get { return m_isUse; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        private int m_Type;
        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
    }
}
