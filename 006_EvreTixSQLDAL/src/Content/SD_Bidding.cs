/*
 * Reads and writes rows of the ZL_BiddingPlatform table through SqlHelper, with M_Bidding as the
 * row model. The insert turns an M_Bidding into parameters with GetParameters and returns the new
 * row ID. Each of the three list queries opens a SqlDataReader, passes it to GetList to build
 * M_Bidding objects, and then closes it if GetList has not. GetBiddingAll counts the distinct
 * bidders on one FK_GeneralID, and UpdateGetBidFlag rewrites the flag of one row found by its
 * BiddingPlatformID. GetList closes the reader it is given, so that reader cannot be read again
 * afterwards.
 */
using System;
using System.Collections.Generic;
using EvreTix.IDAL.Content;
using EvreTix.Model.Content;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL.Content
{
    /// <summary>
    /// Implements ID_Bidding with plain SQL text and has no fields, so each call opens its own
    /// command through SqlHelper and carries nothing over to the next call.
    /// </summary>
    public class SD_Bidding : ID_Bidding
    {
        /// <summary>
        /// 根据FK_GeneralID 添加数据
        /// </summary>
        public int GetInsertBidding(EvreTix.Model.Content.M_Bidding mb)
        {
            // Like the other inserts in this layer, select @@IDENTITY follows the insert, so
            // ExecuteScalar returns the new row ID. @BiddingPlatformID is sent but not used.
            string sqlStr = "INSERT INTO[dbo].[ZL_BiddingPlatform]([FK_GeneralID],[FK_UserID],[UserDescription],[BidPrices],[GetBidFlag],[User_QQ],[User_Tel],[Adjunct],[OverTime],[SendContentFlag],[CreateTime],[BidingDays])values(@FK_GeneralID,@FK_UserID,@UserDescription,@BidPrices,@GetBidFlag,@User_QQ,@User_Tel,@Adjunct,@OverTime,@SendContentFlag,@CreateTime,@BidingDays);select @@IDENTITY";
            // SqlClient binds parameters by name, so each name built in GetParameters must match
            // an @name in the INSERT text, while the position in the array does not matter to the
            // server.
            SqlParameter[] parameters = GetParameters(mb);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, parameters));
        }
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<M_Bidding> GetContentList(int UserID)
        {
            // The UserID argument is compared with FK_GeneralID, not with FK_UserID, so the list
            // holds every bid on one general entry from all users. An ID with no bids gives an
            // empty list.
            string sqlstr = "SELECT * FROM zl_biddingplatform WHERE FK_GeneralID=@UserID";
            SqlParameter parameter = new SqlParameter("@UserID", SqlDbType.Int, 4);
            parameter.Value = UserID;
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, parameter);
            List<M_Bidding> list = GetList(reader);
            // GetList closes the reader before it returns, so IsClosed is normally true by here,
            // and this check keeps Close from being called a second time.
            if (!reader.IsClosed)
            {
                reader.Close();
                reader.Dispose();
            }
            return list;
        }
        /// <summary>
        /// 判断是否有人抢标
        /// </summary>
        public int GetBiddingAll(int FK_GeneralID)
        {
            // count(distinct FK_UserID) counts bidders, not bids. Three rows for FK_GeneralID 5
            // placed by users 10, 10 and 12 give 2, and with no rows COUNT gives 0.
            string sqlStr = "select count(distinct FK_UserID) from ZL_BiddingPlatform where FK_GeneralID=@FK_GeneralID";
            SqlParameter parameter = new SqlParameter("@FK_GeneralID", SqlDbType.Int, 4);
            parameter.Value = FK_GeneralID;
            // COUNT always yields one row, so the scalar is a number even for an FK_GeneralID that
            // has never been bid on. It is turned into text and then parsed back to an int.
            int sum = Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, parameter).ToString());
            return sum;
        }
        /// <summary>
        /// 获取标的发布人
        /// </summary>
        public List<M_Bidding> GetBidFlagg(int FK_UserID, int FK_GeneralID)
        {
            // Both columns must match, so the list holds only the bids one user placed on one
            // general entry. Several rows come back if that user bid more than once.
            string sqlStr = "SELECT * FROM ZL_BiddingPlatform WHERE FK_UserID=@FK_UserID AND FK_GeneralID=@FK_GeneralID";
            SqlParameter[] parameter = { 
                                    new SqlParameter("@FK_UserID",SqlDbType.Int,4),
                                    new SqlParameter("@FK_GeneralID",SqlDbType.Int,4)
                };
            parameter[0].Value = FK_UserID;
            parameter[1].Value = FK_GeneralID;
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sqlStr, parameter);
            List<M_Bidding> list = GetList(reader);
            if (!reader.IsClosed)
            {
                reader.Close();
                reader.Dispose();
            }
            return list;
        }
        /// <summary>
        /// 获取标的详细信息
        /// </summary>
        public List<M_Bidding> GetContentListBid(int BiddingPlatformID)
        {
            // Looks up rows by BiddingPlatformID but still returns a list, which is empty when no
            // row has that ID.
            string sqlstr = "SELECT * FROM zl_biddingplatform WHERE BiddingPlatformID=@BiddingPlatformID";
            SqlParameter parameter = new SqlParameter("@BiddingPlatformID", SqlDbType.Int, 4);
            parameter.Value = BiddingPlatformID;
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, parameter);
            List<M_Bidding> list = GetList(reader);
            if (!reader.IsClosed)
            {
                reader.Close();
                reader.Dispose();
            }
            return list;
        }
        /// <summary>
        /// 修改GetBidFlag
        /// </summary>
        public int UpdateGetBidFlag(int BiddingPlatformID, int GetBidFlag)
        {
            // Only GetBidFlag changes. The value is written as given, with no range check, and
            // whatever SqlHelper.ExecuteNonQuery returns is passed straight back.
            string strSql = "update [ZL_BiddingPlatform] set [GetBidFlag]=@GetBidFlag where BiddingPlatformID =@BiddingPlatformID";
            SqlParameter[] parameters = {
                    new SqlParameter("@BiddingPlatformID", SqlDbType.Int,4),
                    new SqlParameter("@GetBidFlag", SqlDbType.Int,4)};
            parameters[0].Value = BiddingPlatformID;
            parameters[1].Value = GetBidFlag;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// 数据返回类型 用于GetContentList()、GetBidFlagg()和GetContentListBid()
        /// </summary>
        public List<M_Bidding> GetList(SqlDataReader reader)
        {
            // An empty result gives an empty list, never null.
            List<M_Bidding> list = new List<M_Bidding>();
            if (reader.HasRows)
            {
                // Each pass maps the current row into a new M_Bidding, so the list keeps the order
                // in which the server returns the rows.
                while (reader.Read())
                {
                    M_Bidding mb = new M_Bidding();
                    // These columns go through ToString before being parsed. A NULL column
                    // therefore becomes an empty string, Convert.ToInt32 throws FormatException,
                    // and the whole call fails.
                    mb.BiddingPlatformID = Convert.ToInt32(reader["BiddingPlatformID"].ToString());
                    mb.FK_GeneralID = Convert.ToInt32(reader["FK_GeneralID"].ToString());
                    mb.FK_UserID = Convert.ToInt32(reader["FK_UserID"].ToString());
                    mb.UserDescription = reader["UserDescription"].ToString();
                    // BidPrices is parsed from its text using the current culture's number format.
                    // For example, a stored 12.5 becomes "12.5" and then 12.5f where the culture
                    // uses a dot for decimals.
                    mb.BidPrices = float.Parse(reader["BidPrices"].ToString());
                    mb.GetBidFlag = Convert.ToInt32(reader["GetBidFlag"].ToString());
                    mb.User_QQ = reader["User_QQ"].ToString();
                    mb.User_Tel = reader["User_Tel"].ToString();
                    mb.Adjunct = reader["Adjunct"].ToString();
                    // OverTime, SendContentFlag and BidingDays are converted straight from the
                    // column object without ToString. A NULL in any of them makes Convert throw
                    // InvalidCastException.
                    mb.OverTime = Convert.ToDateTime(reader["OverTime"]);
                    mb.SendContentFlag = Convert.ToInt32(reader["SendContentFlag"]);
                    mb.CreateTime = Convert.ToDateTime(reader["CreateTime"].ToString());
                    mb.BidingDays = Convert.ToInt32(reader["BidingDays"]);
                    list.Add(mb);
                }
            }
            // Closing here also ends the reader for the caller, and the callers' IsClosed checks
            // depend on this.
            if (!reader.IsClosed)
            {
                reader.Close();
            }
            return list;
        }
        /// <summary>
        /// Builds the thirteen insert parameters and sets each Value by index. The declaration
        /// order and the index assignments below must stay aligned when a column is added or
        /// removed.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.Content.M_Bidding mb)
        {
            SqlParameter[] parameters = {
					    new SqlParameter("@BiddingPlatformID", SqlDbType.Int,4),
					    new SqlParameter("@FK_GeneralID", SqlDbType.Int,4),
					    new SqlParameter("@FK_UserID", SqlDbType.Int,4),
					    new SqlParameter("@UserDescription", SqlDbType.VarChar,50),
					    new SqlParameter("@BidPrices", SqlDbType.Float),
					    new SqlParameter("@GetBidFlag", SqlDbType.Int,4),
					    new SqlParameter("@User_QQ", SqlDbType.VarChar,50),
					    new SqlParameter("@User_Tel", SqlDbType.VarChar,50),
					    new SqlParameter("@Adjunct", SqlDbType.VarChar,50),
					    new SqlParameter("@OverTime", SqlDbType.DateTime),
					    new SqlParameter("@SendContentFlag", SqlDbType.Int,4),
					    new SqlParameter("@CreateTime", SqlDbType.DateTime),
                        new SqlParameter("@BidingDays", SqlDbType.Int, 4)
                        };
            parameters[0].Value = mb.BiddingPlatformID;
            parameters[1].Value = mb.FK_GeneralID;
            parameters[2].Value = mb.FK_UserID;
            parameters[3].Value = mb.UserDescription;
            parameters[4].Value = mb.BidPrices;
            parameters[5].Value = mb.GetBidFlag;
            parameters[6].Value = mb.User_QQ;
            parameters[7].Value = mb.User_Tel;
            parameters[8].Value = mb.Adjunct;
            parameters[9].Value = mb.OverTime;
            parameters[10].Value = mb.SendContentFlag;
            parameters[11].Value = mb.CreateTime;
            parameters[12].Value = mb.BidingDays;
            return parameters;
        }
    }
}
