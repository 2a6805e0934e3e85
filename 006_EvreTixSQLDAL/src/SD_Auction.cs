/*
 * Stores and reads ZL_Auction rows, which have the columns ID, AuctionID, ShopId, UserId and
 * Price. GetInsert and GetUpdate both bind their values through GetParameters. GetParameters
 * always builds all five parameters, including @ID, whether or not the statement uses it.
 * Single-row reads map columns onto M_Auction through GetInfoFromReader. GetSelect returns an
 * empty model instead of null when no row matches.
 */
using System.Data.SqlClient;
using System.Data;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
	public class SD_Auction : ID_Auction
	{
		public SD_Auction()
		{
		}  
		
		public int GetInsert(M_Auction auction){
			// The trailing select @@IDENTITY makes the scalar the identity value generated in this
			// session, which ObjectToInt32 turns into the new row's ID; @ID is bound but unused by
			// the INSERT.
			string strSQL = "INSERT INTO [dbo].[ZL_Auction] ([AuctionID],[ShopId],[UserId],[Price]) VALUES (@AuctionID,@ShopId,@UserId,@Price);select @@IDENTITY";
			SqlParameter[] parameter = GetParameters(auction);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSQL, parameter));
		}
		
		/// <summary>
		/// Rewrites all four data columns of the row whose ID matches auction.ID; the bool comes
		/// from SqlHelper.ExecuteSql.
		/// </summary>
		public bool GetUpdate(M_Auction auction){
			string strSQL = "UPDATE [dbo].[ZL_Auction] SET [AuctionID] = @AuctionID,[ShopId] = @ShopId,[UserId] = @UserId,[Price] = @Price WHERE [ID] = @ID";
			SqlParameter[] parameter = GetParameters(auction);
			return SqlHelper.ExecuteSql(strSQL, parameter);
		}
		
		/// <summary>
		/// Deletes the single row whose ID column equals the argument.
		/// </summary>
		public bool DeleteByGroupID(int ID){
			string strSQL = "DELETE FROM [dbo].[ZL_Auction] WHERE [ID] = @ID";
			SqlParameter[] parameter = {
				new SqlParameter("@ID",SqlDbType.Int,4)};
			parameter[0].Value = ID;
			return SqlHelper.ExecuteSql(strSQL, parameter);
		}

        public M_Auction GetSelect(int ID)
        {
            string strSQL = "SELECT [ID],[AuctionID],[ShopId],[UserId],[Price] FROM [dbo].[ZL_Auction] WHERE [ID] = @ID";
            SqlParameter[] parameter = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameter[0].Value = ID;
            // GetInfoFromReader closes and disposes the reader itself, and the using block then
            // disposes it again.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSQL, parameter))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing row yields a new M_Auction with default field values, so callers
                    // cannot detect absence by checking for null.
                    return new M_Auction();
                }
            }
        }
		
		/// <summary>
		/// Returns every row, unfiltered and in no set order.
		/// </summary>
		public DataTable Select_All(){
			string strSQL = "SELECT [ID],[AuctionID],[ShopId],[UserId],[Price] FROM [dbo].[ZL_Auction]";
			return SqlHelper.ExecuteTable(CommandType.Text, strSQL);
		}



        public DataTable GetAuctionById(int AuctionID)
        {
            // The subquery returns the ZL_Compete ID only if that row exists. For argument 5 with
            // a ZL_Compete row 5, auctions with AuctionID 5 are returned. With no such row, the
            // subquery is NULL and the table is empty.
            string strSql = "select * from ZL_Auction where AuctionID=(select ID from ZL_Compete where ID=@AuctionID)";
            SqlParameter[] parameters ={
										  new SqlParameter("@AuctionID",AuctionID)
									  };
            return SqlHelper.ExecuteTable(CommandType.Text,strSql,parameters);
        }




        #region Other Function
        private static SqlParameter[] GetParameters(M_Auction Auctioninfo)
		{
			// Positions are fixed: index 0 is ID, 1 AuctionID, 2 ShopId, 3 UserId, 4 Price
			// (Money); the value assignments below depend on this order.
			SqlParameter[] parameters ={
										  new SqlParameter("@ID", SqlDbType.Int,4),new SqlParameter("@AuctionID", SqlDbType.Int,4),new SqlParameter("@ShopId", SqlDbType.Int,4),new SqlParameter("@UserId", SqlDbType.Int,4),new SqlParameter("@Price", SqlDbType.Money)
									  };
			parameters[0].Value = Auctioninfo.ID;parameters[1].Value = Auctioninfo.AuctionID;parameters[2].Value = Auctioninfo.ShopId;parameters[3].Value = Auctioninfo.UserId;parameters[4].Value = Auctioninfo.Price;
			return parameters;
		}
		
		private static M_Auction GetInfoFromReader(SqlDataReader rdr)
		{
			M_Auction Auctioninfo = new M_Auction();
			// Each column goes through ToString and then DataConverter.CLng or CDouble, so only
			// the current row is mapped.
			Auctioninfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			Auctioninfo.AuctionID = DataConverter.CLng(rdr["AuctionID"].ToString());
			Auctioninfo.ShopId = DataConverter.CLng(rdr["ShopId"].ToString());
			Auctioninfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
			Auctioninfo.Price = DataConverter.CDouble(rdr["Price"].ToString());
			
			// Closing here ends the reader after one row, so the caller cannot read further rows
			// from it.
			rdr.Close();
			rdr.Dispose();
			
			return Auctioninfo;
		}
		
		private static M_Auction GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Auction Auctioninfo = new M_Auction();
			// Only the first row is mapped; an empty table yields a default M_Auction.
			if(Rowsinfo.Rows.Count>0)
			{
				Auctioninfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				Auctioninfo.AuctionID = DataConverter.CLng(Rowsinfo.Rows[0]["AuctionID"].ToString());
				Auctioninfo.ShopId = DataConverter.CLng(Rowsinfo.Rows[0]["ShopId"].ToString());
				Auctioninfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
				Auctioninfo.Price = DataConverter.CDouble(Rowsinfo.Rows[0]["Price"].ToString());
			}
			return Auctioninfo;
		}
        #endregion

    }
}
