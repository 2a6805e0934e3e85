/*
 * Holds one advertisement-type row: an int ID plus name and intro strings, filled either through
 * the three-argument constructor or through the setters. BBS_AdvTypeList returns the three
 * property names in the same order as the constructor parameters, so a caller can match names to
 * values by position.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_BBS_AdvType:实体类。
    /// </summary>
    [Serializable]
    public class M_BBS_AdvType
    {
        public M_BBS_AdvType()
        { }
        #region Model
        private int m_AdvTypeID;
        /// <summary>
        /// Both strings start empty only when the parameterless constructor is used; the other
        /// constructor stores whatever it is given, null included.
        /// </summary>
        private string m_AdvTypeName = string.Empty;
        private string m_AdvTypeIntro = string.Empty;
        public M_BBS_AdvType(int AdvTypeID, string AdvTypeName, string AdvTypeIntro)
        {
            this.m_AdvTypeID = AdvTypeID;
            this.m_AdvTypeName = AdvTypeName;
            this.m_AdvTypeIntro = AdvTypeIntro;
        }
        public string[] BBS_AdvTypeList()
        {
            string[] col = { "AdvTypeID", "AdvTypeName", "AdvTypeIntro" };
            return col;
        }
        public int AdvTypeID
        {
            set { m_AdvTypeID = value; }
            get { return m_AdvTypeID; }
        }
        public string AdvTypeName
        {
            set { m_AdvTypeName = value; }
            get { return m_AdvTypeName; }
        }
        public string AdvTypeIntro
        {
            set { m_AdvTypeIntro = value; }
            get { return m_AdvTypeIntro; }
        }
        #endregion Model
    }
}
