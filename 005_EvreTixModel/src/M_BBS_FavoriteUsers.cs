/*
 * Holds one favorite-user row as a serializable value: an integer FavoriteID and two user names,
 * an owner and a friend. Each property stores or returns its field with no checks.
 * BBS_FavoriteUsersList gives the field names in constructor order, so code can pair names with
 * values by position.
 */
namespace EvreTix.Model
{
    using System;

    [Serializable]
    public class M_BBS_FavoriteUsers
    {
        private int m_FavoriteID;
        /// <summary>
        /// Both name fields start as string.Empty, so a default-constructed instance returns empty
        /// names, not null, until null is assigned.
        /// </summary>
        private string m_OwnerUserName = string.Empty;
        private string m_FriendUserName = string.Empty;

        public M_BBS_FavoriteUsers()
        {
        }

        public M_BBS_FavoriteUsers(int FavoriteID, string OwnerUserName, string FriendUserName)
        {
            this.m_FavoriteID = FavoriteID;
            this.m_OwnerUserName = OwnerUserName;
            this.m_FriendUserName = FriendUserName;
        }

        /// <summary>
        /// Returns a new array on each call, so a caller may change it without affecting others.
        /// Index 0 is "FavoriteID", 1 is "OwnerUserName" and 2 is "FriendUserName", which match
        /// both the constructor parameter order and the property names.
        /// </summary>
        public string[] BBS_FavoriteUsersList()
        {
            string[] strArray = new string[] { "FavoriteID", "OwnerUserName", "FriendUserName" };
            return strArray;
        }

        public string OwnerUserName
        {
            get
            {
                return this.m_OwnerUserName;
            }
            set
            {
                this.m_OwnerUserName = value;
            }
        }

        public string FriendUserName
        {
            get
            {
                return this.m_FriendUserName;
            }
            set
            {
                this.m_FriendUserName = value;
            }
        }

        public int FavoriteID
        {
            get
            {
                return this.m_FavoriteID;
            }
            set
            {
                this.m_FavoriteID = value;
            }
        }
    }
}
