/*
 * Manages photo records in ZL_Game_Photo behind ID_Game_Photo. Each record is keyed by PID and can
 * be filtered by GID and GCheck. GetInsert and GetUpdate share the positional parameter array from
 * GetParameters, and GetSelect turns one row into an M_Game_Photo through GetInfoFromReader. The
 * GID-based queries return whole DataTables, optionally narrowed by GCheck.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    public class SD_Game_Photo : ID_Game_Photo
    {
        public SD_Game_Photo()
        { }

        #region  ExtendedMethod
        
		public int GetInsert(M_Game_Photo gamephoto)
		{
			// An identity select follows this INSERT, so the value returned by ExecuteScalar
			// carries the new PID.
			string strSql="INSERT INTO [dbo].[ZL_Game_Photo] ([UID],[GID],[PhotoURL],[PTime],[GCheck],[CID],[CTime],[Browse],[PhotoTitle]) VALUES (@UID,@GID,@PhotoURL,@PTime,@GCheck,@CID,@CTime,@Browse,@PhotoTitle);SELECT SCOPE_IDENTITY();";
            SqlParameter[] parameters=GetParameters(gamephoto);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,strSql,parameters));
		}
        
		/// <summary>
		/// PID alone picks the row. Every other column, including Browse and CTime, is replaced
		/// from the model, so callers should start from a freshly loaded record.
		/// </summary>
		public bool GetUpdate(M_Game_Photo gamephoto)
		{
			string strSql="UPDATE [dbo].[ZL_Game_Photo] SET [UID] = @UID,[GID] = @GID,[PhotoURL] = @PhotoURL,[PTime] = @PTime,[GCheck] = @GCheck,[CID] = @CID,[CTime] = @CTime,[Browse] = @Browse,[PhotoTitle] = @PhotoTitle WHERE [PID] = @PID";
            SqlParameter[] parameters=GetParameters(gamephoto);
            return PlugHelper.ExecuteSql(strSql,parameters);
		}

        /// <summary>
        /// Deletes by PID, the key that GetSelect and GetUpdate also use; the bool comes straight
        /// from PlugHelper.ExecuteSql.
        /// </summary>
        public bool DeleteByGroupID(int PID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_Game_Photo] WHERE [PID] = @PID";
            SqlParameter[] parameters = new SqlParameter[]{
				      new SqlParameter("@PID", SqlDbType.Int,4)};
            parameters[0].Value = PID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
		
		/// <summary>
		/// 获得数据实体
		/// </summary>
		public M_Game_Photo GetSelect(int PID)
		{
			string strSql="SELECT [PID],[UID],[GID],[PhotoURL],[PTime],[GCheck],[CID],[CTime],[Browse],[PhotoTitle] FROM [dbo].[ZL_Game_Photo] WHERE [PID] = @PID";

			SqlParameter[] parameters={new SqlParameter("@PID",SqlDbType.Int,4)};
			parameters[0].Value = PID;
			using(SqlDataReader rdr=PlugHelper.ExecuteReader(CommandType.Text,strSql,parameters))
			{
                // A match is copied, and the reader closed, by GetInfoFromReader. No match returns
                // a new empty model, never null.
                if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}
                else
                { 
                    return new M_Game_Photo(); 
                }
			}
		}
		
		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataTable Select_All()
		{
			string strSql="SELECT [PID],[UID],[GID],[PhotoURL],[PTime],[GCheck],[CID],[CTime],[Browse],[PhotoTitle] FROM [dbo].[ZL_Game_Photo]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
		}

        public DataTable GetGHPhotoByGID(int GID)
        {
            // select * returns every table column, so this DataTable's columns follow the table
            // definition rather than the explicit list used in GetSelect.
            string sql = "select * from ZL_Game_Photo where GID=@GID";
            SqlParameter[] parameters = {    
					new SqlParameter("@GID",SqlDbType.Int), 
                                       };
            parameters[0].Value = GID;
            return PlugHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }

        public DataTable GetPhByCheck(int GCheck, int GID)
        {
            // Both conditions must hold: for GCheck 1 and GID 5, only rows with GCheck = 1 and GID
            // = 5 come back.
            string sql = "select * from ZL_Game_Photo where GCheck=@GCheck and GID=@GID";
            SqlParameter[] parameters = {    
					new SqlParameter("@GCheck",SqlDbType.Int), 
                    new SqlParameter("@GID",SqlDbType.Int), 
                                       };
            parameters[0].Value = GCheck;
            parameters[1].Value = GID;
            return PlugHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }


		#endregion  ExtendedMethod
		
		#region  BasicMethod

        private static SqlParameter[] GetParameters(M_Game_Photo Game_Photoinfo)
        {

            SqlParameter[] parameters={
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@UID", SqlDbType.Int,4),
					new SqlParameter("@GID", SqlDbType.Int,4),
					new SqlParameter("@PhotoURL", SqlDbType.NVarChar,255),
					new SqlParameter("@PTime", SqlDbType.DateTime),
					new SqlParameter("@GCheck", SqlDbType.Int,4),
					new SqlParameter("@CID", SqlDbType.Int,4),
					new SqlParameter("@CTime", SqlDbType.DateTime),
					new SqlParameter("@Browse", SqlDbType.Int,4),
					new SqlParameter("@PhotoTitle", SqlDbType.NVarChar,50)};
            parameters[0].Value = Game_Photoinfo.PID;
            parameters[1].Value = Game_Photoinfo.UID;
            parameters[2].Value = Game_Photoinfo.GID;
            parameters[3].Value = Game_Photoinfo.PhotoURL;
            parameters[4].Value = Game_Photoinfo.PTime;
            parameters[5].Value = Game_Photoinfo.GCheck;
            parameters[6].Value = Game_Photoinfo.CID;
            parameters[7].Value = Game_Photoinfo.CTime;
            parameters[8].Value = Game_Photoinfo.Browse;
            parameters[9].Value = Game_Photoinfo.PhotoTitle;

            return parameters;
        }

        /// <summary>
        /// Expects the reader to be on a row with all ten columns. NULL columns become empty
        /// strings before CLng or CDate, and the reader is closed afterwards, so no second row can
        /// be read.
        /// </summary>
        private static M_Game_Photo GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Photo aModel = new M_Game_Photo();

            aModel.PID = DataConverter.CLng(rdr["PID"].ToString());
            aModel.UID = DataConverter.CLng(rdr["UID"].ToString());
            aModel.GID = DataConverter.CLng(rdr["GID"].ToString());
            aModel.PhotoURL = rdr["PhotoURL"].ToString();
            aModel.PTime = DataConverter.CDate(rdr["PTime"].ToString());
            aModel.GCheck = DataConverter.CLng(rdr["GCheck"].ToString());
            aModel.CID = DataConverter.CLng(rdr["CID"].ToString());
            aModel.CTime = DataConverter.CDate(rdr["CTime"].ToString());
            aModel.Browse = DataConverter.CLng(rdr["Browse"].ToString());
            aModel.PhotoTitle = rdr["PhotoTitle"].ToString();

            rdr.Close();
            rdr.Dispose();

            return aModel;
        }

        /// <summary>
        /// Reads only the first row; with zero rows, the model comes back as constructed.
        /// </summary>
        private static M_Game_Photo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Photo aModel = new M_Game_Photo();

            if (Rowsinfo.Rows.Count > 0)
            {
                aModel.PID = DataConverter.CLng(Rowsinfo.Rows[0]["PID"].ToString());
                aModel.UID = DataConverter.CLng(Rowsinfo.Rows[0]["UID"].ToString());
                aModel.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                aModel.PhotoURL = Rowsinfo.Rows[0]["PhotoURL"].ToString();
                aModel.PTime = DataConverter.CDate(Rowsinfo.Rows[0]["PTime"].ToString());
                aModel.GCheck = DataConverter.CLng(Rowsinfo.Rows[0]["GCheck"].ToString());
                aModel.CID = DataConverter.CLng(Rowsinfo.Rows[0]["CID"].ToString());
                aModel.CTime = DataConverter.CDate(Rowsinfo.Rows[0]["CTime"].ToString());
                aModel.Browse = DataConverter.CLng(Rowsinfo.Rows[0]["Browse"].ToString());
                aModel.PhotoTitle = Rowsinfo.Rows[0]["PhotoTitle"].ToString();
            }

            return aModel;
        }
		#endregion  BasicMethod
    }
}
