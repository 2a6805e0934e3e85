/*
 * Maps rows of ZL_Zone_MusicAlbums (ID, AlbumsName, AlbumsUserID, AlbumsTime, AlbumsType, Privacy)
 * to M_Zone_MusicAlbums objects through PlugHelper. GetParameters gives insert and update the same
 * six parameters. The insert leaves ID to the database and returns it, while the update matches on
 * it. Single reads go through GetInfoFromReader, which closes the reader, and yield a default
 * model when no row exists. Unlike the fixed queries, SelectWhere assembles its statement from
 * caller text, with both the condition and the sort optional.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Zone_MusicAlbums : EvreTix.IDAL.ID_Zone_MusicAlbums
    {

        #region  构造函数
        public SD_Zone_MusicAlbums()
        {
        }
        #endregion
        #region Insert
        /// <summary>
        /// 插入Zone_MusicAlbums
        /// </summary>
        /// <param name="_Zone_MusicAlbums">Zone_MusicAlbumsModel</param>
        /// <returns>ID</returns>
        public int GetInsert(EvreTix.Model.M_Zone_MusicAlbums zonemusicalbums)
        {
            // ID is not inserted, so the database generates it, and select @@IDENTITY hands that
            // value to ExecuteScalar, where ObjectToInt32 makes it the return value. The @ID
            // parameter from GetParameters is sent but not referenced.
            const string sql = "INSERT INTO [dbo].[ZL_Zone_MusicAlbums] ([AlbumsName],[AlbumsUserID],[AlbumsTime],[AlbumsType],[Privacy]) VALUES (@AlbumsName,@AlbumsUserID,@AlbumsTime,@AlbumsType,@Privacy);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(zonemusicalbums);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            //返回插入id值
        }
        #endregion

        #region  Update
        public bool GetUpdate(EvreTix.Model.M_Zone_MusicAlbums zonemusicalbums)
        {
            // All five non-key columns are overwritten from the model on the row whose ID equals
            // the model's ID.
            const string sql = "UPDATE [dbo].[ZL_Zone_MusicAlbums] SET [AlbumsName] = @AlbumsName,[AlbumsUserID] = @AlbumsUserID,[AlbumsTime] = @AlbumsTime,[AlbumsType] = @AlbumsType,[Privacy] = @Privacy WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(zonemusicalbums);
            return PlugHelper.ExecuteSql(sql, parameters);
        }

        #endregion
        #region  Delete
        /// <summary>
        /// Removes the album row whose ID equals the argument.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_Zone_MusicAlbums] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@ID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = ID;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        #endregion
        #region  GetSelect
        public EvreTix.Model.M_Zone_MusicAlbums GetSelect(int ID)
        {
            const string sql = "SELECT [ID],[AlbumsName],[AlbumsUserID],[AlbumsTime],[AlbumsType],[Privacy] FROM [dbo].[ZL_Zone_MusicAlbums]"
                            + " WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@ID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = ID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // On no match the caller receives a new default model rather than null, so absence
                // must be detected by checking its fields.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_Zone_MusicAlbums();
            }
        }
        #endregion
        #region  GetSelectPost
        public DataTable Select_All()
        {
            const string sql = "SELECT [ID],[AlbumsName],[AlbumsUserID],[AlbumsTime],[AlbumsType],[Privacy] FROM [dbo].[ZL_Zone_MusicAlbums]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion

        #region SelectWhere
        /// <summary>
        /// The three strings are placed into the SQL unchanged and must be valid for this table.
        /// Unlike the reply table's version, the condition is optional. For example, select "*",
        /// where "" and order "AlbumsTime desc" yield SELECT * FROM [dbo].[ZL_Zone_MusicAlbums]
        /// order by AlbumsTime desc, which returns every album sorted by time.
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Zone_MusicAlbums] ";
            // A null or empty where skips the clause entirely, so the query returns all rows.
            if (!string.IsNullOrEmpty(where))
            {
                strSql += " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                strSql += " order by " + order;
            }
            // No parameters are passed because every value is already in the text.
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        #endregion

        #region Extended Procedures
        #region  增加一个属性参数
        /// <summary>
        /// 增加一个属性参数
        /// </summary>
        /// <param name="_Zone_MusicAlbums">The_Zone_MusicAlbums</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Zone_MusicAlbums Zone_MusicAlbumsinfo)
        {
            // The order here fixes the indices used below, and @ID comes first even though only
            // update, not insert, refers to it.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@AlbumsName", SqlDbType.NVarChar,50),
					new SqlParameter("@AlbumsUserID", SqlDbType.Int,4),
					new SqlParameter("@AlbumsTime", SqlDbType.DateTime,8),
					new SqlParameter("@AlbumsType", SqlDbType.Int,4),
					new SqlParameter("@Privacy", SqlDbType.Int,4)            
                                        };
            parameters[0].Value = Zone_MusicAlbumsinfo.ID;
            parameters[1].Value = Zone_MusicAlbumsinfo.AlbumsName;
            parameters[2].Value = Zone_MusicAlbumsinfo.AlbumsUserID;
            // AlbumsTime is sent as DateTime, while AlbumsType and Privacy go as plain ints whose
            // meanings are not fixed here.
            parameters[3].Value = Zone_MusicAlbumsinfo.AlbumsTime;
            parameters[4].Value = Zone_MusicAlbumsinfo.AlbumsType;
            parameters[5].Value = Zone_MusicAlbumsinfo.Privacy;
            return parameters;
        }
        #endregion
        #region  得到一个实体对像 From IDataReader
        /// <summary>
        /// 得到一个实体对像 From IDataReader
        /// </summary>
        private static EvreTix.Model.M_Zone_MusicAlbums GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Zone_MusicAlbums Zone_MusicAlbumsinfo = new EvreTix.Model.M_Zone_MusicAlbums();


            Zone_MusicAlbumsinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Zone_MusicAlbumsinfo.AlbumsName = rdr["AlbumsName"].ToString();
            Zone_MusicAlbumsinfo.AlbumsUserID = DataConverter.CLng(rdr["AlbumsUserID"].ToString());
            // AlbumsTime is read as text and parsed back into a date by DataConverter.CDate, and
            // the integer columns go through DataConverter.CLng the same way.
            Zone_MusicAlbumsinfo.AlbumsTime = DataConverter.CDate(rdr["AlbumsTime"].ToString());
            Zone_MusicAlbumsinfo.AlbumsType = DataConverter.CLng(rdr["AlbumsType"].ToString());
            Zone_MusicAlbumsinfo.Privacy = DataConverter.CLng(rdr["Privacy"].ToString());


            // Closing here ends the caller's reader after one row, which is enough for GetSelect;
            // its using block then disposes the reader a second time.
            rdr.Close();
            rdr.Dispose();

            return Zone_MusicAlbumsinfo;
        }
        #endregion
        #region  得到一个实体对像 From DataTable
        /// <summary>
        /// 得到一个实体对像 From DataTable
        /// </summary>
        private static EvreTix.Model.M_Zone_MusicAlbums GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Zone_MusicAlbums Zone_MusicAlbumsinfo = new EvreTix.Model.M_Zone_MusicAlbums();
            // Only the first row is mapped, and an empty table leaves every field at its default.
            if (Rowsinfo.Rows.Count > 0)
            {


                Zone_MusicAlbumsinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Zone_MusicAlbumsinfo.AlbumsName = Rowsinfo.Rows[0]["AlbumsName"].ToString();
                Zone_MusicAlbumsinfo.AlbumsUserID = DataConverter.CLng(Rowsinfo.Rows[0]["AlbumsUserID"].ToString());
                Zone_MusicAlbumsinfo.AlbumsTime = DataConverter.CDate(Rowsinfo.Rows[0]["AlbumsTime"].ToString());
                Zone_MusicAlbumsinfo.AlbumsType = DataConverter.CLng(Rowsinfo.Rows[0]["AlbumsType"].ToString());
                Zone_MusicAlbumsinfo.Privacy = DataConverter.CLng(Rowsinfo.Rows[0]["Privacy"].ToString());
            }
            return Zone_MusicAlbumsinfo;
        }
        #endregion
        #endregion
    }
}
