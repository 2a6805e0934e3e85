/*
 * Maps rows of the ZL_Game_Download table to and from M_Game_Download models through the
 * PlugHelper SQL helpers, implementing ID_Game_Download. Insert and update both take their
 * parameters from GetParameters. Single-row reads go through GetInfoFromReader, while Select_All
 * and SelectWhere return whole DataTables. A single-row lookup that finds nothing returns a fresh,
 * empty model instead of null. GetInfoFromDataTable offers the same mapping for the first row of a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
namespace EvreTix.SQLDAL {
    public class SD_Game_Download : ID_Game_Download {
        public SD_Game_Download() { }
        public int GetInsert(M_Game_Download gamedownload) {
            // The batch ends with select @@IDENTITY, so ExecuteScalar returns the identity value
            // generated for the new row, and ObjectToInt32 turns it into the method's result. The
            // @DID parameter built by GetParameters is passed but never referenced, because DID is
            // not among the inserted columns.
            string textCommand = @"INSERT INTO [dbo].[ZL_Game_Download] ([GID],[DownloadTitle],[DownloadType],[DownloadURL],[DownloadContent],[DownloadTime]) VALUES (@GID,@DownloadTitle,@DownloadType,@DownloadURL,@DownloadContent,@DownloadTime);select @@IDENTITY";
            SqlParameter[] pram = GetParameters(gamedownload);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(System.Data.CommandType.Text, textCommand, pram));
        }
        public bool GetUpdate(M_Game_Download gamedownload) {
            // The row to change is found by the DID held in the model, so the model must carry the
            // key of an existing row. DownloadTime is not in the SET list, so the stored time is
            // kept even though GetParameters supplies a value for it.
            string textCommand = @"UPDATE [dbo].[ZL_Game_Download] SET [GID] = @GID,[DownloadTitle] = @DownloadTitle,[DownloadType] = @DownloadType,[DownloadURL] = @DownloadURL,[DownloadContent] = @DownloadContent WHERE [DID] = @DID";
            SqlParameter[] pram = GetParameters(gamedownload);
            return PlugHelper.ExecuteSql(textCommand, pram);
        }
        /// <summary>
        /// Despite the method name, the row removed is the single one whose DID matches the
        /// argument.
        /// </summary>
        public bool DeleteByGroupID(int DID) {
            string textCommand = @"DELETE FROM [dbo].[ZL_Game_Download] WHERE [DID] = @DID";
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@DID", SqlDbType.Int,4)};
            pram[0].Value = DID;
            return PlugHelper.ExecuteSql(textCommand, pram);
        }
        public M_Game_Download GetSelect(int DID) {
            string textCommand = @"SELECT [DID],[GID],[DownloadTitle],[DownloadType],[DownloadURL],[DownloadContent],[DownloadTime] FROM [dbo].[ZL_Game_Download] WHERE [DID] = @DID";
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@DID", SqlDbType.Int,4)};
            pram[0].Value = DID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, textCommand, pram)) {
                // Only the first row is read. When no row matches, a new empty model is returned
                // rather than null, so callers must inspect its fields to detect a miss.
                if (rdr.Read()) {
                    // GetInfoFromReader closes and disposes the reader itself, before the using
                    // block ends.
                    return GetInfoFromReader(rdr);
                }
                return new M_Game_Download();
            }
        }
        public DataTable Select_All() {
            string textCommand = @"SELECT [DID],[GID],[DownloadTitle],[DownloadType],[DownloadURL],[DownloadContent],[DownloadTime] FROM [dbo].[ZL_Game_Download]";
            return PlugHelper.ExecuteTable(CommandType.Text, textCommand, null);
        }
        /// <summary>
        /// All three arguments are placed into the SQL text exactly as given, so each must be a
        /// valid SQL fragment. For select "DID,GID", where "GID=3" and order "DID desc", the text
        /// becomes SELECT DID,GID FROM [dbo].[ZL_Game_Download]  where GID=3 order by DID desc. A
        /// null or empty where or order is left out, but select has no such check.
        /// </summary>
        public DataTable SelectWhere(string select,string where,string order) {
            string textCommand = "SELECT " + select + " FROM [dbo].[ZL_Game_Download] ";
            if (!string.IsNullOrEmpty(where))
            {
                textCommand = textCommand+ " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                textCommand = textCommand + " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, textCommand, null);
        }
        /// <summary>
        /// Builds the parameter set shared by insert and update. Values are assigned by array
        /// index, so the assignments below must stay in the same order as this list. Title, URL and
        /// content are declared with sizes of 255, 500 and 1000 characters.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Download Game_Downloadinfo) {
            SqlParameter[] pram = new SqlParameter[] {
				new SqlParameter("@DID", SqlDbType.Int,4),
				new SqlParameter("@GID", SqlDbType.Int,4),
				new SqlParameter("@DownloadTitle", SqlDbType.NVarChar,255),
				new SqlParameter("@DownloadType", SqlDbType.Int,4),
				new SqlParameter("@DownloadURL", SqlDbType.NVarChar,500),
				new SqlParameter("@DownloadContent", SqlDbType.NVarChar,1000),
				new SqlParameter("@DownloadTime", SqlDbType.DateTime,8)};
            pram[0].Value = Game_Downloadinfo.DID;
            pram[1].Value = Game_Downloadinfo.GID;
            pram[2].Value = Game_Downloadinfo.DownloadTitle;
            pram[3].Value = Game_Downloadinfo.DownloadType;
            pram[4].Value = Game_Downloadinfo.DownloadURL;
            pram[5].Value = Game_Downloadinfo.DownloadContent;
            pram[6].Value = Game_Downloadinfo.DownloadTime;
            return pram;
        }
        private static M_Game_Download GetInfoFromReader(SqlDataReader rdr) {
            M_Game_Download Game_Downloadinfo = new M_Game_Download();
            // Numeric columns are read as strings and passed to DataConverter.CLng. DownloadTime
            // is passed to CDate as the raw column object.
            Game_Downloadinfo.DID = DataConverter.CLng(rdr["DID"].ToString());
            Game_Downloadinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
            Game_Downloadinfo.DownloadTitle = rdr["DownloadTitle"].ToString();
            Game_Downloadinfo.DownloadType = DataConverter.CLng(rdr["DownloadType"].ToString());
            Game_Downloadinfo.DownloadURL = rdr["DownloadURL"].ToString();
            Game_Downloadinfo.DownloadContent = rdr["DownloadContent"].ToString();
            Game_Downloadinfo.DownloadTime = DataConverter.CDate(rdr["DownloadTime"]);
            rdr.Close();
            rdr.Dispose();
            return Game_Downloadinfo;
        }
        private static M_Game_Download GetInfoFromDataTable(DataTable Rowsinfo) {
            M_Game_Download Game_Downloadinfo = new M_Game_Download();
            // Only the first row is mapped. An empty table yields a model with default field
            // values.
            if (Rowsinfo.Rows.Count > 0) {
                Game_Downloadinfo.DID = DataConverter.CLng(Rowsinfo.Rows[0]["DID"].ToString());
                Game_Downloadinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                Game_Downloadinfo.DownloadTitle = Rowsinfo.Rows[0]["DownloadTitle"].ToString();
                Game_Downloadinfo.DownloadType = DataConverter.CLng(Rowsinfo.Rows[0]["DownloadType"].ToString());
                Game_Downloadinfo.DownloadURL = Rowsinfo.Rows[0]["DownloadURL"].ToString();
                Game_Downloadinfo.DownloadContent = Rowsinfo.Rows[0]["DownloadContent"].ToString();
                Game_Downloadinfo.DownloadTime = DataConverter.CDate(Rowsinfo.Rows[0]["DownloadTime"]);
            }
            return Game_Downloadinfo;
        }
    }
}
