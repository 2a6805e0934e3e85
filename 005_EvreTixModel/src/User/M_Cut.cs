/*
 * Serializable holder of integer Id, Uid, PageId, MenuID and Count, four Position integers,
 * IsVisble, LevelCut and VerticalCut, plus Title, Url and an UpdateTime. Every property is a
 * direct get/set over its own private field with no validation, so no relation between fields,
 * such as position against size, is enforced.
 */
using System;

namespace EvreTix.Model.User
{
    [Serializable]
    public class M_Cut
    {
        /// <summary>
        /// Count starts at 0 and is not derived from any other field; it changes only when set.
        /// </summary>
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
        private int m_Uid;
        public int Uid
        {
            set { m_Uid = value; }
            get { return m_Uid; }
        }
        /// <summary>
        /// Title and Url start as String.Empty, so a new instance never returns null for them.
        /// </summary>
        private string m_Title = String.Empty;
        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }
        private string m_Url = String.Empty;
        public string Url
        {
            set { m_Url = value; }
            get { return m_Url; }
        }
        /// <summary>
        /// The four Position values are plain ints with no bounds, so zero or negative widths and
        /// heights are stored as given.
        /// </summary>
        private int m_PositionTop;
        public int PositionTop
        {
            set { m_PositionTop = value; }
            get { return m_PositionTop; }
        }
        private int m_PositionLeft;
        public int PositionLeft
        {
            set { m_PositionLeft = value; }
            get { return m_PositionLeft; }
        }
        private int m_PositionWidth;
        public int PositionWidth
        {
            set { m_PositionWidth = value; }
            get { return m_PositionWidth; }
        }
        private int m_PositionHeight;
        public int PositionHeight
        {
            set { m_PositionHeight = value; }
            get { return m_PositionHeight; }
        }
        /// <summary>
        /// IsVisble is an int rather than a bool, so any integer can be stored; it is not limited
        /// to true or false, and a new instance has 0.
        /// </summary>
        private int m_IsVisble;
        public int IsVisble
        {
            set { m_IsVisble = value; }
            get { return m_IsVisble; }
        }
        /// <summary>
        /// UpdateTime is not refreshed when other properties change; it holds DateTime.MinValue
        /// until it is assigned.
        /// </summary>
        private DateTime m_UpdateTime;
        public DateTime UpdateTime
        {
            set { m_UpdateTime = value; }
            get { return m_UpdateTime; }
        }
        private int m_PageId;
        public int PageId
        {
            set { m_PageId = value; }
            get { return m_PageId; }
        }
        private int m_MenuID;
        public int MenuID
        {
            set { m_MenuID = value; }
            get { return m_MenuID; }
        }
        /// <summary>
        /// LevelCut and VerticalCut are independent ints, and nothing here checks them against each
        /// other or against the Position values.
        /// </summary>
        private int m_LevelCut;
        public int LevelCut
        {
            set { m_LevelCut = value; }
            get { return m_LevelCut; }
        }
        private int m_VerticalCut;
        public int VerticalCut
        {
            set { m_VerticalCut = value; }
            get { return m_VerticalCut; }
        }
    }
}
