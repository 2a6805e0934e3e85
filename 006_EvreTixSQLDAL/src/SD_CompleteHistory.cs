/*
 * Reads and writes rows of ZL_CompleteHistory, each carrying a user, a CompeteID, a bid type and
 * price, an IP and a time, through SqlHelper with inline parameterised SQL. Insert and update both
 * take their values from GetParameters, which maps every model field to a typed parameter.
 * Single-row reads hand the open reader to GetInfoFromReader, which builds the model and closes
 * the reader. List queries return DataTables, and most are sorted newest first by AddTime. When a
 * row is not found, the single-row reads return a new, unfilled M_CompleteHistory rather than
 * null, so callers cannot test the result for null.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_CompleteHistory : ID_CompleteHistory
    {
        public SD_CompleteHistory()
        { }
        #region ID_CompleteHistory 成员


        public int GetInsert(M_CompleteHistory completehistory)
        {
			// The batch ends with select @@IDENTITY, so ExecuteScalar yields the new row's
			// identity value, which ObjectToInt32 turns into the return value. GetParameters also
			// supplies @ID, but this statement never references it, so the model's ID has no
			// effect on insert.
			string CmdText = "INSERT INTO [dbo].[ZL_CompleteHistory] ([AddTime],[UserId],[BidType],[BidPrice],[IP],[ShopId],[CompeteID],[Remark],[ComeType],[CouType],[CState]) VALUES (@AddTime,@UserId,@BidType,@BidPrice,@IP,@ShopId,@CompeteID,@Remark,@ComeType,@CouType,@CState);select @@IDENTITY";
			SqlParameter[] parameters = GetParameters(completehistory);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, CmdText, parameters));
        }

        public bool GetUpdate(M_CompleteHistory completehistory)
        {
			// Every column except ID is overwritten from the model, so a caller should load the
			// full record first, or any fields left unset will replace the stored values. The row
			// is matched by the model's ID through the @ID parameter that insert leaves unused.
			string CmdText = "UPDATE [dbo].[ZL_CompleteHistory] SET [AddTime] = @AddTime,[UserId] = @UserId,[BidType] = @BidType,[BidPrice] = @BidPrice,[IP] = @IP,[ShopId] = @ShopId,[CompeteID] = @CompeteID,[Remark] = @Remark,[ComeType] = @ComeType,[CouType] = @CouType,[CState] = @CState WHERE [ID] = @ID";
			SqlParameter[] parameters = GetParameters(completehistory);
			return SqlHelper.ExecuteSql(CmdText, parameters);
        }

        /// <summary>
        /// Removes the one row whose ID column equals the argument; no group column takes part in
        /// the match.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
			string CmdText = "DELETE FROM [dbo].[ZL_CompleteHistory] WHERE [ID] = @ID";
			SqlParameter[] parameters ={
				new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			return SqlHelper.ExecuteSql(CmdText, parameters);
        }

        public M_CompleteHistory GetSelect(int ID)
        {
			string CmdText = "SELECT * FROM [dbo].[ZL_CompleteHistory] WHERE [ID] = @ID";
			SqlParameter[] parameters ={
				new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, CmdText, parameters))
			{
				// Only the first matching row is read. When there is none, an empty model is
				// returned instead of null.
				if (reader.Read())
				{
					// GetInfoFromReader closes and disposes this reader itself, so nothing may
					// read from it after this call.
					return GetInfoFromReader(reader);
				}
				else
				{
					return new M_CompleteHistory();
				}
			}
        }

        /// <summary>
        /// Returns every row with no filter and no order; null is passed because the query takes no
        /// parameters.
        /// </summary>
        public DataTable Select_All()
        {
            string CmdText = "SELECT * FROM [dbo].[ZL_CompleteHistory]";
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,null);
        }


        /// <summary>
        /// 查询指定的竞拍, 如UserID为0,则查询全部
        /// </summary>
        /// <param name="comID"></param>
        /// <returns></returns>
        public DataTable GetSelect(int comID, int userID)
        {
			// The competition is a parameter, while the user filter is appended as text from the
			// int. With userID 0 or negative the clause is dropped, so (5, 0) lists every record
			// for CompeteID 5, while (5, 12) adds AND UserId=12.
			string CmdText = "SELECT * FROM [dbo].[ZL_CompleteHistory] WHERE CompeteID=@CompeteID ";
			if (userID > 0) CmdText += " AND UserId=" + userID;
			// ORDER BY has to be appended after the optional AND clause, or the resulting SQL
			// would not parse.
			CmdText += " ORDER BY AddTime DESC";
			SqlParameter[] parameters ={
				new SqlParameter("@CompeteID",comID)			};
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,parameters);
        }

        /// <summary>
        /// 查询指定竞拍的最新一条记录, 如UserID为0,则不限用户
        /// </summary>
        /// <returns></returns>
        public M_CompleteHistory Select_ComidAndUserid(int comID, int userID)
        {
			// TOP 1 together with ORDER BY AddTime DESC picks the most recent record. With userID
			// above 0 it is that user's latest record in the competition; otherwise it is the
			// latest record from anyone. When rows tie on AddTime, the server chooses among them.
			string CmdText = "SELECT top 1 * FROM [dbo].[ZL_CompleteHistory] WHERE CompeteID=@CompeteID";
			if (userID > 0) CmdText += " AND UserId= " + userID;
			CmdText += " ORDER BY AddTime DESC";
			SqlParameter[] parameters ={
				new SqlParameter("@CompeteID",comID)			};
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, CmdText, parameters))
			{
				if (reader.Read())
				{
					return GetInfoFromReader(reader);
				}
				else
				{
					return new M_CompleteHistory();
				}
			}
        }

        /// <summary>
        /// 查询用户的竞拍记录
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable SelectByUserId(int userID)
        {
			// Unlike GetSelect(comID, userID), this lists one user's rows across all competitions,
			// newest first.
			string CmdText = "SELECT  * FROM [dbo].[ZL_CompleteHistory] WHERE UserId=@UserId ORDER BY AddTime DESC";
			SqlParameter[] parameters ={
				new SqlParameter("@UserId",userID)			};
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,parameters);
        }

        /// <summary>
        ///  用户参与拍卖
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public DataTable SelectByuseid(int userid)
        {
            // DISTINCT collapses repeated rows, so each CompeteID in which the user has any row
            // appears once. The table has that single column and no defined order.
            string CmdText = "SELECT distinct CompeteID FROM ZL_CompleteHistory WHERE  UserId=@UserId";
			SqlParameter[] parameters ={
				new SqlParameter("@UserId",userid)			};
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,parameters);
        }


        public DataTable SelectUsers(int comid)
        {
            // Each user with at least one row for the competition appears once, in a single userid
            // column and in no set order.
            string CmdText = "select distinct userid from ZL_CompleteHistory where CompeteID=@CompeteID";
			SqlParameter[] parameters ={
				new SqlParameter("@CompeteID",comid)			};
			return SqlHelper.ExecuteTable(CommandType.Text, CmdText,parameters);
        }
        #endregion

        #region  私有函数
        /// <summary>
        /// The Value assignments below go by array position, so adding a field means adding both an
        /// entry here and its matching index line. The NVarChar sizes set the lengths sent: 50 for
        /// IP and CouType, 500 for Remark.
        /// </summary>
        private static SqlParameter[] GetParameters(M_CompleteHistory CompleteHistoryinfo)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					new SqlParameter("@UserId", SqlDbType.Int,4),
					new SqlParameter("@BidType", SqlDbType.Int,4),
					new SqlParameter("@BidPrice", SqlDbType.Money),
					new SqlParameter("@IP", SqlDbType.NVarChar,50),
					new SqlParameter("@ShopId", SqlDbType.Int,4),
					new SqlParameter("@CompeteID", SqlDbType.Int,4),
					new SqlParameter("@Remark", SqlDbType.NVarChar,500),
					new SqlParameter("@ComeType", SqlDbType.Int,4),
					new SqlParameter("@CouType", SqlDbType.NVarChar,50),
					new SqlParameter("@CState", SqlDbType.Int,4)};
            parameters[0].Value = CompleteHistoryinfo.ID;
            parameters[1].Value = CompleteHistoryinfo.AddTime;
            parameters[2].Value = CompleteHistoryinfo.UserId;
            parameters[3].Value = CompleteHistoryinfo.BidType;
            parameters[4].Value = CompleteHistoryinfo.BidPrice;
            parameters[5].Value = CompleteHistoryinfo.IP;
            parameters[6].Value = CompleteHistoryinfo.ShopId;
            parameters[7].Value = CompleteHistoryinfo.CompeteID;
            parameters[8].Value = CompleteHistoryinfo.Remark;
            parameters[9].Value = CompleteHistoryinfo.ComeType;
            parameters[10].Value = CompleteHistoryinfo.CouType;
            parameters[11].Value = CompleteHistoryinfo.CState;
            return parameters;
        }

        /// <summary>
        /// Copies the reader's current row into a new model. Integer, date and money columns are
        /// converted from their string form through DataConverter, while text columns use ToString,
        /// which turns a database NULL into an empty string. The reader is closed and disposed
        /// before returning, so the caller gets only this one row from it.
        /// </summary>
        private static M_CompleteHistory GetInfoFromReader(SqlDataReader rdr)
        {
            M_CompleteHistory CompleteHistoryinfo = new M_CompleteHistory();
            CompleteHistoryinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            CompleteHistoryinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            CompleteHistoryinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            CompleteHistoryinfo.BidType = DataConverter.CLng(rdr["BidType"].ToString());
            CompleteHistoryinfo.BidPrice = DataConverter.CDouble(rdr["BidPrice"].ToString());
            CompleteHistoryinfo.IP = rdr["IP"].ToString();
            CompleteHistoryinfo.ShopId = DataConverter.CLng(rdr["ShopId"].ToString());
            CompleteHistoryinfo.CompeteID = DataConverter.CLng(rdr["CompeteID"].ToString());
            CompleteHistoryinfo.Remark = rdr["Remark"].ToString();
            CompleteHistoryinfo.ComeType = DataConverter.CLng(rdr["ComeType"].ToString());
            CompleteHistoryinfo.CouType = rdr["CouType"].ToString();
            CompleteHistoryinfo.CState = DataConverter.CLng(rdr["CState"].ToString());
            rdr.Close();
            rdr.Dispose();
            return CompleteHistoryinfo;
        }

        /// <summary>
        /// Uses the same mapping as GetInfoFromReader, but takes the first row of a DataTable and
        /// ignores any further rows. An empty table returns a model with no fields set.
        /// </summary>
        private static M_CompleteHistory GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_CompleteHistory CompleteHistoryinfo = new M_CompleteHistory();
            if (Rowsinfo.Rows.Count > 0)
            {
                CompleteHistoryinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                CompleteHistoryinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                CompleteHistoryinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                CompleteHistoryinfo.BidType = DataConverter.CLng(Rowsinfo.Rows[0]["BidType"].ToString());
                CompleteHistoryinfo.BidPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["BidPrice"].ToString());
                CompleteHistoryinfo.IP = Rowsinfo.Rows[0]["IP"].ToString();
                CompleteHistoryinfo.ShopId = DataConverter.CLng(Rowsinfo.Rows[0]["ShopId"].ToString());
                CompleteHistoryinfo.CompeteID = DataConverter.CLng(Rowsinfo.Rows[0]["CompeteID"].ToString());
                CompleteHistoryinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                CompleteHistoryinfo.ComeType = DataConverter.CLng(Rowsinfo.Rows[0]["ComeType"].ToString());
                CompleteHistoryinfo.CouType = Rowsinfo.Rows[0]["CouType"].ToString();
                CompleteHistoryinfo.CState = DataConverter.CLng(Rowsinfo.Rows[0]["CState"].ToString());
            }
            return CompleteHistoryinfo;
        }
        #endregion


    }
}
