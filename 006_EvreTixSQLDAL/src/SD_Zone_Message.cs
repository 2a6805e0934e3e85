/*
 * Persists M_Zone_Message records in ZL_Zone_Message, keyed by ID, with parameterized insert,
 * update, delete and single-row select, plus two queries that return a DataTable. GetParameters
 * binds every model field for both writes, and GetInfoFromReader maps the row that GetSelect
 * finds. SelectWhere assembles a query from caller-supplied SQL fragments. No state is shared
 * between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.Common;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Implements ID_Zone_Message. A row holds UserID, MsgContent, ReplyID, AddTime and ConType
	/// under an ID the table generates.
	/// </summary>
	public  class SD_Zone_Message : ID_Zone_Message
	{
        // 构造函数
        public SD_Zone_Message()
        {  
        }

        /// <summary>
        /// ZL_Zone_Message Add one record
        /// </summary>
        public int GetInsert(M_Zone_Message zonemessage)
        {
            // Sends two statements in one batch: the INSERT, then select @@IDENTITY, whose single
            // value ExecuteScalar returns. The method therefore yields the last identity value
            // generated in the session, converted by ObjectToInt32. ID is not in the column list,
            // so the model's ID is ignored here.
            string cmdText = "INSERT INTO [dbo].[ZL_Zone_Message] ([UserID],[MsgContent],[ReplyID],[AddTime],[ConType]) VALUES (@UserID,@MsgContent,@ReplyID,@AddTime,@ConType);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(zonemessage);
		    return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, cmdText, parameters));
        }

        /// <summary>
        /// ZL_Zone_Message Update one record
        /// </summary>
        public bool GetUpdate(M_Zone_Message zonemessage)
        {
            // Rewrites every data column of the row with the model's ID. Only the WHERE clause
            // picks the row, so the model must carry the stored ID.
            string cmdText = "UPDATE [dbo].[ZL_Zone_Message] SET [UserID] = @UserID,[MsgContent] = @MsgContent,[ReplyID] = @ReplyID,[AddTime] = @AddTime,[ConType] = @ConType WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(zonemessage);
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_Zone_Message delete one record
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // Deletes by the message's own ID. This statement does not touch rows whose ReplyID
            // points at it.
            string cmdText = "DELETE FROM [dbo].[ZL_Zone_Message] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ID", SqlDbType.Int, 4),};
			parameters[0].Value = ID;
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_Zone_Message Select one record
        /// </summary>
        public M_Zone_Message GetSelect(int ID)
        {
            string cmdText = "SELECT [ID],[UserID],[MsgContent],[ReplyID],[AddTime],[ConType] FROM [dbo].[ZL_Zone_Message] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ID", SqlDbType.Int, 4),};
			parameters[0].Value = ID;
			using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
			{
				// A missing row yields a default M_Zone_Message, not null.
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
                else
                {
                    return new M_Zone_Message();
                }
			}
        }

        /// <summary>
        /// ZL_Zone_Message Select ALL
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ID],[UserID],[MsgContent],[ReplyID],[AddTime],[ConType] FROM [dbo].[ZL_Zone_Message]";
            // Returns all messages with no filter or ordering.
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// ZL_Zone_Message Select Where
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // Splices the three caller strings into the SQL text as given, with no bound
            // parameters. For example, select "ID,MsgContent", where "UserID=5" and order "AddTime
            // desc" produce SELECT ID,MsgContent FROM [dbo].[ZL_Zone_Message]  where UserID=5
            // order by AddTime desc.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT " + select + " ");
            strSql.Append("FROM [dbo].[ZL_Zone_Message] ");
            // A null or empty where or order drops that clause. The select string is always
            // inserted, so it must name at least one column or *.
            if (!string.IsNullOrEmpty(where))
            {
                strSql.Append(" where " + where);
            }
            if (!string.IsNullOrEmpty(order))
            {
                strSql.Append(" order by " + order);
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql.ToString(), null);
        }

        /// <summary>
        /// common relative call parameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_Zone_Message Zone_Messageinfo)
        {
            // @ID comes first in this array. Parameters bind by name, but the indexes below must
            // still follow this order. MsgContent is declared with size 1000.
            SqlParameter[] parameters = {
			new SqlParameter("@ID", SqlDbType.Int,4),
			new SqlParameter("@UserID", SqlDbType.Int,4),
			new SqlParameter("@MsgContent", SqlDbType.NVarChar,1000),
			new SqlParameter("@ReplyID", SqlDbType.Int,4),
			new SqlParameter("@AddTime", SqlDbType.DateTime,8),
			new SqlParameter("@ConType", SqlDbType.Int,4)};
			// @ID is bound for both writes but read only by the UPDATE's WHERE clause.
			parameters[0].Value = Zone_Messageinfo.ID;
			parameters[1].Value = Zone_Messageinfo.UserID;
			parameters[2].Value = Zone_Messageinfo.MsgContent;
			parameters[3].Value = Zone_Messageinfo.ReplyID;
			parameters[4].Value = Zone_Messageinfo.AddTime;
			parameters[5].Value = Zone_Messageinfo.ConType;
			return parameters; 
        }

        /// <summary>
        /// Reads columns by name. MsgContent uses ToString, so a NULL becomes the empty string,
        /// while the numeric and date columns go through DataConverter. The reader is closed before
        /// returning, so call this only after Read has returned true.
        /// </summary>
        private static M_Zone_Message GetInfoFromReader(SqlDataReader rdr)
        {
            M_Zone_Message  Zone_Messageinfo = new M_Zone_Message();
            Zone_Messageinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Zone_Messageinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Zone_Messageinfo.MsgContent = rdr["MsgContent"].ToString();
            Zone_Messageinfo.ReplyID = DataConverter.CLng(rdr["ReplyID"].ToString());
            Zone_Messageinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Zone_Messageinfo.ConType = DataConverter.CLng(rdr["ConType"].ToString());
            rdr.Close();
            rdr.Dispose();
            return Zone_Messageinfo;
        }

        /// <summary>
        /// Maps the first row only; other rows are ignored. An empty table gives a model with
        /// default values.
        /// </summary>
        private static M_Zone_Message GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Zone_Message Zone_Messageinfo = new M_Zone_Message();
            if (Rowsinfo.Rows.Count > 0)
            {
	            Zone_Messageinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
	            Zone_Messageinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
	            Zone_Messageinfo.MsgContent = Rowsinfo.Rows[0]["MsgContent"].ToString();
	            Zone_Messageinfo.ReplyID = DataConverter.CLng(Rowsinfo.Rows[0]["ReplyID"].ToString());
	            Zone_Messageinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
	            Zone_Messageinfo.ConType = DataConverter.CLng(Rowsinfo.Rows[0]["ConType"].ToString());
            }
            return Zone_Messageinfo;
        }

        #region extended code

        #endregion
    }
}
