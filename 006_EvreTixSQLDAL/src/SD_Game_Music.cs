/*
 * Stores and fetches music entries in ZL_Game_Music, each with a name, singer, URL, lyrics and a
 * GID number. Inserts and updates build their parameters from an M_Game_Music model through
 * GetParameters. GetSelect maps one row through GetInfoFromReader, and Select_All and SelectWhere
 * return DataTables from PlugHelper.ExecuteTable. SelectWhere builds its whole statement from
 * caller-supplied text instead of parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using System.Data.SqlTypes;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Game_Music
    /// </summary>
    public class SD_Game_Music : ID_Game_Music
    {
        public SD_Game_Music()
        { }
        #region 基本方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Game_Music gamemusic)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // The INSERT leaves out @ID. The key of the new row comes from the trailing SELECT
            // @@IDENTITY and is converted to int by ObjectToInt32.
            sqlStr = "INSERT INTO [dbo].[ZL_Game_Music] ([MusicName],[Singer],[MusicUrl],[Lyrics],[GID]) VALUES (@MusicName,@Singer,@MusicUrl,@Lyrics,@GID);select @@IDENTITY";
            paravalues = GetParameters(gamemusic);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, paravalues));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Game_Music gamemusic)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // All five data columns are replaced from the model, and the model's ID picks the row.
            sqlStr = "UPDATE [dbo].[ZL_Game_Music] SET [MusicName] = @MusicName,[Singer] = @Singer,[MusicUrl] = @MusicUrl,[Lyrics] = @Lyrics,[GID] = @GID WHERE [ID] = @ID";
            paravalues = GetParameters(gamemusic);
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            sqlStr = "DELETE FROM [dbo].[ZL_Game_Music] WHERE [ID] = @ID";
            paravalues = new SqlParameter[] {
    		new SqlParameter("@ID", SqlDbType.Int, 4)
               };
            paravalues[0].Value = ID;
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Game_Music GetSelect(int ID)
        {
            string sqlStr;
            SqlParameter[] parms;
            sqlStr = "SELECT [ID],[MusicName],[Singer],[MusicUrl],[Lyrics],[GID] FROM [dbo].[ZL_Game_Music] WHERE [ID] = @ID";
            parms = new SqlParameter[] {
    		new SqlParameter("@ID", SqlDbType.Int, 4)
               };
            parms[0].Value = ID;
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, parms))
            {
                // A missing row gives a new, empty model rather than null.
                if (sdr.Read())
                {
                    return GetInfoFromReader(sdr);
                }
                else
                {
                    return new M_Game_Music();
                }
            }
        }
        /// <summary>
        /// 取得所有的列表
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr;
            sqlStr = "SELECT [ID],[MusicName],[Singer],[MusicUrl],[Lyrics],[GID] FROM [dbo].[ZL_Game_Music]";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }

        /// <summary>
        /// 自定义SQL查询
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // The select, where and order strings are copied into the statement as given, so each
            // must be a valid SQL fragment, and an empty select leaves "SELECT  FROM" and the
            // query fails. For example, select "ID,MusicName", where "GID=3" and order "ID desc"
            // give SELECT ID,MusicName FROM [dbo].[ZL_Game_Music]  where GID=3 order by ID desc.
            string sqlStr = "SELECT " + select + " FROM [dbo].[ZL_Game_Music] ";
            // A null or empty where drops the clause, so every row is returned.
            if (!String.IsNullOrEmpty(where))
            {
                sqlStr = sqlStr + " where " + where;
            }
            // The order clause is appended after the filter, which keeps WHERE ahead of ORDER BY
            // as SQL requires.
            if (!String.IsNullOrEmpty(order))
            {
                sqlStr = sqlStr + " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        #endregion 基本方法
        #region Private Method

        /// <summary>
        /// 设置参数值
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Music Game_Musicinfo)
        {
            // The index order here drives the assignments below. Lyrics is capped at 1000
            // characters and the other text columns at 255, and longer values are cut when sent.
            SqlParameter[] parms = new SqlParameter[] {
    		new SqlParameter("@ID", SqlDbType.Int, 4),
		    new SqlParameter("@MusicName", SqlDbType.NVarChar, 255),
		    new SqlParameter("@Singer", SqlDbType.NVarChar, 255),
		    new SqlParameter("@MusicUrl", SqlDbType.NVarChar, 255),
		    new SqlParameter("@Lyrics", SqlDbType.NVarChar, 1000),
		    new SqlParameter("@GID", SqlDbType.Int, 4)};
            parms[0].Value = Game_Musicinfo.ID;
            parms[1].Value = Game_Musicinfo.MusicName;
            parms[2].Value = Game_Musicinfo.Singer;
            parms[3].Value = Game_Musicinfo.MusicUrl;
            parms[4].Value = Game_Musicinfo.Lyrics;
            parms[5].Value = Game_Musicinfo.GID;
            return parms;
        }

        /// <summary>
        /// 从DataReader中读取数据信息
        /// </summary>
        private static M_Game_Music GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Music Game_Musicinfo = new M_Game_Music();
            Game_Musicinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Game_Musicinfo.MusicName = rdr["MusicName"].ToString();
            Game_Musicinfo.Singer = rdr["Singer"].ToString();
            Game_Musicinfo.MusicUrl = rdr["MusicUrl"].ToString();
            Game_Musicinfo.Lyrics = rdr["Lyrics"].ToString();
            Game_Musicinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
            // Closing and disposing here makes this the last use of the reader; the caller's using
            // block then disposes it again.
            rdr.Close();
            rdr.Dispose();
            return Game_Musicinfo;
        }
        /// <summary>
        /// 从DataTable中读取取数据信息
        /// </summary>
        private static M_Game_Music GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Music Game_Musicinfo = new M_Game_Music();
            // An empty table gives a default model, and only the first row is mapped when there
            // are several.
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_Musicinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Game_Musicinfo.MusicName = Rowsinfo.Rows[0]["MusicName"].ToString();
                Game_Musicinfo.Singer = Rowsinfo.Rows[0]["Singer"].ToString();
                Game_Musicinfo.MusicUrl = Rowsinfo.Rows[0]["MusicUrl"].ToString();
                Game_Musicinfo.Lyrics = Rowsinfo.Rows[0]["Lyrics"].ToString();
                Game_Musicinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
            }
            return Game_Musicinfo;
        }
        #endregion 私有方法
    }
}
