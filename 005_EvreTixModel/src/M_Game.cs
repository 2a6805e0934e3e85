/*
 * Holds one game configuration row of nineteen values: mostly strings, plus the int ID, Doff,
 * InOther, PointMax and Condition. Values arrive through the nineteen-argument constructor or the
 * setters, which store them unchanged. GM_GameList returns the nineteen property names in
 * constructor order, so positional code can pair names with values. Most string fields start empty
 * under the parameterless constructor, but GMID does not.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// M_Game:实体类。
    /// </summary>
    [Serializable]
    public class M_Game
    {
        public M_Game()
        { }
        #region Model
        private int m_ID;
        private string m_gameName = string.Empty;
        private string m_gameComy = string.Empty;
        private string m_status = string.Empty;
        private string m_DataBasetxt = string.Empty;
        private string m_gTabName = string.Empty;
        private string m_pointPart = string.Empty;
        private string m_search = string.Empty;
        /// <summary>
        /// Unlike every other string field here, this has no initializer. After the parameterless
        /// constructor, GMID returns null, not an empty string.
        /// </summary>
        private string m_GMID;
        /// <summary>
        /// Only stored text; this class neither builds nor runs anything from it.
        /// </summary>
        private string m_Sqlstr = string.Empty;
        /// <summary>
        /// Doff, InOther, PointMax and Condition are plain ints that start at 0 and take any value,
        /// negatives included.
        /// </summary>
        private int m_Doff;
        private int m_InOther;
        private string m_ChargeIndex = string.Empty;
        private string m_DataBase1 = string.Empty;
        private string m_searchTable = string.Empty;
        private string m_namefiled = string.Empty;
        private string m_Infiled = string.Empty;
        private int m_PointMax;
        private int m_Condition;
        /// <summary>
        /// Most of the nineteen parameters are strings, so a misplaced argument still compiles.
        /// Arguments must follow the GM_GameList order.
        /// </summary>
        public M_Game(int ID, string gameName, string gameComy, string status, string DataBasetxt, string gTabName, string pointPart, string search, string GMID, string Sqlstr, int Doff, int InOther, string ChargeIndex, string DataBase1, string searchTable, string namefiled, string Infiled, int PointMax, int Condition)
        {
            this.m_ID = ID;
            this.m_gameName = gameName;
            this.m_gameComy = gameComy;
            this.m_status = status;
            this.m_DataBasetxt = DataBasetxt;
            this.m_gTabName = gTabName;
            this.m_pointPart = pointPart;
            this.m_search = search;
            this.m_GMID = GMID;
            this.m_Sqlstr = Sqlstr;
            this.m_Doff = Doff;
            this.m_InOther = InOther;
            this.m_ChargeIndex = ChargeIndex;
            this.m_DataBase1 = DataBase1;
            this.m_searchTable = searchTable;
            this.m_namefiled = namefiled;
            this.m_Infiled = Infiled;
            this.m_PointMax = PointMax;
            this.m_Condition = Condition;
        }
        /// <summary>
        /// Index example: "ID" is 0, "GMID" is 8, "Sqlstr" is 9, and "Condition" is 18, the last of
        /// nineteen.
        /// </summary>
        public string[] GM_GameList()
        {
            string[] col = { "ID", "gameName", "gameComy", "status", "DataBasetxt", "gTabName", "pointPart", "search", "GMID", "Sqlstr", "Doff", "InOther", "ChargeIndex", "DataBase1", "searchTable", "namefiled", "Infiled", "PointMax", "Condition" };
            return col;
        }
        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        public string gameName
        {
            set { m_gameName = value; }
            get { return m_gameName; }
        }
        public string gameComy
        {
            set { m_gameComy = value; }
            get { return m_gameComy; }
        }
        public string status
        {
            set { m_status = value; }
            get { return m_status; }
        }
        public string DataBasetxt
        {
            set { m_DataBasetxt = value; }
            get { return m_DataBasetxt; }
        }
        public string gTabName
        {
            set { m_gTabName = value; }
            get { return m_gTabName; }
        }
        public string pointPart
        {
            set { m_pointPart = value; }
            get { return m_pointPart; }
        }
        public string search
        {
            set { m_search = value; }
            get { return m_search; }
        }
        /// <summary>
        /// GMID
        /// </summary>
        public string GMID
        {
            set { m_GMID = value; }
            get { return m_GMID; }
        }
        public string Sqlstr
        {
            set { m_Sqlstr = value; }
            get { return m_Sqlstr; }
        }
        public int Doff
        {
            set { m_Doff = value; }
            get { return m_Doff; }
        }
        public int InOther
        {
            set { m_InOther = value; }
            get { return m_InOther; }
        }
        public string ChargeIndex
        {
            set { m_ChargeIndex = value; }
            get { return m_ChargeIndex; }
        }
        public string DataBase1
        {
            set { m_DataBase1 = value; }
            get { return m_DataBase1; }
        }
        public string searchTable
        {
            set { m_searchTable = value; }
            get { return m_searchTable; }
        }
        public string namefiled
        {
            set { m_namefiled = value; }
            get { return m_namefiled; }
        }
        public string Infiled
        {
            set { m_Infiled = value; }
            get { return m_Infiled; }
        }
        public int PointMax
        {
            set { m_PointMax = value; }
            get { return m_PointMax; }
        }
        public int Condition
        {
            set { m_Condition = value; }
            get { return m_Condition; }
        }
        #endregion Model
    }
}
