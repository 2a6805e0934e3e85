/*
 * Returns the newest rows of ZL_CommonModel, ordered by generalid descending. It also holds
 * helpers that turn an M_Comment into nine named SqlParameters and turn a reader row back into an
 * M_Comment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;


namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SiteMap
	/// </summary>
    public class SD_SiteMap : ID_SiteMap
    {

        #region 构造函数
		public SD_SiteMap()
		{ }				
		#endregion
		/// <summary>
		/// 读取最近的地图资料
		/// </summary>
		/// <returns></returns>
		public DataTable SelectSIteMap(int num)
		{
		  // num is concatenated into the TOP clause. With num = 10 the text becomes SELECT TOP 10
		  // * … and the ten rows with the highest generalid come back. The statement runs as plain
		  // text with no parameters.
		  string strSelect="SELECT TOP "+num+" * FROM ZL_CommonModel ORDER BY generalid desc";
		  return SqlHelper.ExecuteTable(CommandType.Text,strSelect, null);
		}
        #region 公共参数
        /// <summary>
        /// 为评论加入参数
        /// </summary>
        /// <param name="commentInfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Comment commentInfo)
        {
            // Values are assigned by index, so the array order here and the nine assignments below
            // must stay aligned. Title holds up to 255 characters and Contents up to 300.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@CommentID", SqlDbType.Int),
					new SqlParameter("@GeneralID", SqlDbType.Int),
					new SqlParameter("@Title", SqlDbType.NVarChar,255),
					new SqlParameter("@Contents", SqlDbType.NVarChar,300),
					new SqlParameter("@Audited", SqlDbType.Bit),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@CommentTime", SqlDbType.DateTime),
					new SqlParameter("@Score", SqlDbType.Int),
					new SqlParameter("@PK", SqlDbType.Bit)};
		
		parameters[0].Value = commentInfo.CommentID;	
		parameters[1].Value = commentInfo.GeneralID;			
		parameters[2].Value = commentInfo.Title;
        parameters[3].Value = commentInfo.Contents;
        parameters[4].Value = commentInfo.Audited;
        parameters[5].Value = commentInfo.UserID;
        parameters[6].Value = commentInfo.CommentTime;
        parameters[7].Value = commentInfo.Score;
        parameters[8].Value = commentInfo.PK;
		
            return parameters;
        }
        /// <summary>
        /// 得到评论记录集
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static EvreTix.Model.M_Comment GetInfoFromReader(SqlDataReader rdr)
        {
			EvreTix.Model.M_Comment commentInfo = new EvreTix.Model.M_Comment();
		
		// Numeric and date columns are passed to DataConverter as raw objects. The two bit
		// columns, Audited and PK, are turned into strings first and then given to CBool.
		commentInfo.CommentID = DataConverter.CLng(rdr["CommentID"]);
        commentInfo.GeneralID = DataConverter.CLng(rdr["GeneralID"]);
		commentInfo.Title = rdr["Title"].ToString();
		commentInfo.Contents = rdr["Contents"].ToString();
        commentInfo.Audited = DataConverter.CBool(rdr["Audited"].ToString());
		commentInfo.UserID = DataConverter.CLng(rdr["UserID"]);
        commentInfo.CommentTime = DataConverter.CDate(rdr["CommentTime"]);
        commentInfo.Score = DataConverter.CLng(rdr["Score"]);
        commentInfo.PK = DataConverter.CBool(rdr["PK"].ToString());	
			// Unlike the other row readers in this layer, this one leaves the reader open, so
			// closing it stays with the caller.
			return commentInfo;	
		}
        #endregion
    }
}
