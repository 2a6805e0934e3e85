/*
 * Holds one match record for a guessing game: ID, matchType, matchTime, the two team names,
 * concedePoints with firstReturn and secondReturn, bsPoints with bigPReturn and sPReturn, the
 * IsOver flag, concedeResult, bsResult, score and OverTime. Every value except ID and the two
 * times is stored as a string, so this class does no arithmetic or parsing. The sixteen-argument
 * constructor and GuessGameList use the same member order. The parameterless constructor leaves
 * strings empty, IsOver at "0" and both times at DateTime.MinValue.
 */
using System;															 
namespace EvreTix.Model
{
    /// <summary>
    /// 赛事资料 实体类。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class M_GuessGame    /*不要修改类名称*/
    {
        public M_GuessGame()
        { }

        /// <summary>
        /// Arguments are copied into fields in parameter order without validation; any text or null
        /// passed for IsOver replaces its "0" default, and the times are stored as given.
        /// </summary>
        public M_GuessGame(
               int ID,
               string matchType,
               DateTime matchTime,
               string firstTeam,
               string secondTeam,
               string concedePoints,
               string firstReturn,
               string secondReturn,
               string bsPoints,
               string bigPReturn,
               string sPReturn,
               string IsOver,
               string concedeResult,
               string bsResult,
               string score,
               DateTime OverTime
            )
        {
                this.m_ID=ID;
                this.m_matchType=matchType;
                this.m_matchTime=matchTime;
                this.m_firstTeam=firstTeam;
                this.m_secondTeam=secondTeam;
                this.m_concedePoints=concedePoints;
                this.m_firstReturn=firstReturn;
                this.m_secondReturn=secondReturn;
                this.m_bsPoints=bsPoints;
                this.m_bigPReturn=bigPReturn;
                this.m_sPReturn=sPReturn;
                this.m_IsOver=IsOver;
                this.m_concedeResult=concedeResult;
                this.m_bsResult=bsResult;
                this.m_score=score;
                this.m_OverTime=OverTime;
        }
        	
        /// <summary>
        /// 获取字段集合
        /// </summary>
        public string[] GuessGameList()
        {
            // Lists the sixteen property names spelled exactly as the properties are, including
            // lower-case ones such as matchType and bsPoints. Code that maps these names to
            // columns or properties depends on both that spelling and this order. A new array is
            // built on each call.
            string[] aryList = { "ID", "matchType", "matchTime", "firstTeam", "secondTeam", "concedePoints", "firstReturn", "secondReturn", "bsPoints", "bigPReturn", "sPReturn", "IsOver", "concedeResult", "bsResult", "score", "OverTime" };
            return aryList;
        }
        #region 类属性定义
        private int m_ID;          
        public int ID
        {
            set{ m_ID = value; }
            get{ return m_ID; }
        }        
        private string m_matchType = string.Empty;          
        public string matchType
        {
            set{ m_matchType = value; }
            get{ return m_matchType; }
        }        
        /// <summary>
        /// matchTime and OverTime both start at DateTime.MinValue, so a record whose times were
        /// never set can be recognised by that value.
        /// </summary>
        private DateTime m_matchTime = DateTime.MinValue;          
        public DateTime matchTime
        {
            set{ m_matchTime = value; }
            get{ return m_matchTime; }
        }        
        private string m_firstTeam = string.Empty;          
        public string firstTeam
        {
            set{ m_firstTeam = value; }
            get{ return m_firstTeam; }
        }        
        private string m_secondTeam = string.Empty;          
        public string secondTeam
        {
            set{ m_secondTeam = value; }
            get{ return m_secondTeam; }
        }        
        /// <summary>
        /// concedePoints, firstReturn, secondReturn, bsPoints, bigPReturn and sPReturn are strings,
        /// so their values are kept and compared as text: for example, "10" sorts before "9".
        /// </summary>
        private string m_concedePoints = string.Empty;          
        public string concedePoints
        {
            set{ m_concedePoints = value; }
            get{ return m_concedePoints; }
        }        
        private string m_firstReturn = string.Empty;          
        public string firstReturn
        {
            set{ m_firstReturn = value; }
            get{ return m_firstReturn; }
        }        
        private string m_secondReturn = string.Empty;          
        public string secondReturn
        {
            set{ m_secondReturn = value; }
            get{ return m_secondReturn; }
        }        
        private string m_bsPoints = string.Empty;          
        public string bsPoints
        {
            set{ m_bsPoints = value; }
            get{ return m_bsPoints; }
        }        
        private string m_bigPReturn = string.Empty;          
        public string bigPReturn
        {
            set{ m_bigPReturn = value; }
            get{ return m_bigPReturn; }
        }        
        private string m_sPReturn = string.Empty;          
        public string sPReturn
        {
            set{ m_sPReturn = value; }
            get{ return m_sPReturn; }
        }        
        /// <summary>
        /// IsOver is a string and the only field with a non-empty default, "0". The setter accepts
        /// any string, null included, so code that tests it must compare text.
        /// </summary>
        private string m_IsOver = "0";          
        public string IsOver
        {
            set{ m_IsOver = value; }
            get{ return m_IsOver; }
        }        
        private string m_concedeResult = string.Empty;          
        public string concedeResult
        {
            set{ m_concedeResult = value; }
            get{ return m_concedeResult; }
        }        
        private string m_bsResult = string.Empty;          
        public string bsResult
        {
            set{ m_bsResult = value; }
            get{ return m_bsResult; }
        }        
        /// <summary>
        /// score is plain text, and this class does not split it into per-team numbers.
        /// </summary>
        private string m_score = string.Empty;          
        public string score
        {
            set{ m_score = value; }
            get{ return m_score; }
        }        
        private DateTime m_OverTime = DateTime.MinValue;          
        public DateTime OverTime
        {
            set{ m_OverTime = value; }
            get{ return m_OverTime; }
        }        
        #endregion
    }
}
