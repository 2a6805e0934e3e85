/*
 * Stores and reads rows of ZL_Game_OfficeClass, with columns CName, CIco, CBackup, GID,
 * Permissions, Manageinfo and OfficeNum, for callers of ID_Game_OfficeClass. Inserts return the
 * new key read back in the same batch, and update and delete return PlugHelper's bool. Reads come
 * back either as one model built by GetInfoFromReader or as DataTables. GetParameters is the
 * single column-to-parameter map shared by insert and update, so its eight names must match the
 * placeholders in both statements.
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
    public class SD_Game_OfficeClass : ID_Game_OfficeClass
    {
        #region 添加、修改、删除、查询方法

        public SD_Game_OfficeClass() { }

        #region 可用方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="gameofficeclass"></param>
        /// <returns></returns>
        public int GetInsert(M_Game_OfficeClass gameofficeclass)
        {
            // The trailing select @@IDENTITY returns the last identity value generated in this
            // session, so one round trip both inserts the row and yields the new key. The @ID
            // value from GetParameters is sent but not used by the INSERT.
            String strSQL = "INSERT INTO [dbo].[ZL_Game_OfficeClass] ([CName],[CIco],[CBackup],[GID],[Permissions],[Manageinfo],[OfficeNum]) VALUES (@CName,@CIco,@CBackup,@GID,@Permissions,@Manageinfo,@OfficeNum);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(gameofficeclass);
            // ExecuteScalar returns that value as a decimal, because @@IDENTITY is numeric, and
            // ObjectToInt32 converts it. A new row keyed 42 makes the method return 42.
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSQL, parameters));
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="gameofficeclass"></param>
        /// <returns></returns>
        public bool GetUpdate(M_Game_OfficeClass gameofficeclass)
        {
            // Every data column is rewritten from the model, and the row is picked by the model's
            // ID. Any field left unset on the model therefore replaces the stored value with
            // whatever the model holds.
            String strSQL = "UPDATE [dbo].[ZL_Game_OfficeClass] SET [CName] = @CName,[CIco] = @CIco,[CBackup] = @CBackup,[GID] = @GID,[Permissions] = @Permissions,[Manageinfo] = @Manageinfo,[OfficeNum] = @OfficeNum WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(gameofficeclass);
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ID)
        {
            String strSQL = "DELETE FROM [dbo].[ZL_Game_OfficeClass] WHERE [ID] = @ID";
            // Only the key parameter is needed, so this method builds its own array rather than
            // calling GetParameters.
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public M_Game_OfficeClass GetSelect(int ID)
        {
            String strSQL = "SELECT [ID],[CName],[CIco],[CBackup],[GID],[Permissions],[Manageinfo],[OfficeNum] FROM [dbo].[ZL_Game_OfficeClass] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // No match returns a new empty model rather than null.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes the reader, so only this row is used.
                    M_Game_OfficeClass model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                {
                    M_Game_OfficeClass model = new M_Game_OfficeClass();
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
            String strSQL = "SELECT [ID],[CName],[CIco],[CBackup],[GID],[Permissions],[Manageinfo],[OfficeNum] FROM [dbo].[ZL_Game_OfficeClass]";
            // The typed null passes no parameters to the array overload.
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }
        /// <summary>
        /// The caller's select, where and order strings are pasted into the SQL text as given. For
        /// example, select "ID,CName", where "GID=3" and order "OfficeNum desc" query those two
        /// columns for GID 3, largest OfficeNum first. A null or empty where or order omits that
        /// clause.
        /// </summary>
        public DataTable SelectWhere(String select, String where, String order)
        {
            String strSQL = "SELECT " + select + " FROM [dbo].[ZL_Game_OfficeClass] ";
            if (!String.IsNullOrEmpty(where))
            {
                strSQL += " where " + where;
            }
            if (!String.IsNullOrEmpty(order))
            {
                strSQL += " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }
        #endregion
        /// <summary>
        /// 得到对应表的参数
        /// </summary>
        /// <param name="Game_OfficeClassinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_Game_OfficeClass Game_OfficeClassinfo)
        {
            // The NVarChar sizes 50, 255 and 500 set each string parameter's declared length. The
            // array order must match the index assignments 0 to 7 below.
            SqlParameter[] parameters ={ new SqlParameter("@ID", SqlDbType.Int, 4),
                                         new SqlParameter("@CName", SqlDbType.NVarChar,50),
                                         new SqlParameter("@CIco", SqlDbType.NVarChar,255),
                                         new SqlParameter("@CBackup", SqlDbType.NVarChar,500),
                                         new SqlParameter("@GID", SqlDbType.Int, 4),
                                         new SqlParameter("@Permissions", SqlDbType.NVarChar,255),
                                         new SqlParameter("@Manageinfo", SqlDbType.NVarChar,255),
										 new SqlParameter("@OfficeNum", SqlDbType.Int, 4)};
            parameters[0].Value = Game_OfficeClassinfo.ID;
            parameters[1].Value = Game_OfficeClassinfo.CName;
            parameters[2].Value = Game_OfficeClassinfo.CIco;
            parameters[3].Value = Game_OfficeClassinfo.CBackup;
            parameters[4].Value = Game_OfficeClassinfo.GID;
            parameters[5].Value = Game_OfficeClassinfo.Permissions;
            parameters[6].Value = Game_OfficeClassinfo.Manageinfo;
            parameters[7].Value = Game_OfficeClassinfo.OfficeNum;
            return parameters;
        }

        /// <summary>
        /// 从读取器得到实体
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_Game_OfficeClass GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_OfficeClass Game_OfficeClassinfo = new M_Game_OfficeClass();
            // ID, GID and OfficeNum go through their string form into DataConverter.CLng. The
            // other columns use ToString, so NULL becomes an empty string.
            Game_OfficeClassinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Game_OfficeClassinfo.CName = rdr["CName"].ToString();
            Game_OfficeClassinfo.CIco = rdr["CIco"].ToString();
            Game_OfficeClassinfo.CBackup = rdr["CBackup"].ToString();
            Game_OfficeClassinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
            Game_OfficeClassinfo.Permissions = rdr["Permissions"].ToString();
            Game_OfficeClassinfo.Manageinfo = rdr["Manageinfo"].ToString();
            Game_OfficeClassinfo.OfficeNum = DataConverter.CLng(rdr["OfficeNum"].ToString());
            // Closing here ends the reader for the caller as well.
            rdr.Close();
            rdr.Dispose();
            return Game_OfficeClassinfo;
        }

        /// <summary>
        /// 从数据表得到实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_Game_OfficeClass GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_OfficeClass Game_OfficeClassinfo = new M_Game_OfficeClass();

            // An empty table returns the unpopulated model, and only the first row is read
            // otherwise.
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_OfficeClassinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Game_OfficeClassinfo.CName = Rowsinfo.Rows[0]["CName"].ToString();
                Game_OfficeClassinfo.CIco = Rowsinfo.Rows[0]["CIco"].ToString();
                Game_OfficeClassinfo.CBackup = Rowsinfo.Rows[0]["CBackup"].ToString();
                Game_OfficeClassinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                Game_OfficeClassinfo.Permissions = Rowsinfo.Rows[0]["Permissions"].ToString();
                Game_OfficeClassinfo.Manageinfo = Rowsinfo.Rows[0]["Manageinfo"].ToString();
                Game_OfficeClassinfo.OfficeNum = DataConverter.CLng(Rowsinfo.Rows[0]["OfficeNum"].ToString());
            }
            return Game_OfficeClassinfo;
        }
    }
    #endregion
}
