/*
 * Persists settings rows of ZL_BBS_SiteSettings. Each row holds the NText columns SiteSettingsXML,
 * CreateUserAgreement, GenericHeader, GenericTop, GenericBottom and AdminNotes, an Int BestOnline
 * with its DateTime BestOnlineTime, and an NVarChar BBSVersion. Insert and update share the ten
 * parameters from GetParameters, and SiteSettingsID acts only as the update, select and delete
 * key. The SELECTs list SiteSettingsID last, but both mappers fetch columns by name, so that order
 * is irrelevant. No state is kept across calls.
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
	/// 数据访问类:SD_BBS_SiteSettings
	/// </summary>
	public class SD_BBS_SiteSettings:ID_BBS_SiteSettings
	{
		public SD_BBS_SiteSettings()
		{}

		#region  BasicMethod

        #region GetInsert
        /// <summary>
        /// Writes the nine non-key columns from the model. SiteSettingsID is bound but not named in
        /// the column list, so the model's key value is not stored by an insert. The int result is
        /// ExecuteSql's return value converted by ObjectToInt32.
        /// </summary>
        public int GetInsert(M_BBS_SiteSettings bbssitesettings)
        {
            string sql="INSERT INTO [dbo].[ZL_BBS_SiteSettings] ([SiteSettingsXML],[CreateUserAgreement],[GenericHeader],[GenericTop],[GenericBottom],[BestOnline],[BestOnlineTime],[AdminNotes],[BBSVersion]) VALUES (@SiteSettingsXML,@CreateUserAgreement,@GenericHeader,@GenericTop,@GenericBottom,@BestOnline,@BestOnlineTime,@AdminNotes,@BBSVersion)";
            
            SqlParameter[] Parameters = GetParameters(bbssitesettings);
            return  PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sql, Parameters));
        }
        #endregion
        
        #region GetUpdate
        /// <summary>
        /// Replaces all nine data columns of the row matching SiteSettingsID. Every text column is
        /// always sent, so a model meant to change only BestOnline must still carry the other
        /// current values, e.g. one fetched with GetSelect, or those columns are overwritten.
        /// </summary>
        public bool GetUpdate(M_BBS_SiteSettings bbssitesettings)
        {
            string sql="UPDATE [dbo].[ZL_BBS_SiteSettings] SET [SiteSettingsXML] = @SiteSettingsXML,[CreateUserAgreement] = @CreateUserAgreement,[GenericHeader] = @GenericHeader,[GenericTop] = @GenericTop,[GenericBottom] = @GenericBottom,[BestOnline] = @BestOnline,[BestOnlineTime] = @BestOnlineTime,[AdminNotes] = @AdminNotes,[BBSVersion] = @BBSVersion WHERE [SiteSettingsID] = @SiteSettingsID";
            
            SqlParameter[] Parameters = GetParameters(bbssitesettings);
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region DeleteByGroupID
        /// <summary>
        /// Removes the settings row with the given SiteSettingsID. A key with no matching row
        /// deletes nothing.
        /// </summary>
        public bool DeleteByGroupID(int SiteSettingsID)
        {
            string sql="DELETE FROM [dbo].[ZL_BBS_SiteSettings] WHERE [SiteSettingsID] = @SiteSettingsID";
            
            SqlParameter[] Parameters = new SqlParameter[]
            {
new SqlParameter("@SiteSettingsID", SqlDbType.Int,4){Value = SiteSettingsID}}
;
            return PlugHelper.ExecuteSql(sql, Parameters);
        }
        #endregion
        
        #region GetSelect
        /// <summary>
        /// Fetches one settings row by SiteSettingsID. An unmatched id yields a freshly constructed
        /// model rather than null.
        /// </summary>
        public M_BBS_SiteSettings GetSelect(int SiteSettingsID)
        {
            string sql="SELECT [SiteSettingsXML],[CreateUserAgreement],[GenericHeader],[GenericTop],[GenericBottom],[BestOnline],[BestOnlineTime],[AdminNotes],[BBSVersion],[SiteSettingsID] FROM [dbo].[ZL_BBS_SiteSettings] WHERE [SiteSettingsID] = @SiteSettingsID";
            
            SqlParameter[] Parameters = new SqlParameter[]
			{
new SqlParameter("@SiteSettingsID", SqlDbType.Int,4){Value = SiteSettingsID}}
;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, Parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                   
                    return new M_BBS_SiteSettings();
                }
            }
            
        }
        #endregion
        
        #region Select_All
        /// <summary>
        /// Returns all settings rows with all ten columns. The NText columns come back in full for
        /// every row.
        /// </summary>
        public DataTable Select_All()
        {
            string sql="SELECT [SiteSettingsXML],[CreateUserAgreement],[GenericHeader],[GenericTop],[GenericBottom],[BestOnline],[BestOnlineTime],[AdminNotes],[BBSVersion],[SiteSettingsID] FROM [dbo].[ZL_BBS_SiteSettings]";
            
            SqlParameter[] Parameters = null;

            return PlugHelper.ExecuteTable(CommandType.Text, sql, Parameters);

        }

        #endregion
        
        #region GetParameters
        /// <summary>
        /// The NText parameters are declared without a size. BBSVersion is NVarChar(50), BestOnline
        /// and SiteSettingsID are 4-byte Int, and BestOnlineTime is an 8-byte DateTime.
        /// SiteSettingsID sits last here too, which is harmless because binding is by name.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_SiteSettings BBS_SiteSettingsinfo)
        {
            SqlParameter[] Parameters = new SqlParameter[]
            {    new SqlParameter("@SiteSettingsXML", SqlDbType.NText){Value = BBS_SiteSettingsinfo.SiteSettingsXML},
                 new SqlParameter("@CreateUserAgreement", SqlDbType.NText){Value = BBS_SiteSettingsinfo.CreateUserAgreement},
                 new SqlParameter("@GenericHeader", SqlDbType.NText){Value = BBS_SiteSettingsinfo.GenericHeader},
                 new SqlParameter("@GenericTop", SqlDbType.NText){Value = BBS_SiteSettingsinfo.GenericTop},
                 new SqlParameter("@GenericBottom", SqlDbType.NText){Value = BBS_SiteSettingsinfo.GenericBottom},
                 new SqlParameter("@BestOnline", SqlDbType.Int,4){Value = BBS_SiteSettingsinfo.BestOnline},
                 new SqlParameter("@BestOnlineTime", SqlDbType.DateTime,8){Value = BBS_SiteSettingsinfo.BestOnlineTime},
                 new SqlParameter("@AdminNotes", SqlDbType.NText){Value = BBS_SiteSettingsinfo.AdminNotes},
                 new SqlParameter("@BBSVersion", SqlDbType.NVarChar,50){Value = BBS_SiteSettingsinfo.BBSVersion},
                 new SqlParameter("@SiteSettingsID", SqlDbType.Int,4){Value = BBS_SiteSettingsinfo.SiteSettingsID}};

            return Parameters;
        }
        #endregion
        
        #region GetInfoFromReader
        /// <summary>
        /// Maps the current row by column name. Text columns are taken through ToString, so a NULL
        /// column becomes an empty string. BestOnline and SiteSettingsID go through
        /// DataConverter.CLng, and BestOnlineTime goes through DataConverter.CDate. The reader is
        /// closed and disposed before the model is returned.
        /// </summary>
        private static M_BBS_SiteSettings GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_SiteSettings BBS_SiteSettingsinfo = new M_BBS_SiteSettings();
            
            BBS_SiteSettingsinfo.SiteSettingsXML = rdr["SiteSettingsXML"].ToString();
            BBS_SiteSettingsinfo.CreateUserAgreement = rdr["CreateUserAgreement"].ToString();
            BBS_SiteSettingsinfo.GenericHeader = rdr["GenericHeader"].ToString();
            BBS_SiteSettingsinfo.GenericTop = rdr["GenericTop"].ToString();
            BBS_SiteSettingsinfo.GenericBottom = rdr["GenericBottom"].ToString();
            BBS_SiteSettingsinfo.BestOnline = DataConverter.CLng(rdr["BestOnline"].ToString());
            BBS_SiteSettingsinfo.BestOnlineTime = DataConverter.CDate(rdr["BestOnlineTime"].ToString());
            BBS_SiteSettingsinfo.AdminNotes = rdr["AdminNotes"].ToString();
            BBS_SiteSettingsinfo.BBSVersion = rdr["BBSVersion"].ToString();
            BBS_SiteSettingsinfo.SiteSettingsID = DataConverter.CLng(rdr["SiteSettingsID"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_SiteSettingsinfo;
        }
        #endregion
        
        #region GetInfoFromDataTable
        /// <summary>
        /// Builds a model from the first row of a table with these columns and ignores any later
        /// rows. With zero rows, the model comes back as constructed.
        /// </summary>
        private static M_BBS_SiteSettings GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_SiteSettings BBS_SiteSettingsinfo = new M_BBS_SiteSettings();
            if (Rowsinfo.Rows.Count > 0)
            {
                
                BBS_SiteSettingsinfo.SiteSettingsXML = Rowsinfo.Rows[0]["SiteSettingsXML"].ToString();
                BBS_SiteSettingsinfo.CreateUserAgreement = Rowsinfo.Rows[0]["CreateUserAgreement"].ToString();
                BBS_SiteSettingsinfo.GenericHeader = Rowsinfo.Rows[0]["GenericHeader"].ToString();
                BBS_SiteSettingsinfo.GenericTop = Rowsinfo.Rows[0]["GenericTop"].ToString();
                BBS_SiteSettingsinfo.GenericBottom = Rowsinfo.Rows[0]["GenericBottom"].ToString();
                BBS_SiteSettingsinfo.BestOnline = DataConverter.CLng(Rowsinfo.Rows[0]["BestOnline"].ToString());
                BBS_SiteSettingsinfo.BestOnlineTime = DataConverter.CDate(Rowsinfo.Rows[0]["BestOnlineTime"].ToString());
                BBS_SiteSettingsinfo.AdminNotes = Rowsinfo.Rows[0]["AdminNotes"].ToString();
                BBS_SiteSettingsinfo.BBSVersion = Rowsinfo.Rows[0]["BBSVersion"].ToString();
                BBS_SiteSettingsinfo.SiteSettingsID = DataConverter.CLng(Rowsinfo.Rows[0]["SiteSettingsID"].ToString());
            }
            return BBS_SiteSettingsinfo;
        }
        #endregion

        #endregion  BasicMethod
	}
}
