/*
 * Reads and writes rows of the ZL_BBS_CustomAds table for M_BBS_CustomAds records through
 * PlugHelper, using fixed SQL text and named parameters. Insert and update share GetParameters,
 * which maps all eleven model fields, including AdsID, onto one parameter array. The insert text
 * uses every parameter except @AdsID, while the update uses @AdsID in its WHERE clause. The
 * single-row lookup runs a reader and passes the positioned row to GetInfoFromReader, which copies
 * the columns into a new model and closes the reader. Select_All returns the whole table as a
 * DataTable without mapping it.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields, so each call builds its own SQL text and parameter array and shares no
    /// state with other calls or instances.
    /// </summary>
    public class SD_BBS_CustomAds : ID_BBS_CustomAds
    {
        public SD_BBS_CustomAds() { }
        public int GetInsert(M_BBS_CustomAds bbscustomads) {
                // The batch inserts the row and then selects @@IDENTITY, the last identity value
                // generated in the same session. ExecuteScalar returns that value and
                // ObjectToInt32 turns it into the method's int result.
                string strSQL = "INSERT INTO [dbo].[ZL_BBS_CustomAds] ([DisplayOrder],[IsUse],[TypeID],[Title],[StyleID],[BeginTime],[EndTime],[RunningRangeIDs],[HtmlString],[Location]) VALUES (@DisplayOrder,@IsUse,@TypeID,@Title,@StyleID,@BeginTime,@EndTime,@RunningRangeIDs,@HtmlString,@Location);select @@IDENTITY";
	            // GetParameters also supplies @AdsID, but the insert text never references it, so
	            // the stored AdsID is not taken from the model.
	            SqlParameter[] parameters = GetParameters(bbscustomads);
	            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSQL, parameters));
        }
        public bool GetUpdate(M_BBS_CustomAds bbscustomads) {
                // Every column except AdsID is overwritten from the model, so the caller must pass
                // a fully filled record and not just the changed fields. The model's AdsID selects
                // the row.
                string strSQL = "UPDATE [dbo].[ZL_BBS_CustomAds] SET [DisplayOrder] = @DisplayOrder,[IsUse] = @IsUse,[TypeID] = @TypeID,[Title] = @Title,[StyleID] = @StyleID,[BeginTime] = @BeginTime,[EndTime] = @EndTime,[RunningRangeIDs] = @RunningRangeIDs,[HtmlString] = @HtmlString,[Location] = @Location WHERE [AdsID] = @AdsID";
	            SqlParameter[] parameters = GetParameters(bbscustomads);
	            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        /// <summary>
        /// Removes the row whose AdsID matches, the same key the update's WHERE clause uses, and
        /// passes on PlugHelper.ExecuteSql's bool.
        /// </summary>
        public bool DeleteByGroupID(int AdsID) {
                string strSQL = "DELETE FROM [dbo].[ZL_BBS_CustomAds] WHERE [AdsID] = @AdsID";
                SqlParameter[] parameters = {  new SqlParameter("@AdsID", SqlDbType.Int,4) };
                parameters[0].Value = AdsID;
                return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        public M_BBS_CustomAds GetSelect(int AdsID) {
                string strSQL = "SELECT [AdsID],[DisplayOrder],[IsUse],[TypeID],[Title],[StyleID],[BeginTime],[EndTime],[RunningRangeIDs],[HtmlString],[Location] FROM [dbo].[ZL_BBS_CustomAds] WHERE [AdsID] = @AdsID";
                SqlParameter[] parameters = {  new SqlParameter("@AdsID", SqlDbType.Int,4) };
                parameters[0].Value = AdsID;
                // The using block disposes the reader on every path, including after
                // GetInfoFromReader has already closed it; closing an already closed SqlDataReader
                // again does no harm.
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
                {
                    // Only the first row read is mapped. With no matching AdsID the caller gets a
                    // new, unfilled M_BBS_CustomAds rather than null, so a null test cannot detect
                    // a miss.
                    if (rdr.Read())
                    {
                        return GetInfoFromReader(rdr);
                    }
                    else
                    {
                        return new M_BBS_CustomAds();
                    }
        }
        }
        public DataTable Select_All() {
                string strSQL = "SELECT  [AdsID],[DisplayOrder],[IsUse],[TypeID],[Title],[StyleID],[BeginTime],[EndTime],[RunningRangeIDs],[HtmlString],[Location] FROM [dbo].[ZL_BBS_CustomAds]";
                // Null is passed for the parameters because the text has no placeholders. The
                // DataTable keeps the raw column values and skips the DataConverter step that
                // GetSelect applies.
                return PlugHelper.ExecuteTable(CommandType.Text, strSQL, null);
        }
        private static SqlParameter[] GetParameters(M_BBS_CustomAds BBS_CustomAdsinfo) {
	        SqlParameter[] parameters = { 
			        new SqlParameter("@AdsID", SqlDbType.Int,4) ,            
                        new SqlParameter("@DisplayOrder", SqlDbType.Int,4) ,            
                        new SqlParameter("@IsUse", SqlDbType.Int,4) ,            
                        new SqlParameter("@TypeID", SqlDbType.Int,4) ,            
                        new SqlParameter("@Title", SqlDbType.NVarChar,2000) ,            
                        new SqlParameter("@StyleID", SqlDbType.Int,4) ,            
                        new SqlParameter("@BeginTime", SqlDbType.DateTime,8) ,            
                        new SqlParameter("@EndTime", SqlDbType.DateTime,8) ,            
                        new SqlParameter("@RunningRangeIDs", SqlDbType.NVarChar,2000) ,            
                        new SqlParameter("@HtmlString", SqlDbType.NVarChar,2000) ,            
                        new SqlParameter("@Location", SqlDbType.Int,4) };            
            
        
            parameters[0].Value = BBS_CustomAdsinfo.AdsID;            
            parameters[1].Value = BBS_CustomAdsinfo.DisplayOrder;            
            parameters[2].Value = BBS_CustomAdsinfo.IsUse;            
            parameters[3].Value = BBS_CustomAdsinfo.TypeID;            
            parameters[4].Value = BBS_CustomAdsinfo.Title;            
            parameters[5].Value = BBS_CustomAdsinfo.StyleID;            
            parameters[6].Value = BBS_CustomAdsinfo.BeginTime;            
            parameters[7].Value = BBS_CustomAdsinfo.EndTime;            
            parameters[8].Value = BBS_CustomAdsinfo.RunningRangeIDs;            
            parameters[9].Value = BBS_CustomAdsinfo.HtmlString;            
            parameters[10].Value = BBS_CustomAdsinfo.Location;            
            return parameters;
        }

        /// <summary>
        /// Expects the caller to have advanced the reader onto a row. Each column is read by name,
        /// so the SELECT's column order does not matter, and numbers and dates go through ToString
        /// before DataConverter parses them. The reader is closed here, so the caller can read no
        /// further rows from it.
        /// </summary>
        private static M_BBS_CustomAds GetInfoFromReader(SqlDataReader rdr) {
            M_BBS_CustomAds mlist = new M_BBS_CustomAds();
            mlist.AdsID = DataConverter.CLng(rdr["AdsID"].ToString());        
            mlist.DisplayOrder = DataConverter.CLng(rdr["DisplayOrder"].ToString());        
            mlist.IsUse = DataConverter.CLng(rdr["IsUse"].ToString());        
            mlist.TypeID = DataConverter.CLng(rdr["TypeID"].ToString());        
            mlist.Title = rdr["Title"].ToString();        
            mlist.StyleID = DataConverter.CLng(rdr["StyleID"].ToString());        
            mlist.BeginTime = DataConverter.CDate(rdr["BeginTime"].ToString());        
            mlist.EndTime = DataConverter.CDate(rdr["EndTime"].ToString());        
            mlist.RunningRangeIDs = rdr["RunningRangeIDs"].ToString();        
            mlist.HtmlString = rdr["HtmlString"].ToString();        
            mlist.Location = DataConverter.CLng(rdr["Location"].ToString());

            rdr.Close();
            rdr.Dispose();
            return mlist;
        }

        private static M_BBS_CustomAds GetInfoFromDataTable(DataTable Rowsinfo) {
            M_BBS_CustomAds mlist = new M_BBS_CustomAds();
            if (Rowsinfo.Rows.Count > 0)
            {
                mlist.AdsID = DataConverter.CLng(Rowsinfo.Rows[0]["AdsID"].ToString());        
                mlist.DisplayOrder = DataConverter.CLng(Rowsinfo.Rows[0]["DisplayOrder"].ToString());        
                mlist.IsUse = DataConverter.CLng(Rowsinfo.Rows[0]["IsUse"].ToString());        
                mlist.TypeID = DataConverter.CLng(Rowsinfo.Rows[0]["TypeID"].ToString());        
                mlist.Title = Rowsinfo.Rows[0]["Title"].ToString();        
                mlist.StyleID = DataConverter.CLng(Rowsinfo.Rows[0]["StyleID"].ToString());        
                mlist.BeginTime = DataConverter.CDate(Rowsinfo.Rows[0]["BeginTime"].ToString());        
                mlist.EndTime = DataConverter.CDate(Rowsinfo.Rows[0]["EndTime"].ToString());        
                mlist.RunningRangeIDs = Rowsinfo.Rows[0]["RunningRangeIDs"].ToString();        
                mlist.HtmlString = Rowsinfo.Rows[0]["HtmlString"].ToString();        
                mlist.Location = DataConverter.CLng(Rowsinfo.Rows[0]["Location"].ToString());
            }
            return mlist;
        }
    }
}
