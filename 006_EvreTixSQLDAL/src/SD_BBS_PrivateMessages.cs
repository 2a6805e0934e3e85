/*
 * Reads and writes private-message rows in ZL_BBS_PrivateMessages, mapping them to and from
 * M_BBS_PrivateMessages. GetInsert and GetUpdate bind the same nine parameters from GetParameters.
 * The INSERT names eight columns and leaves MessageID out, while the UPDATE uses MessageID only in
 * its WHERE clause. Single-row reads pass through GetInfoFromReader, and Select_All hands back the
 * raw table. The read, recipient-delete and sender-delete states are Int columns, and the class
 * keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    using EvreTix.IDAL;
   
	/// <summary>
	/// 数据访问类:SD_BBS_PrivateMessages
	/// </summary>
	public class SD_BBS_PrivateMessages:ID_BBS_PrivateMessages
	{
		public SD_BBS_PrivateMessages()
		{}

		#region  BasicMethod

        #region GetInsert
        /// <summary>
        /// Stores a new message from the model: sender, recipient, subject, body, the three Int
        /// status columns and CreateTime. The int return value is ExecuteSql's result converted by
        /// PlugHelper.ObjectToInt32.
        /// </summary>
        public int GetInsert(M_BBS_PrivateMessages bbsprivatemessages)
        {
            string sql="INSERT INTO [dbo].[ZL_BBS_PrivateMessages] ([SenderUserName],[RecipientUserName],[Subject],[Body],[IsRead],[IsRecipientDelete],[IsSenderDelete],[CreateTime]) VALUES (@SenderUserName,@RecipientUserName,@Subject,@Body,@IsRead,@IsRecipientDelete,@IsSenderDelete,@CreateTime)";
            
            SqlParameter[] Parameters = GetParameters(bbsprivatemessages);
            return  PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sql, Parameters));
        }
        #endregion
        
        #region GetUpdate
        /// <summary>
        /// Rewrites every data column, including CreateTime and the three status columns, of the
        /// message whose MessageID matches the model. To change one field, the model should first
        /// be loaded, e.g. with GetSelect, or the other columns take whatever values the model
        /// happens to hold.
        /// </summary>
        public bool GetUpdate(M_BBS_PrivateMessages bbsprivatemessages)
        {
            string sql="UPDATE [dbo].[ZL_BBS_PrivateMessages] SET [SenderUserName] = @SenderUserName,[RecipientUserName] = @RecipientUserName,[Subject] = @Subject,[Body] = @Body,[IsRead] = @IsRead,[IsRecipientDelete] = @IsRecipientDelete,[IsSenderDelete] = @IsSenderDelete,[CreateTime] = @CreateTime WHERE [MessageID] = @MessageID";
            
            SqlParameter[] Parameters = GetParameters(bbsprivatemessages);
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region DeleteByGroupID
        /// <summary>
        /// Removes the message row with the given MessageID outright. This delete does not read or
        /// depend on the IsRecipientDelete and IsSenderDelete columns.
        /// </summary>
        public bool DeleteByGroupID(int MessageID)
        {
            string sql="DELETE FROM [dbo].[ZL_BBS_PrivateMessages] WHERE [MessageID] = @MessageID";
            
            SqlParameter[] Parameters = new SqlParameter[]
            {
new SqlParameter("@MessageID", SqlDbType.Int,4){Value = MessageID}}
;
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region GetSelect
        /// <summary>
        /// Looks up a message by MessageID. When nothing matches, a newly constructed model is
        /// returned in place of null.
        /// </summary>
        public M_BBS_PrivateMessages GetSelect(int MessageID)
        {
            string sql="SELECT [MessageID],[SenderUserName],[RecipientUserName],[Subject],[Body],[IsRead],[IsRecipientDelete],[IsSenderDelete],[CreateTime] FROM [dbo].[ZL_BBS_PrivateMessages] WHERE [MessageID] = @MessageID";
            
            SqlParameter[] Parameters = new SqlParameter[]
			{
new SqlParameter("@MessageID", SqlDbType.Int,4){Value = MessageID}}
;

            // On the found path the reader is closed inside GetInfoFromReader. The using block
            // still disposes it on both the found and not-found paths.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, Parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                   
                    return new M_BBS_PrivateMessages();
                }
            }
            
        }
        #endregion
        
        #region Select_All
        /// <summary>
        /// Loads every message, with all nine columns including Body, into one DataTable. There is
        /// no filter, so the result grows with the number of stored messages.
        /// </summary>
        public DataTable Select_All()
        {
            string sql="SELECT [MessageID],[SenderUserName],[RecipientUserName],[Subject],[Body],[IsRead],[IsRecipientDelete],[IsSenderDelete],[CreateTime] FROM [dbo].[ZL_BBS_PrivateMessages]";
            
            SqlParameter[] Parameters = null;

            return PlugHelper.ExecuteTable(CommandType.Text, sql, Parameters);

        }

        #endregion
        
        #region GetParameters
        /// <summary>
        /// Binds all nine values: MessageID and the three status columns as 4-byte Int, both user
        /// names as NVarChar(50), Subject as NVarChar(255), Body as NText without a size, and
        /// CreateTime as 8-byte DateTime. Update uses all nine, while insert's SQL references eight
        /// of them.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_PrivateMessages BBS_PrivateMessagesinfo)
        {
            SqlParameter[] Parameters = new SqlParameter[]
            {    new SqlParameter("@MessageID", SqlDbType.Int,4){Value = BBS_PrivateMessagesinfo.MessageID},
                 new SqlParameter("@SenderUserName", SqlDbType.NVarChar,50){Value = BBS_PrivateMessagesinfo.SenderUserName},
                 new SqlParameter("@RecipientUserName", SqlDbType.NVarChar,50){Value = BBS_PrivateMessagesinfo.RecipientUserName},
                 new SqlParameter("@Subject", SqlDbType.NVarChar,255){Value = BBS_PrivateMessagesinfo.Subject},
                 new SqlParameter("@Body", SqlDbType.NText){Value = BBS_PrivateMessagesinfo.Body},
                 new SqlParameter("@IsRead", SqlDbType.Int,4){Value = BBS_PrivateMessagesinfo.IsRead},
                 new SqlParameter("@IsRecipientDelete", SqlDbType.Int,4){Value = BBS_PrivateMessagesinfo.IsRecipientDelete},
                 new SqlParameter("@IsSenderDelete", SqlDbType.Int,4){Value = BBS_PrivateMessagesinfo.IsSenderDelete},
                 new SqlParameter("@CreateTime", SqlDbType.DateTime,8){Value = BBS_PrivateMessagesinfo.CreateTime}};

            return Parameters;
        }
        #endregion
        
        #region GetInfoFromReader
        /// <summary>
        /// Fills the model from the current row by column name, so the column order in the SELECT
        /// does not matter. ToString turns a NULL column into an empty string. MessageID and the
        /// status columns then go through DataConverter.CLng, and CreateTime goes through
        /// DataConverter.CDate. The reader is closed and disposed before returning.
        /// </summary>
        private static M_BBS_PrivateMessages GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_PrivateMessages BBS_PrivateMessagesinfo = new M_BBS_PrivateMessages();
            
            BBS_PrivateMessagesinfo.MessageID = DataConverter.CLng(rdr["MessageID"].ToString());
            BBS_PrivateMessagesinfo.SenderUserName = rdr["SenderUserName"].ToString();
            BBS_PrivateMessagesinfo.RecipientUserName = rdr["RecipientUserName"].ToString();
            BBS_PrivateMessagesinfo.Subject = rdr["Subject"].ToString();
            BBS_PrivateMessagesinfo.Body = rdr["Body"].ToString();
            BBS_PrivateMessagesinfo.IsRead = DataConverter.CLng(rdr["IsRead"].ToString());
            BBS_PrivateMessagesinfo.IsRecipientDelete = DataConverter.CLng(rdr["IsRecipientDelete"].ToString());
            BBS_PrivateMessagesinfo.IsSenderDelete = DataConverter.CLng(rdr["IsSenderDelete"].ToString());
            BBS_PrivateMessagesinfo.CreateTime = DataConverter.CDate(rdr["CreateTime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_PrivateMessagesinfo;
        }
        #endregion
        
        #region GetInfoFromDataTable
        /// <summary>
        /// Does the same mapping as GetInfoFromReader, but from row 0 of a DataTable with these
        /// columns, such as one from Select_All. An empty table leaves the model as constructed.
        /// </summary>
        private static M_BBS_PrivateMessages GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_PrivateMessages BBS_PrivateMessagesinfo = new M_BBS_PrivateMessages();
            if (Rowsinfo.Rows.Count > 0)
            {
                
                BBS_PrivateMessagesinfo.MessageID = DataConverter.CLng(Rowsinfo.Rows[0]["MessageID"].ToString());
                BBS_PrivateMessagesinfo.SenderUserName = Rowsinfo.Rows[0]["SenderUserName"].ToString();
                BBS_PrivateMessagesinfo.RecipientUserName = Rowsinfo.Rows[0]["RecipientUserName"].ToString();
                BBS_PrivateMessagesinfo.Subject = Rowsinfo.Rows[0]["Subject"].ToString();
                BBS_PrivateMessagesinfo.Body = Rowsinfo.Rows[0]["Body"].ToString();
                BBS_PrivateMessagesinfo.IsRead = DataConverter.CLng(Rowsinfo.Rows[0]["IsRead"].ToString());
                BBS_PrivateMessagesinfo.IsRecipientDelete = DataConverter.CLng(Rowsinfo.Rows[0]["IsRecipientDelete"].ToString());
                BBS_PrivateMessagesinfo.IsSenderDelete = DataConverter.CLng(Rowsinfo.Rows[0]["IsSenderDelete"].ToString());
                BBS_PrivateMessagesinfo.CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
            }
            return BBS_PrivateMessagesinfo;
        }
        #endregion

        #endregion  BasicMethod
	}
}
