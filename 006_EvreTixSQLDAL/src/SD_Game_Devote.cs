/*
 * Reads and writes rows of ZL_Game_Devote, each recording a UID, a GID, a reason text, a PusTime
 * date and a Score. Writes share the six-parameter array from GetParameters, and single-row reads
 * go through GetInfoFromReader. The table queries return PlugHelper DataTables. GetDevoteByUidGid
 * returns a DataTable holding every row that matches one UID and GID pair.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
/// <summary>
///ZL_Game_Devote 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_Game_Devote : ID_Game_Devote
    {
        public SD_Game_Devote()
        { }
        #region 添加 Game_Devote


        /// <summary>
        /// Inserts all fields except ID and returns the new ID from the trailing SELECT.
        /// </summary>
        public  int GetInsert(M_Game_Devote gamedevote)
        {
            const string sql = "INSERT INTO [dbo].[ZL_Game_Devote] ([UID],[GID],[Reason],[PusTime],[Score]) VALUES (@UID,@GID,@Reason,@PusTime,@Score);SELECT CAST(SCOPE_IDENTITY() AS INT)";

            SqlParameter[] parameters = GetParameters(gamedevote);

            // SCOPE_IDENTITY() yields a numeric value, so the SQL casts it to INT before
            // ExecuteScalar hands it back. A new row with ID 42 comes back as 42 through
            // ObjectToInt32.
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, parameters));
        }
        #endregion

        #region 更新 Game_Devote


        /// <summary>
        /// Every listed field of the row matching the entity's ID is taken from the entity, so an
        /// entity built from scratch replaces the stored values with its own.
        /// </summary>
        public  bool GetUpdate(M_Game_Devote gamedevote)
        {
            const string sql = "UPDATE [dbo].[ZL_Game_Devote] SET [UID] = @UID,[GID] = @GID,[Reason] = @Reason,[PusTime] = @PusTime,[Score] = @Score WHERE [ID] = @ID";

            SqlParameter[] parameters = GetParameters(gamedevote);

            return PlugHelper.ExecuteSql(sql, parameters);
         }
        #endregion

        #region 删除 Game_Devote


        /// <summary>
        /// Removes only the row whose ID matches; other rows with the same UID or GID stay.
        /// </summary>
        public  bool DeleteByGroupID(int ID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_Game_Devote] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@ID", SqlDbType.Int, 4)};
            param[0].Value = ID;

           return PlugHelper.ExecuteSql(sql, param);
        }
        #endregion

        #region 根据ID查找单个对象



        public  M_Game_Devote GetSelect(int ID)
        {
            const string sql = "SELECT [ID],[UID],[GID],[Reason],[PusTime],[Score] FROM [dbo].[ZL_Game_Devote] WHERE [ID] = @ID";

            SqlParameter[] param = new SqlParameter[] 
            {
					new SqlParameter("@ID", SqlDbType.Int, 4)
			};

            param[0].Value = ID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // When no row has this ID, the caller gets a new default entity instead of null.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_Game_Devote();
            }

        }
        #endregion

        #region 返回数据集

        public  DataTable Select_All()
        {
            const string sql = "SELECT [ID],[UID],[GID],[Reason],[PusTime],[Score] FROM [dbo].[ZL_Game_Devote]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql);
        }


        /// <summary>
        /// Filters on UID and GID together, so UID 3 with GID 7 lists every record for that pair.
        /// No match gives an empty table, and SELECT * returns every column.
        /// </summary>
        public  DataTable GetDevoteByUidGid(int UID, int GID)
        {
            const string sql = "select * from ZL_Game_Devote where UID=@UID and GID=@GID";
            SqlParameter[] param = {
                                    new SqlParameter("@UID",SqlDbType.Int),
                                    new SqlParameter("@GID",SqlDbType.Int)
                                   };
            param[0].Value = UID;
            param[1].Value = GID;
            return PlugHelper.ExecuteTable(CommandType.Text, sql, param);
        }
        #endregion

        #region 把实体类转换为数组


        private static SqlParameter[] GetParameters(M_Game_Devote Game_Devoteinfo)
        {
            SqlParameter[] parameters = {
					
					new SqlParameter("@ID", SqlDbType.Int,4),
					
					new SqlParameter("@UID", SqlDbType.Int,4),
					
					new SqlParameter("@GID", SqlDbType.Int,4),
					
					new SqlParameter("@Reason", SqlDbType.NVarChar,255),
					
					new SqlParameter("@PusTime", SqlDbType.DateTime),
					
					new SqlParameter("@Score", SqlDbType.Int,4)

				};

            parameters[0].Value = Game_Devoteinfo.ID;

            parameters[1].Value = Game_Devoteinfo.UID;

            parameters[2].Value = Game_Devoteinfo.GID;

            parameters[3].Value = Game_Devoteinfo.Reason;

            // SqlDbType.DateTime holds dates from 1753 onward only, so PusTime must fall in that
            // range.
            parameters[4].Value = Game_Devoteinfo.PusTime;

            parameters[5].Value = Game_Devoteinfo.Score;

            return parameters;
        }
        #endregion

        #region 把对象转换为实体


        /// <summary>
        /// Builds the entity from the current row. The three ids and Score go through CLng and
        /// PusTime through CDate, each fed the column's ToString text, so NULL arrives as an empty
        /// string.
        /// </summary>
        private static M_Game_Devote GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Devote Game_Devoteinfo = new M_Game_Devote();

            Game_Devoteinfo.ID = DataConverter.CLng(rdr["ID"].ToString());

            Game_Devoteinfo.UID = DataConverter.CLng(rdr["UID"].ToString());

            Game_Devoteinfo.GID = DataConverter.CLng(rdr["GID"].ToString());

            Game_Devoteinfo.Reason = rdr["Reason"].ToString();

            Game_Devoteinfo.PusTime = DataConverter.CDate(rdr["PusTime"].ToString());

            Game_Devoteinfo.Score = DataConverter.CLng(rdr["Score"].ToString());


            // Closing the reader here leaves it finished for GetSelect, which returns straight
            // away.
            rdr.Close();
            rdr.Dispose();

            return Game_Devoteinfo;
        }
        /// <summary>
        /// Uses only row 0 of the table; extra rows are ignored and an empty table gives the
        /// default entity.
        /// </summary>
        private static M_Game_Devote GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Devote Game_Devoteinfo = new M_Game_Devote();
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_Devoteinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());

                Game_Devoteinfo.UID = DataConverter.CLng(Rowsinfo.Rows[0]["UID"].ToString());

                Game_Devoteinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());

                Game_Devoteinfo.Reason = Rowsinfo.Rows[0]["Reason"].ToString();

                Game_Devoteinfo.PusTime = DataConverter.CDate(Rowsinfo.Rows[0]["PusTime"].ToString());

                Game_Devoteinfo.Score = DataConverter.CLng(Rowsinfo.Rows[0]["Score"].ToString());

            }
            return Game_Devoteinfo;
        }
        #endregion
    }
}
