/*
 * Holds one serializable record of three settable properties, each backed by a private field;
 * nothing is computed or validated, so whatever a caller assigns is returned unchanged.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_AddRessList
    {
        private int m_ID;
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// AddRessContext starts as String.Empty, so an unset instance reads as empty text rather
        /// than null; assigning null still stores null.
        /// </summary>
        private string m_AddRessContext = String.Empty;
        public string AddRessContext
        {
            set { m_AddRessContext = value; }
            get { return m_AddRessContext; }
        }
    }
}
