/*
 * Keeps rows of ZL_Game_Video, with columns UID, GID, VideoTitle, VideoURL, VideoPic and PushTime,
 * for callers of ID_Game_Video. The insert returns the new key read back with select @@IDENTITY,
 * and update and delete return PlugHelper's bool. GetSelect returns one model, while Select_All
 * and GetVideoByGid return DataTables. GetParameters maps the model to seven parameters for both
 * insert and update, and GetInfoFromReader maps one reader row back, closing the reader as it
 * goes.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Video : ID_Game_Video
    {
        #region 添加、修改、删除、查询方法

        public SD_Game_Video() { }

        #region 可用方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="gamevideo"></param>
        /// <returns></returns>
        public int GetInsert(M_Game_Video gamevideo)
        {
            // The INSERT and the @@IDENTITY read run in one batch, so the new key comes back
            // without a second query. @ID is sent but unused here.
            String strSQL = "INSERT INTO [dbo].[ZL_Game_Video] ([UID],[GID],[VideoTitle],[VideoURL],[VideoPic],[PushTime]) VALUES (@UID,@GID,@VideoTitle,@VideoURL,@VideoPic,@PushTime);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(gamevideo);
            // The numeric identity is converted through ObjectToInt32, so a new row keyed 15
            // returns 15.
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSQL, parameters));
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="gamevideo"></param>
        /// <returns></returns>
        public bool GetUpdate(M_Game_Video gamevideo)
        {
            // All six data columns are overwritten for the row whose ID equals the model's ID. The
            // model should therefore carry both the stored key and every current value.
            String strSQL = "UPDATE [dbo].[ZL_Game_Video] SET [UID] = @UID,[GID] = @GID,[VideoTitle] = @VideoTitle,[VideoURL] = @VideoURL,[VideoPic] = @VideoPic,[PushTime] = @PushTime WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(gamevideo);
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ID)
        {
            String strSQL = "DELETE FROM [dbo].[ZL_Game_Video] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            // The bool comes from PlugHelper.ExecuteSql for this single-key delete.
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public M_Game_Video GetSelect(int ID)
        {
            String strSQL = "SELECT [ID],[UID],[GID],[VideoTitle],[VideoURL],[VideoPic],[PushTime] FROM [dbo].[ZL_Game_Video] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // No match returns a fresh empty model instead of null.
                if (rdr.Read())
                {
                    // The reader is closed inside GetInfoFromReader after this row.
                    M_Game_Video model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                {
                    M_Game_Video model = new M_Game_Video();
                    return model;
                }
            }
        }

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            String strSQL = "SELECT [ID],[UID],[GID],[VideoTitle],[VideoURL],[VideoPic],[PushTime] FROM [dbo].[ZL_Game_Video]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }

        /// <summary>
        /// 根据活动ID查询是否有相关视频
        /// </summary>
        /// <param name="GID">活动数据中GID</param>
        /// <returns></returns>
        public DataTable GetVideoByGid(int GID)
        {
            // Every row with the given GID is returned, and the table has no rows when none match.
            // SELECT * makes the columns follow the table rather than a fixed list.
            String strSQL = "select * from ZL_Game_Video where GID=@GID";
            // The int parameter needs no explicit size.
            SqlParameter[] parameters ={ new SqlParameter("@GID", SqlDbType.Int) };
            parameters[0].Value = GID;
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, parameters);
        }
        #endregion
        /// <summary>
        /// 得到对应表的参数
        /// </summary>
        /// <param name="Game_Videoinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_Game_Video Game_Videoinfo)
        {
            // Order here fixes indexes 0 to 6 used below. PushTime is declared as an 8-byte
            // DateTime and the strings as NVarChar 255.
            SqlParameter[] parameters ={ new SqlParameter("@ID", SqlDbType.Int, 4),
                                         new SqlParameter("@UID", SqlDbType.Int, 4),
                                         new SqlParameter("@GID", SqlDbType.Int, 4),
                                         new SqlParameter("@VideoTitle", SqlDbType.NVarChar,255),
                                         new SqlParameter("@VideoURL", SqlDbType.NVarChar,255),
                                         new SqlParameter("@VideoPic", SqlDbType.NVarChar,255),
										 new SqlParameter("@PushTime", SqlDbType.DateTime, 8)};
            parameters[0].Value = Game_Videoinfo.ID;
            parameters[1].Value = Game_Videoinfo.UID;
            parameters[2].Value = Game_Videoinfo.GID;
            parameters[3].Value = Game_Videoinfo.VideoTitle;
            parameters[4].Value = Game_Videoinfo.VideoURL;
            parameters[5].Value = Game_Videoinfo.VideoPic;
            parameters[6].Value = Game_Videoinfo.PushTime;
            return parameters;
        }

        /// <summary>
        /// 从读取器得到实体
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_Game_Video GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Video Game_Videoinfo = new M_Game_Video();
            // Integer columns go through their string form into CLng. The string columns use
            // ToString, so NULL becomes an empty string.
            Game_Videoinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Game_Videoinfo.UID = DataConverter.CLng(rdr["UID"].ToString());
            Game_Videoinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
            Game_Videoinfo.VideoTitle = rdr["VideoTitle"].ToString();
            Game_Videoinfo.VideoURL = rdr["VideoURL"].ToString();
            Game_Videoinfo.VideoPic = rdr["VideoPic"].ToString();
            // PushTime is turned into a string and handed to DataConverter.CDate.
            Game_Videoinfo.PushTime = DataConverter.CDate(rdr["PushTime"].ToString());
            // Closing here leaves the caller's reader finished after one row.
            rdr.Close();
            rdr.Dispose();
            return Game_Videoinfo;
        }

        /// <summary>
        /// 从数据表得到实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_Game_Video GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Video Game_Videoinfo = new M_Game_Video();

            // An empty table yields the unpopulated model, and only row 0 is mapped otherwise.
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_Videoinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Game_Videoinfo.UID = DataConverter.CLng(Rowsinfo.Rows[0]["UID"].ToString());
                Game_Videoinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                Game_Videoinfo.VideoTitle = Rowsinfo.Rows[0]["VideoTitle"].ToString();
                Game_Videoinfo.VideoURL = Rowsinfo.Rows[0]["VideoURL"].ToString();
                Game_Videoinfo.VideoPic = Rowsinfo.Rows[0]["VideoPic"].ToString();
                Game_Videoinfo.PushTime = DataConverter.CDate(Rowsinfo.Rows[0]["PushTime"].ToString());
            }
            return Game_Videoinfo;
        }
    }
    #endregion
}
