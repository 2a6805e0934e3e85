/*
 * Reads and writes rows of the ZL_Game_Link table and maps them to and from M_Game_Link entities,
 * sending all SQL through PlugHelper. Insert and update share GetParameters, which turns an entity
 * into one SqlParameter per column. GetSelect reads a single row by Lid through a data reader and
 * maps it with GetInfoFromReader. Select_All and SelectWhere return untyped DataTables instead of
 * entities.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 联系游戏
    /// </summary>
    public class SD_Game_Link : ID_Game_Link
    {

        public SD_Game_Link()
        { }
        #region     成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Game_Link gamelink)
        {
            // The column list leaves out Lid. The same batch ends with select @@IDENTITY, so the
            // scalar result is the identity value the new row received, converted to int by
            // ObjectToInt32.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [dbo].[ZL_Game_Link] (");
            strSql.Append("[Linkname],[LinkUrl],[LinkLogo],[IsDel],[Gid],[Sid],[Addtime],[ExTime],[LinkInfo],[LinkType],[ShowLocation]");
            strSql.Append(") VALUES (");
            strSql.Append("@Linkname,@LinkUrl,@LinkLogo,@IsDel,@Gid,@Sid,@Addtime,@ExTime,@LinkInfo,@LinkType,@ShowLocation");
            strSql.Append(");select @@IDENTITY");
            // Insert and update share this array, so the placeholder names in both SQL texts must
            // match the names built in GetParameters.
            SqlParameter[] parameters = GetParameters(gamelink);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));

        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Game_Link gamelink)
        {
            // All eleven data columns are overwritten, Addtime included. The entity passed in must
            // therefore hold the full current row (for example one loaded with GetSelect), because
            // whatever each field holds is written.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE [dbo].[ZL_Game_Link] SET ");
            strSql.Append("[Linkname] = @Linkname,");
            strSql.Append("[LinkUrl] = @LinkUrl,");
            strSql.Append("[LinkLogo] = @LinkLogo,");
            strSql.Append("[IsDel] = @IsDel,");
            strSql.Append("[Gid] = @Gid,");
            strSql.Append("[Sid] = @Sid,");
            strSql.Append("[Addtime] = @Addtime,");
            strSql.Append("[ExTime] = @ExTime,");
            strSql.Append("[LinkInfo] = @LinkInfo,");
            strSql.Append("[LinkType] = @LinkType,");
            strSql.Append("[ShowLocation] = @ShowLocation");
            // The target row is picked by gamelink.Lid, which reaches the statement as @Lid from
            // GetParameters.
            strSql.Append(" WHERE [Lid] = @Lid ");
            SqlParameter[] parameters = GetParameters(gamelink);
            return PlugHelper.ExecuteSql(strSql.ToString(), parameters);

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int Lid)
        {
            // The row is removed from the table outright by Lid; the IsDel column is not consulted
            // or set here.
            string strSql = "DELETE FROM [dbo].[ZL_Game_Link] WHERE [Lid] = @Lid";
            SqlParameter[] parm = new SqlParameter[]{
					new SqlParameter("@Lid", SqlDbType.Int,4){Value =Lid}			};
            return PlugHelper.ExecuteSql(strSql, parm);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Game_Link GetSelect(int Lid)
        {
            string strSql = "SELECT [Lid],[Linkname],[LinkUrl],[LinkLogo],[IsDel],[Gid],[Sid],[Addtime],[ExTime],[LinkInfo],[LinkType],[ShowLocation] FROM [dbo].[ZL_Game_Link] WHERE [Lid] = @Lid";
            SqlParameter[] parm = new SqlParameter[]{
					new SqlParameter("@Lid", SqlDbType.Int,4){Value =Lid}			};

            // A single Lid is matched, so at most one row is read.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself before returning,
                    // and the using block then disposes it again on exit.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, a new empty entity is returned rather than null, so
                    // callers cannot detect a missing Lid by a null check.
                    return new M_Game_Link();
                }
            }
        }



        /// <summary>
        /// 得到全部数据
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [Lid],[Linkname],[LinkUrl],[LinkLogo],[IsDel],[Gid],[Sid],[Addtime],[ExTime],[LinkInfo],[LinkType],[ShowLocation] FROM [dbo].[ZL_Game_Link]";
            // No placeholders appear in the text, so the parameter array is null.
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }


        /// <summary>
        /// 条件查询数据
        /// </summary>

        public DataTable SelectWhere(string select, string where, string order)
        {
            //初始Sql语句
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Game_Link] ";

            //判断是否有查询条件
            if (!string.IsNullOrEmpty(where))
            {
                // The select, where and order arguments go into the SQL text exactly as given and
                // must be complete SQL fragments. For example, select "Lid,Linkname", where
                // "Gid=3" and order "Addtime desc" give SELECT Lid,Linkname FROM
                // [dbo].[ZL_Game_Link]  where Gid=3 order by Addtime desc.
                strSql = strSql + " where " + where;
            }

            //判断是否需要排序
            if (!string.IsNullOrEmpty(order))
            {
                strSql = strSql + " order by " + order;
            }
            // All values sit inline in the text, so no parameter array is passed.
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }




        #endregion  成员方法
        #region     ReaderBind

        /// <summary>
        /// 得到参数
        /// </summary>
        /// <param name="Game_Linkinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_Game_Link Game_Linkinfo)
        {
            // Each entry matches one column, plus @Lid, which only the UPDATE text uses. Declared
            // sizes are 500 characters for name, URL and logo, and 1000 for LinkInfo.
            SqlParameter[] parameters = {
					new SqlParameter("@Lid", SqlDbType.Int,4){Value = Game_Linkinfo.Lid},
					new SqlParameter("@Linkname", SqlDbType.NVarChar,500){Value = Game_Linkinfo.Linkname},
					new SqlParameter("@LinkUrl", SqlDbType.NVarChar,500){Value = Game_Linkinfo.LinkUrl},
					new SqlParameter("@LinkLogo", SqlDbType.NVarChar,500){Value = Game_Linkinfo.LinkLogo},
					new SqlParameter("@IsDel", SqlDbType.Int,4){Value = Game_Linkinfo.IsDel},
					new SqlParameter("@Gid", SqlDbType.Int,4){Value = Game_Linkinfo.Gid},
					new SqlParameter("@Sid", SqlDbType.Int,4){Value = Game_Linkinfo.Sid},
					new SqlParameter("@Addtime", SqlDbType.DateTime){Value = Game_Linkinfo.Addtime},
					new SqlParameter("@ExTime", SqlDbType.DateTime){Value = Game_Linkinfo.ExTime},
					new SqlParameter("@LinkInfo", SqlDbType.NVarChar,1000){Value = Game_Linkinfo.LinkInfo},
					new SqlParameter("@LinkType", SqlDbType.Int,4){Value = Game_Linkinfo.LinkType},
					new SqlParameter("@ShowLocation", SqlDbType.Int,4){Value = Game_Linkinfo.ShowLocation}};
            return parameters;
        }

        /// <summary>
        /// 给实体类M_Game_Link赋值
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_Game_Link GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Link Game_Linkinfo = new M_Game_Link();
            // Each column is read as a string and then converted. A database NULL turns into an
            // empty string through ToString before it reaches DataConverter.
            Game_Linkinfo.Lid = DataConverter.CLng(rdr["Lid"].ToString());
            Game_Linkinfo.Linkname = rdr["Linkname"].ToString();
            Game_Linkinfo.LinkUrl = rdr["LinkUrl"].ToString();
            Game_Linkinfo.LinkLogo = rdr["LinkLogo"].ToString();
            Game_Linkinfo.IsDel = DataConverter.CLng(rdr["IsDel"].ToString());
            Game_Linkinfo.Gid = DataConverter.CLng(rdr["Gid"].ToString());
            Game_Linkinfo.Sid = DataConverter.CLng(rdr["Sid"].ToString());
            Game_Linkinfo.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            Game_Linkinfo.ExTime = DataConverter.CDate(rdr["ExTime"].ToString());
            Game_Linkinfo.LinkInfo = rdr["LinkInfo"].ToString();
            Game_Linkinfo.LinkType = DataConverter.CLng(rdr["LinkType"].ToString());
            Game_Linkinfo.ShowLocation = DataConverter.CLng(rdr["ShowLocation"].ToString());
            // Closing the reader here means the caller cannot read further rows after this call,
            // so exactly one row is mapped.
            rdr.Close();
            rdr.Dispose();
            return Game_Linkinfo;

        }

        /// <summary>
        /// 给实体类M_Game_Link赋值
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_Game_Link GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Link Game_Linkinfo = new M_Game_Link();
            // Only the first row is mapped and any others are ignored. An empty table yields a
            // new, unfilled entity instead of null.
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_Linkinfo.Lid = DataConverter.CLng(Rowsinfo.Rows[0]["Lid"].ToString());
                Game_Linkinfo.Linkname = Rowsinfo.Rows[0]["Linkname"].ToString();
                Game_Linkinfo.LinkUrl = Rowsinfo.Rows[0]["LinkUrl"].ToString();
                Game_Linkinfo.LinkLogo = Rowsinfo.Rows[0]["LinkLogo"].ToString();
                Game_Linkinfo.IsDel = DataConverter.CLng(Rowsinfo.Rows[0]["IsDel"].ToString());
                Game_Linkinfo.Gid = DataConverter.CLng(Rowsinfo.Rows[0]["Gid"].ToString());
                Game_Linkinfo.Sid = DataConverter.CLng(Rowsinfo.Rows[0]["Sid"].ToString());
                Game_Linkinfo.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
                Game_Linkinfo.ExTime = DataConverter.CDate(Rowsinfo.Rows[0]["ExTime"].ToString());
                Game_Linkinfo.LinkInfo = Rowsinfo.Rows[0]["LinkInfo"].ToString();
                Game_Linkinfo.LinkType = DataConverter.CLng(Rowsinfo.Rows[0]["LinkType"].ToString());
                Game_Linkinfo.ShowLocation = DataConverter.CLng(Rowsinfo.Rows[0]["ShowLocation"].ToString());
            }
            return Game_Linkinfo;

        }
        #endregion ReaderBind
    }
}
