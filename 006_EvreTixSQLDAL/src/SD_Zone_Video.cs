/*
 * Persists M_Zone_Video records in ZL_Zone_Video, keyed by ID: video name, type, cover and link
 * text, notes, owner UserID and AddTime. Inserts return the generated identity, updates and
 * deletes return PlugHelper's bool, and reads come back as a mapped model or a DataTable.
 * GetParameters feeds both writes and GetInfoFromReader serves GetSelect, while SelectWhere builds
 * free-form queries from caller fragments. Nothing is kept between calls.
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
	/// Implements ID_Zone_Video. Each row has eight columns, the generated ID included.
	/// </summary>
	public  class SD_Zone_Video : ID_Zone_Video
	{
        // 构造函数
        public SD_Zone_Video()
        {  
        }

        /// <summary>
        /// ZL_Zone_Video Add one record
        /// </summary>
        public int GetInsert(M_Zone_Video zonevideo)
        {
            // Batches the INSERT with select @@IDENTITY, so ExecuteScalar returns the last
            // identity value generated in the session, converted by ObjectToInt32. The model's ID
            // is not written.
            string cmdText = "INSERT INTO [dbo].[ZL_Zone_Video] ([VideoName],[VideoType],[VideoCover],[VideoUrl],[Notes],[UserID],[AddTime]) VALUES (@VideoName,@VideoType,@VideoCover,@VideoUrl,@Notes,@UserID,@AddTime);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(zonevideo);
		    return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, cmdText, parameters));
        }

        /// <summary>
        /// ZL_Zone_Video Update one record
        /// </summary>
        public bool GetUpdate(M_Zone_Video zonevideo)
        {
            // Sets all seven data columns, UserID and AddTime included, on the row whose ID
            // matches the model's. Only that ID chooses the row.
            string cmdText = "UPDATE [dbo].[ZL_Zone_Video] SET [VideoName] = @VideoName,[VideoType] = @VideoType,[VideoCover] = @VideoCover,[VideoUrl] = @VideoUrl,[Notes] = @Notes,[UserID] = @UserID,[AddTime] = @AddTime WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(zonevideo);
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_Zone_Video delete one record
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // Deletes the row with this ID. The statement touches nothing beyond this table row.
            string cmdText = "DELETE FROM [dbo].[ZL_Zone_Video] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ID", SqlDbType.Int, 4),};
			parameters[0].Value = ID;
			return PlugHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// ZL_Zone_Video Select one record
        /// </summary>
        public M_Zone_Video GetSelect(int ID)
        {
            string cmdText = "SELECT [ID],[VideoName],[VideoType],[VideoCover],[VideoUrl],[Notes],[UserID],[AddTime] FROM [dbo].[ZL_Zone_Video] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			new SqlParameter("@ID", SqlDbType.Int, 4),};
			parameters[0].Value = ID;
			using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
			{
				// Only the first row is mapped. No match returns a default M_Zone_Video rather
				// than null, so a null check cannot detect a missing video.
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
                else
                {
                    return new M_Zone_Video();
                }
			}
        }

        /// <summary>
        /// ZL_Zone_Video Select ALL
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ID],[VideoName],[VideoType],[VideoCover],[VideoUrl],[Notes],[UserID],[AddTime] FROM [dbo].[ZL_Zone_Video]";
            // Returns every video row with no filter or ordering.
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// ZL_Zone_Video Select Where
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // Builds SELECT text from raw fragments with no bound parameters. For example, select
            // "*", where "UserID=3 and VideoType=1" and an empty order produce SELECT * FROM
            // [dbo].[ZL_Zone_Video]  where UserID=3 and VideoType=1, with no order clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT " + select + " ");
            strSql.Append("FROM [dbo].[ZL_Zone_Video] ");
            // Null and empty strings both skip their clause. The select string gets no such check
            // and is always placed after SELECT.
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
        private static SqlParameter[] GetParameters(M_Zone_Video Zone_Videoinfo)
        {
            // Declared sizes: VideoName and VideoCover 500, VideoUrl 1000, Notes 2000 characters.
            // The array order fixes the indexes used below, and @ID is bound but read only by the
            // UPDATE.
            SqlParameter[] parameters = {
			new SqlParameter("@ID", SqlDbType.Int,4),
			new SqlParameter("@VideoName", SqlDbType.NVarChar,500),
			new SqlParameter("@VideoType", SqlDbType.Int,4),
			new SqlParameter("@VideoCover", SqlDbType.NVarChar,500),
			new SqlParameter("@VideoUrl", SqlDbType.NVarChar,1000),
			new SqlParameter("@Notes", SqlDbType.NVarChar,2000),
			new SqlParameter("@UserID", SqlDbType.Int,4),
			new SqlParameter("@AddTime", SqlDbType.DateTime,8)};
			parameters[0].Value = Zone_Videoinfo.ID;
			parameters[1].Value = Zone_Videoinfo.VideoName;
			parameters[2].Value = Zone_Videoinfo.VideoType;
			parameters[3].Value = Zone_Videoinfo.VideoCover;
			parameters[4].Value = Zone_Videoinfo.VideoUrl;
			parameters[5].Value = Zone_Videoinfo.Notes;
			parameters[6].Value = Zone_Videoinfo.UserID;
			parameters[7].Value = Zone_Videoinfo.AddTime;
			return parameters; 
        }

        /// <summary>
        /// Text columns map through ToString, which turns a NULL into the empty string. ID,
        /// VideoType, UserID and AddTime pass through DataConverter. Call this only after a true
        /// Read; it closes the reader itself.
        /// </summary>
        private static M_Zone_Video GetInfoFromReader(SqlDataReader rdr)
        {
            M_Zone_Video  Zone_Videoinfo = new M_Zone_Video();
            Zone_Videoinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Zone_Videoinfo.VideoName = rdr["VideoName"].ToString();
            Zone_Videoinfo.VideoType = DataConverter.CLng(rdr["VideoType"].ToString());
            Zone_Videoinfo.VideoCover = rdr["VideoCover"].ToString();
            Zone_Videoinfo.VideoUrl = rdr["VideoUrl"].ToString();
            Zone_Videoinfo.Notes = rdr["Notes"].ToString();
            Zone_Videoinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Zone_Videoinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return Zone_Videoinfo;
        }

        /// <summary>
        /// Maps from the first row of a DataTable. An empty table gives a model with default
        /// values, and extra rows are ignored.
        /// </summary>
        private static M_Zone_Video GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Zone_Video Zone_Videoinfo = new M_Zone_Video();
            if (Rowsinfo.Rows.Count > 0)
            {
	            Zone_Videoinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
	            Zone_Videoinfo.VideoName = Rowsinfo.Rows[0]["VideoName"].ToString();
	            Zone_Videoinfo.VideoType = DataConverter.CLng(Rowsinfo.Rows[0]["VideoType"].ToString());
	            Zone_Videoinfo.VideoCover = Rowsinfo.Rows[0]["VideoCover"].ToString();
	            Zone_Videoinfo.VideoUrl = Rowsinfo.Rows[0]["VideoUrl"].ToString();
	            Zone_Videoinfo.Notes = Rowsinfo.Rows[0]["Notes"].ToString();
	            Zone_Videoinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
	            Zone_Videoinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
            }
            return Zone_Videoinfo;
        }

        #region extended code

        #endregion
    }
}
