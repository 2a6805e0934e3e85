/*
 * Stores poll records for M_BBS_Votes in the ZL_BBS_Votes table through PlugHelper, using fixed
 * SQL text and named parameters. GetParameters feeds both the insert and the update, and it puts
 * @VotesID last, the same position VotesID holds in both SELECT lists. Reads go through
 * GetInfoFromReader, which fills a new model from the current reader row and closes the reader.
 * Select_All hands back the table unmapped.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_BBS_Votes : ID_BBS_Votes
    {
        public SD_BBS_Votes() { }
        public int GetInsert(M_BBS_Votes bbsvotes) {
            // No VotesID column is written here, so the @VotesID value that GetParameters supplies
            // goes unused in this statement.
            string strSQL = "INSERT INTO [dbo].[ZL_BBS_Votes] ([ThreadID],[IsMultiplePoll],[Expiry],[Items],[Result],[BallotUserList],[BallotIPList]) VALUES (@ThreadID,@IsMultiplePoll,@Expiry,@Items,@Result,@BallotUserList,@BallotIPList)";
	        SqlParameter[] parameters = GetParameters(bbsvotes);
	        return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(strSQL, parameters));
        }
        public bool GetUpdate(M_BBS_Votes bbsvotes) {
            // Rewrites all seven data columns of the row whose VotesID equals the model's VotesID.
            // Whatever the model holds, including fields the caller never set, replaces the stored
            // values.
            string strSQL = "UPDATE [dbo].[ZL_BBS_Votes] SET [ThreadID] = @ThreadID,[IsMultiplePoll] = @IsMultiplePoll,[Expiry] = @Expiry,[Items] = @Items,[Result] = @Result,[BallotUserList] = @BallotUserList,[BallotIPList] = @BallotIPList WHERE [VotesID] = @VotesID";
	        SqlParameter[] parameters = GetParameters(bbsvotes);
	        return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        /// <summary>
        /// Removes the row by VotesID and passes on PlugHelper.ExecuteSql's bool unchanged.
        /// </summary>
        public bool DeleteByGroupID(int VotesID) {
            string strSQL = "DELETE FROM [dbo].[ZL_BBS_Votes] WHERE [VotesID] = @VotesID";
            SqlParameter[] parameters = {  new SqlParameter("@VotesID", SqlDbType.Int,4) };
            parameters[0].Value = VotesID;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        public M_BBS_Votes GetSelect(int VotesID) {
            string strSQL = "SELECT [ThreadID],[IsMultiplePoll],[Expiry],[Items],[Result],[BallotUserList],[BallotIPList],[VotesID] FROM [dbo].[ZL_BBS_Votes] WHERE [VotesID] = @VotesID";
            SqlParameter[] parameters = {  new SqlParameter("@VotesID", SqlDbType.Int,4) };
            parameters[0].Value = VotesID;
            // The using block disposes the reader even on the found path, where GetInfoFromReader
            // has already closed it.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // A miss returns a new, empty M_BBS_Votes instead of null. Only the first matching
                // row is ever mapped.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_BBS_Votes();
                }
            }
        }
        public DataTable Select_All() {
            // Returns the raw rows with VotesID as the last column, the same column order as
            // GetSelect's query.
            string strSQL = "SELECT [ThreadID],[IsMultiplePoll],[Expiry],[Items],[Result],[BallotUserList],[BallotIPList],[VotesID] FROM [dbo].[ZL_BBS_Votes]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, null);
        }
        /// <summary>
        /// The four NText parameters have no size, so each takes its length from the string
        /// assigned to it. The Value lines must keep the array's index order, with VotesID at index
        /// 7.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_Votes BBS_Votesinfo) {
	        SqlParameter[] parameters = { 
			        new SqlParameter("@ThreadID", SqlDbType.Int,4) ,            
                        new SqlParameter("@IsMultiplePoll", SqlDbType.Int,4) ,            
                        new SqlParameter("@Expiry", SqlDbType.DateTime,8) ,            
                        new SqlParameter("@Items", SqlDbType.NText) ,            
                        new SqlParameter("@Result", SqlDbType.NText) ,            
                        new SqlParameter("@BallotUserList", SqlDbType.NText) ,            
                        new SqlParameter("@BallotIPList", SqlDbType.NText) ,            
                        new SqlParameter("@VotesID", SqlDbType.Int,4) };            
            
        
            parameters[0].Value = BBS_Votesinfo.ThreadID;            
            parameters[1].Value = BBS_Votesinfo.IsMultiplePoll;            
            parameters[2].Value = BBS_Votesinfo.Expiry;            
            parameters[3].Value = BBS_Votesinfo.Items;            
            parameters[4].Value = BBS_Votesinfo.Result;            
            parameters[5].Value = BBS_Votesinfo.BallotUserList;            
            parameters[6].Value = BBS_Votesinfo.BallotIPList;            
            parameters[7].Value = BBS_Votesinfo.VotesID;            
            return parameters;
        }

        /// <summary>
        /// Reads columns by name from the row the caller has positioned, so the SELECT's column
        /// order does not matter. Numbers and the Expiry date go through ToString and
        /// DataConverter, and the text fields are taken as plain strings. Closing the reader here
        /// ends its use for the caller.
        /// </summary>
        private static M_BBS_Votes GetInfoFromReader(SqlDataReader rdr) {
            M_BBS_Votes mlist = new M_BBS_Votes();
            mlist.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());        
            mlist.IsMultiplePoll = DataConverter.CLng(rdr["IsMultiplePoll"].ToString());        
            mlist.Expiry = DataConverter.CDate(rdr["Expiry"].ToString());        
            mlist.Items = rdr["Items"].ToString();        
            mlist.Result = rdr["Result"].ToString();        
            mlist.BallotUserList = rdr["BallotUserList"].ToString();        
            mlist.BallotIPList = rdr["BallotIPList"].ToString();        
            mlist.VotesID = DataConverter.CLng(rdr["VotesID"].ToString());

            rdr.Close();
            rdr.Dispose();
            return mlist;
        }

        private static M_BBS_Votes GetInfoFromDataTable(DataTable Rowsinfo) {
            M_BBS_Votes mlist = new M_BBS_Votes();
            if (Rowsinfo.Rows.Count > 0)
            {
                mlist.ThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());        
                mlist.IsMultiplePoll = DataConverter.CLng(Rowsinfo.Rows[0]["IsMultiplePoll"].ToString());        
                mlist.Expiry = DataConverter.CDate(Rowsinfo.Rows[0]["Expiry"].ToString());        
                mlist.Items = Rowsinfo.Rows[0]["Items"].ToString();        
                mlist.Result = Rowsinfo.Rows[0]["Result"].ToString();        
                mlist.BallotUserList = Rowsinfo.Rows[0]["BallotUserList"].ToString();        
                mlist.BallotIPList = Rowsinfo.Rows[0]["BallotIPList"].ToString();        
                mlist.VotesID = DataConverter.CLng(Rowsinfo.Rows[0]["VotesID"].ToString());
            }
            return mlist;
        }
    }
}
