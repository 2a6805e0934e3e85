/*
 * Holds fifteen values for one record. The ints include Count, Id, UserID, IsConst, Insurance and
 * TicType. The strings include Name, Name_EN, Mobile, BirthDay, CreID, FlyerCart, Sex and OrderNO.
 * Each property stores exactly what it is given. Since every string starts as "" and every int at
 * 0, a partly filled instance never holds null unless a caller sets it.
 */
using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_Passenger
    {
        private int m_Count;
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }
        private int m_Id;
        public int Id
        {
            set { m_Id = value; }
            get { return m_Id; }
        }
        private string m_Nation = String.Empty;
        public string Nation
        {
            set { m_Nation = value; }
            get { return m_Nation; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }
        private string m_Name_EN = String.Empty;
        public string Name_EN
        {
            set { m_Name_EN = value; }
            get { return m_Name_EN; }
        }
        /// <summary>
        /// Mobile is a string, so characters such as a leading zero or plus sign are kept as typed.
        /// </summary>
        private string m_Mobile = String.Empty;
        public string Mobile
        {
            set { m_Mobile = value; }
            get { return m_Mobile; }
        }
        /// <summary>
        /// IsConst and Insurance are ints rather than bools, so values other than 0 and 1 are
        /// accepted.
        /// </summary>
        private int m_IsConst;
        public int IsConst
        {
            set { m_IsConst = value; }
            get { return m_IsConst; }
        }
        private int m_Insurance;
        public int Insurance
        {
            set { m_Insurance = value; }
            get { return m_Insurance; }
        }
        /// <summary>
        /// BirthDay is a string rather than a DateTime, so nothing parses or validates it; "" and
        /// arbitrary text are both kept.
        /// </summary>
        private string m_BirthDay = String.Empty;
        public string BirthDay
        {
            set { m_BirthDay = value; }
            get { return m_BirthDay; }
        }
        private string m_CreID = String.Empty;
        public string CreID
        {
            set { m_CreID = value; }
            get { return m_CreID; }
        }
        private string m_FlyerCart = String.Empty;
        public string FlyerCart
        {
            set { m_FlyerCart = value; }
            get { return m_FlyerCart; }
        }
        private string m_Sex = String.Empty;
        public string Sex
        {
            set { m_Sex = value; }
            get { return m_Sex; }
        }
        private int m_TicType;
        public int TicType
        {
            set { m_TicType = value; }
            get { return m_TicType; }
        }
        private int m_UserID;
        public int UserID
        {
            set { m_UserID = value; }
            get { return m_UserID; }
        }
        /// <summary>
        /// OrderNO is a string, while UserID is an int.
        /// </summary>
        private string m_OrderNO = String.Empty;
        public string OrderNO
        {
            set { m_OrderNO = value; }
            get { return m_OrderNO; }
        }
    }
}
