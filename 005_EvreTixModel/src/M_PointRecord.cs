/*
 * Holds six values for one record: id, Points and UserId as ints, Type and Remark as strings, and
 * AddTime as a DateTime. All are direct get/set pairs.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_PointRecord
    {
        private int m_id;
        public int id
        {
            set { m_id = value; }
            get { return m_id; }
        }
        private DateTime m_AddTime;
        public DateTime AddTime
        {
            set { m_AddTime = value; }
            get { return m_AddTime; }
        }
        /// <summary>
        /// Points has no sign check, so negative values are stored as given.
        /// </summary>
        private int m_Points;
        public int Points
        {
            set { m_Points = value; }
            get { return m_Points; }
        }
        /// <summary>
        /// Type here is a string, unlike the int Type properties of M_PageSign and M_Program.
        /// </summary>
        private string m_Type = String.Empty;
        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }
        private string m_Remark = String.Empty;
        public string Remark
        {
            set { m_Remark = value; }
            get { return m_Remark; }
        }
        private int m_UserId;
        public int UserId
        {
            set { m_UserId = value; }
            get { return m_UserId; }
        }
    }
}
