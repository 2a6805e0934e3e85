/*
 * Reads and writes ZL_SitePicAdv rows, which combine picture fields (Url, AdvPic, PWidth, PHeight,
 * picTitle) with Zone* fields, using inline SQL run through SqlHelper. Inserts and updates share
 * the twenty-parameter array from GetParameters, and inserts return the new identity value. A
 * single row is read with a data reader and mapped by GetInfoFromReader. The full listing, the
 * distinct zone sizes and the filtered search come back as DataTables, and the listing and the
 * search put the newest addTime first.
 */
using System;
using EvreTix.Model;
using EvreTix.Common;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_SitePicAdv : ID_SitePicAdv
    {
        public SD_SitePicAdv()
        { }
        #region  增删改
        public int GetInsert(M_SitePicAdv sitepicadv)
        {
            // Nineteen columns are inserted, leaving out Id. The trailing select @@IDENTITY in the
            // same batch returns the generated value, which SqlHelper.ObjectToInt32 converts to
            // int.
            string strSql = "INSERT INTO [dbo].[ZL_SitePicAdv] ([Url],[AdvPic],[PWidth],[PHeight],[picTitle],[addTime],[tikNum],[ZoneName],[ZoneJSName],[ZoneIntro],[ZoneType],[DefaultSetting],[ZoneSetting],[ZoneWidth],[ZoneHeight],[ShowType],[advName],[advType],[LinkTarget]) VALUES (@Url,@AdvPic,@PWidth,@PHeight,@picTitle,@addTime,@tikNum,@ZoneName,@ZoneJSName,@ZoneIntro,@ZoneType,@DefaultSetting,@ZoneSetting,@ZoneWidth,@ZoneHeight,@ShowType,@advName,@advType,@LinkTarget);select @@IDENTITY";
            // The array includes @Id, which this INSERT text does not reference.
            SqlParameter[] para = GetParameters(sitepicadv);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, para));
        }
        public bool GetUpdate(M_SitePicAdv sitepicadv)
        {
            // All nineteen data columns are overwritten from the model for the row whose Id equals
            // the model's Id. Fields the caller did not fill are written as whatever the model
            // holds, so load the row with GetSelect before changing it.
            string strSql = "UPDATE [dbo].[ZL_SitePicAdv] SET [Url] = @Url,[AdvPic] = @AdvPic,[PWidth] = @PWidth,[PHeight] = @PHeight,[picTitle] = @picTitle,[addTime] = @addTime,[tikNum] = @tikNum,[ZoneName] = @ZoneName,[ZoneJSName] = @ZoneJSName,[ZoneIntro] = @ZoneIntro,[ZoneType] = @ZoneType,[DefaultSetting] = @DefaultSetting,[ZoneSetting] = @ZoneSetting,[ZoneWidth] = @ZoneWidth,[ZoneHeight] = @ZoneHeight,[ShowType] = @ShowType,[advName] = @advName,[advType] = @advType,[LinkTarget] = @LinkTarget WHERE [Id] = @Id";
            SqlParameter[] para = GetParameters(sitepicadv);
            return SqlHelper.ExecuteSql(strSql, para);
        }
        /// <summary>
        /// 得到最大的ID
        /// </summary>
        /// <returns>id</returns>
        public int GetMaxID()
        {
            // MAX(id) covers the whole table, and ExecuteScalar returns that single value for
            // SqlHelper.ObjectToInt32 to turn into the int result.
            string sql = "SELECT MAX(id) FROM ZL_SitePicAdv";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql));

        }
        /// <summary>
        /// 根据分类删除
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Id)
        {
            // The filter is on [Id] alone, so this removes the rows whose Id equals the argument.
            string strSql = "DELETE FROM [dbo].[ZL_SitePicAdv] WHERE [Id] = @Id";
            SqlParameter[] para = new SqlParameter[]{
                    new SqlParameter("@Id",SqlDbType.Int,4)};
            para[0].Value = Id;
            return SqlHelper.ExecuteSql(strSql, para);

        }

        #endregion

        /// <summary>
        ///  根据编号查询信息
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns></returns>
        public M_SitePicAdv GetSelect(int Id)
        {
            // This selects the same twenty columns that GetInfoFromReader reads by name. If one is
            // dropped here, that lookup throws because the column is missing from the reader.
            string strSql = "SELECT [Id],[Url],[AdvPic],[PWidth],[PHeight],[picTitle],[addTime],[tikNum],[ZoneName],[ZoneJSName],[ZoneIntro],[ZoneType],[DefaultSetting],[ZoneSetting],[ZoneWidth],[ZoneHeight],[ShowType],[advName],[advType],[LinkTarget] FROM [dbo].[ZL_SitePicAdv] WHERE [Id] = @Id";
            SqlParameter[] para = new SqlParameter[]{
                            new SqlParameter("@Id",SqlDbType.Int,4)};
            para[0].Value = Id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, para))
            {
                // No match gives a new M_SitePicAdv rather than null, so callers detect absence
                // from the model's field values, not with a null check.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader after mapping this row, and
                    // the using block's dispose then finds it already closed.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_SitePicAdv();
                }

            }
        }

       

        #region  获取全部信息 返回table
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            // Every row is returned unmapped, newest addTime first, with the same column list as
            // GetSelect.
            string strSql = "SELECT [Id],[Url],[AdvPic],[PWidth],[PHeight],[picTitle],[addTime],[tikNum],[ZoneName],[ZoneJSName],[ZoneIntro],[ZoneType],[DefaultSetting],[ZoneSetting],[ZoneWidth],[ZoneHeight],[ShowType],[advName],[advType],[LinkTarget] FROM [dbo].[ZL_SitePicAdv] ORDER BY addTime DESC";
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            return dt;
        }
       #endregion
        /// <summary>
        /// 得到高表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllSize()
        {
            // DISTINCT on the pair returns each zone height and width combination once: rows sized
            // 250 by 300, 250 by 300 and 90 by 728 give two rows.
            string strSql = "SELECT DISTINCT zoneHeight ,zoneWidth FROM ZL_SitePicAdv";
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString());
            return dt;
        }
        /// <summary>
        /// 后台筛选图片
        /// </summary>
        /// <param name="zoheigth">高</param>
        /// <param name="zowidth">宽</param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public DataTable GetSelectBycon(int zoheigth, int zowidth, int type)
        {
            // The trailing space after 1=1 separates it from the first appended filter, which has
            // no leading space; the width and type filters add their own leading space.
            string strSql = "SELECT * FROM ZL_SitePicAdv WHERE 1=1 ";
            // Zero or less for height or width means no filter on that dimension. Type uses -1 as
            // its off value, because type 0 still adds a filter.
            if (zoheigth > 0)
            {
                strSql += "AND zoneHeight =" + zoheigth;
            }
            if (zowidth > 0)
            {
                strSql += " AND zoneWidth=" + zowidth;
            }
            if (type > -1)
            {
                strSql += " AND ZoneType=" + type;
            }
            // Trace: arguments (250, 0, -1) build SELECT * FROM ZL_SitePicAdv WHERE 1=1 AND
            // zoneHeight =250  ORDER BY addTime DESC, leaving width and type unfiltered. The ints
            // are written into the text as digits.
            strSql += "  ORDER BY addTime DESC";
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);
            return dt;
        }
        /// <summary>
        /// 数据解析
        /// </summary>
        /// <param name="SitePicAdvinfo"></param>
        /// <returns></returns>
        #region  数据解析
        private static SqlParameter[] GetParameters(M_SitePicAdv SitePicAdvinfo)
        {
            // Twenty parameters are declared in a fixed order with @Id first, and the assignments
            // below address them by index, so a new column needs both a declaration and a matching
            // index. The declared sizes limit string values: AdvPic and advName to 50 characters,
            // ZoneName and ZoneJSName to 100, and Url, picTitle, ZoneIntro and ZoneSetting to 255.
            SqlParameter[] parameters = new SqlParameter[]{
                            new SqlParameter("@Id", SqlDbType.Int,4),
                            new SqlParameter("@Url", SqlDbType.NVarChar,255),
                            new SqlParameter("@AdvPic", SqlDbType.NVarChar,50),
                            new SqlParameter("@PWidth", SqlDbType.Float),
                            new SqlParameter("@PHeight", SqlDbType.Float),
                            new SqlParameter("@picTitle", SqlDbType.NVarChar,255),
                            new SqlParameter("@addTime", SqlDbType.DateTime,8),
                            new SqlParameter("@tikNum", SqlDbType.Int,4),
                            new SqlParameter("@ZoneName", SqlDbType.NVarChar,100),
                            new SqlParameter("@ZoneJSName", SqlDbType.NVarChar,100),
                            new SqlParameter("@ZoneIntro", SqlDbType.NVarChar,255),
                            new SqlParameter("@ZoneType", SqlDbType.Int,4),
                            new SqlParameter("@DefaultSetting", SqlDbType.Bit),
                            new SqlParameter("@ZoneSetting", SqlDbType.NVarChar,255),
                            new SqlParameter("@ZoneWidth", SqlDbType.Int,4),
                            new SqlParameter("@ZoneHeight", SqlDbType.Int,4),
                            new SqlParameter("@ShowType", SqlDbType.Int,4),
                            new SqlParameter("@advName", SqlDbType.NVarChar,50),
                            new SqlParameter("@advType", SqlDbType.Int,4),
                            new SqlParameter("@LinkTarget", SqlDbType.Int,4)};

            parameters[0].Value = SitePicAdvinfo.Id;
            parameters[1].Value = SitePicAdvinfo.Url;
            parameters[2].Value = SitePicAdvinfo.AdvPic;
            // PWidth and PHeight are sent as Float, unlike ZoneWidth and ZoneHeight, which are
            // declared Int.
            parameters[3].Value = SitePicAdvinfo.PWidth;
            parameters[4].Value = SitePicAdvinfo.PHeight;
            parameters[5].Value = SitePicAdvinfo.picTitle;
            parameters[6].Value = SitePicAdvinfo.addTime;
            parameters[7].Value = SitePicAdvinfo.tikNum;
            parameters[8].Value = SitePicAdvinfo.ZoneName;
            parameters[9].Value = SitePicAdvinfo.ZoneJSName;
            parameters[10].Value = SitePicAdvinfo.ZoneIntro;
            parameters[11].Value = SitePicAdvinfo.ZoneType;
            // DefaultSetting is declared Bit, so the model's value is sent as a SQL bit.
            parameters[12].Value = SitePicAdvinfo.DefaultSetting;
            parameters[13].Value = SitePicAdvinfo.ZoneSetting;
            parameters[14].Value = SitePicAdvinfo.ZoneWidth;
            parameters[15].Value = SitePicAdvinfo.ZoneHeight;
            parameters[16].Value = SitePicAdvinfo.ShowType;
            parameters[17].Value = SitePicAdvinfo.advName;
            parameters[18].Value = SitePicAdvinfo.advType;
            parameters[19].Value = SitePicAdvinfo.LinkTarget;
            return parameters;

        }

        //----------------------------从数据库中读取数据存入Model-----------------
        private static M_SitePicAdv GetInfoFromReader(SqlDataReader rdr)
        {
            // This maps the reader's current row, so Read() must already have returned true. Each
            // cell is turned into text first and the numeric, date and bool fields are parsed back
            // by DataConverter, so a DBNull cell arrives there as an empty string.
            M_SitePicAdv SitePicAdvinfo = new M_SitePicAdv();

            SitePicAdvinfo.Id = DataConverter.CLng(rdr["Id"].ToString());
            SitePicAdvinfo.Url = rdr["Url"].ToString();
            SitePicAdvinfo.AdvPic = rdr["AdvPic"].ToString();
            SitePicAdvinfo.PWidth = DataConverter.CDouble(rdr["PWidth"].ToString());
            SitePicAdvinfo.PHeight = DataConverter.CDouble(rdr["PHeight"].ToString());
            SitePicAdvinfo.picTitle = rdr["picTitle"].ToString();
            SitePicAdvinfo.addTime = DataConverter.CDate(rdr["addTime"].ToString());
            SitePicAdvinfo.tikNum = DataConverter.CLng(rdr["tikNum"].ToString());
            SitePicAdvinfo.ZoneName = rdr["ZoneName"].ToString();
            SitePicAdvinfo.ZoneJSName = rdr["ZoneJSName"].ToString();
            SitePicAdvinfo.ZoneIntro = rdr["ZoneIntro"].ToString();
            SitePicAdvinfo.ZoneType = DataConverter.CLng(rdr["ZoneType"].ToString());
            SitePicAdvinfo.DefaultSetting = DataConverter.CBool(rdr["DefaultSetting"].ToString());
            SitePicAdvinfo.ZoneSetting = rdr["ZoneSetting"].ToString();
            SitePicAdvinfo.ZoneWidth = DataConverter.CLng(rdr["ZoneWidth"].ToString());
            SitePicAdvinfo.ZoneHeight = DataConverter.CLng(rdr["ZoneHeight"].ToString());
            SitePicAdvinfo.ShowType = DataConverter.CLng(rdr["ShowType"].ToString());
            SitePicAdvinfo.advName = rdr["advName"].ToString();
            SitePicAdvinfo.advType = DataConverter.CLng(rdr["advType"].ToString());
            SitePicAdvinfo.LinkTarget = DataConverter.CLng(rdr["LinkTarget"].ToString());

            // Closing here means only one row can be mapped per reader, so this helper cannot be
            // called inside a loop over several rows.
            rdr.Close();
            rdr.Dispose();
            return SitePicAdvinfo;
        }

        private static M_SitePicAdv GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_SitePicAdv SitePicAdvinfo = new M_SitePicAdv();
            if (Rowsinfo.Rows.Count > 0)
            {
                SitePicAdvinfo.Id = DataConverter.CLng(Rowsinfo.Rows[0]["Id"].ToString());
                SitePicAdvinfo.Url = Rowsinfo.Rows[0]["Url"].ToString();
                SitePicAdvinfo.AdvPic = Rowsinfo.Rows[0]["AdvPic"].ToString();
                SitePicAdvinfo.PWidth = DataConverter.CDouble(Rowsinfo.Rows[0]["PWidth"].ToString());
                SitePicAdvinfo.PHeight = DataConverter.CDouble(Rowsinfo.Rows[0]["PHeight"].ToString());
                SitePicAdvinfo.picTitle = Rowsinfo.Rows[0]["picTitle"].ToString();
                SitePicAdvinfo.addTime = DataConverter.CDate(Rowsinfo.Rows[0]["addTime"].ToString());
                SitePicAdvinfo.tikNum = DataConverter.CLng(Rowsinfo.Rows[0]["tikNum"].ToString());
                SitePicAdvinfo.ZoneName = Rowsinfo.Rows[0]["ZoneName"].ToString();
                SitePicAdvinfo.ZoneJSName = Rowsinfo.Rows[0]["ZoneJSName"].ToString();
                SitePicAdvinfo.ZoneIntro = Rowsinfo.Rows[0]["ZoneIntro"].ToString();
                SitePicAdvinfo.ZoneType = DataConverter.CLng(Rowsinfo.Rows[0]["ZoneType"].ToString());
                SitePicAdvinfo.DefaultSetting = DataConverter.CBool(Rowsinfo.Rows[0]["DefaultSetting"].ToString());
                SitePicAdvinfo.ZoneSetting = Rowsinfo.Rows[0]["ZoneSetting"].ToString();
                SitePicAdvinfo.ZoneWidth = DataConverter.CLng(Rowsinfo.Rows[0]["ZoneWidth"].ToString());
                SitePicAdvinfo.ZoneHeight = DataConverter.CLng(Rowsinfo.Rows[0]["ZoneHeight"].ToString());
                SitePicAdvinfo.ShowType = DataConverter.CLng(Rowsinfo.Rows[0]["ShowType"].ToString());
                SitePicAdvinfo.advName = Rowsinfo.Rows[0]["advName"].ToString();
                SitePicAdvinfo.advType = DataConverter.CLng(Rowsinfo.Rows[0]["advType"].ToString());
                SitePicAdvinfo.LinkTarget = DataConverter.CLng(Rowsinfo.Rows[0]["LinkTarget"].ToString());
            }
            return SitePicAdvinfo;
        }
        #endregion
    }
}
