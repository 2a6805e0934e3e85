/*
 * Persists log entries of ZL_Zone_Log, keyed by GID, as M_Zone_Log entities. Insert and update
 * share GetParameters, whose twelve entries cover every column. Single reads map one row through
 * GetInfoFromReader, which closes the reader, and list reads return DataTables from PlugHelper.
 * SelectWhere builds its statement from column, filter and order text supplied by the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类。
    /// </summary>
    public class SD_Zone_Log : EvreTix.IDAL.ID_Zone_Log
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SD_Zone_Log()
        { }

        #region 函数扩展区

        // <summary>
        // 增加一条数据
        // </summary>
        // <param name="snslog">M_Zone_Log 实体类</param>
        public int GetInsert(M_Zone_Log snslog)
        {
            // The trailing select @@IDENTITY makes ExecuteScalar return the identity produced by
            // the insert; for example, a row given GID 42 makes this method return 42.
            string strSql = "INSERT INTO [dbo].[ZL_Zone_Log] ([GTitle],[TitleColor],[GContent],[AddTime],[UpdateTime],[GroupID],[Permissions],[UserID],[ClickNum],[Tags],[LogUser]) VALUES (@GTitle,@TitleColor,@GContent,@AddTime,@UpdateTime,@GroupID,@Permissions,@UserID,@ClickNum,@Tags,@LogUser);select @@IDENTITY";

            SqlParameter[] parm = GetParameters(snslog);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parm));
        }


        // <summary>
        // 更新一条数据
        // </summary>
        // <param name="snslog">M_Zone_Log 实体类</param>
        public bool GetUpdate(M_Zone_Log snslog)
        {
            // Every column except GID is rewritten, including AddTime and ClickNum, so callers
            // must pass the stored values of any fields they do not mean to change.
            string strSql = "UPDATE [dbo].[ZL_Zone_Log] SET [GTitle] = @GTitle,[TitleColor] = @TitleColor,[GContent] = @GContent,[AddTime] = @AddTime,[UpdateTime] = @UpdateTime,[GroupID] = @GroupID,[Permissions] = @Permissions,[UserID] = @UserID,[ClickNum] = @ClickNum,[Tags] = @Tags,[LogUser] = @LogUser WHERE [GID] = @GID";

            SqlParameter[] parm = GetParameters(snslog);
            return PlugHelper.ExecuteSql(strSql, parm);

        }


        // <summary>
        // 删除一条数据
        // </summary>
        // <param name="GID">GID</param>
        public bool DeleteByGroupID(int GID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_Zone_Log] WHERE [GID] = @GID";

            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@GID", SqlDbType.Int,4)
					};
            parm[0].Value = GID;

            return PlugHelper.ExecuteSql(strSql, parm);

        }


        // <summary>
        // 得到一个对象实体
        // </summary>
        // <param name="">GID</param>
        public M_Zone_Log GetSelect(int GID)
        {
            string strSql = "SELECT [GID],[GTitle],[TitleColor],[GContent],[AddTime],[UpdateTime],[GroupID],[Permissions],[UserID],[ClickNum],[Tags],[LogUser] FROM [dbo].[ZL_Zone_Log] WHERE [GID] = @GID";

            SqlParameter[] parm = new SqlParameter[]
					{
						new SqlParameter("@GID", SqlDbType.Int,4)
					};
            parm[0].Value = GID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When nothing matches, an empty entity is returned instead of null.
                    return new M_Zone_Log();
                }
            }
        }

        // <summary>
        // 得到全部列表
        // </summary>
        public DataTable Select_All()
        {
            // Returns every row, with no filter and no ordering.
            string strSql = "SELECT [GID],[GTitle],[TitleColor],[GContent],[AddTime],[UpdateTime],[GroupID],[Permissions],[UserID],[ClickNum],[Tags],[LogUser] FROM [dbo].[ZL_Zone_Log]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
        public DataTable SelectWhere(string select, string where, string order)
        {
            // The WHERE keyword is always emitted, so where must hold a condition. For example,
            // select "GID,GTitle", where "UserID=5" and an empty order give "SELECT GID,GTitle
            // FROM [dbo].[ZL_Zone_Log] WHERE  UserID=5".
            string strSql = "SELECT " + select + "  FROM [dbo].[ZL_Zone_Log] WHERE  " + where;
            // ORDER BY is appended only when order is neither null nor empty.
            if (!string.IsNullOrEmpty(order))
            {
                strSql += " ORDER BY " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }


        #endregion

        #region  SqlParameter[]

        private static SqlParameter[] GetParameters(M_Zone_Log Zone_Loginfo)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@GID", SqlDbType.Int,4),
			new SqlParameter("@GTitle", SqlDbType.NVarChar,225),
			new SqlParameter("@TitleColor", SqlDbType.NVarChar,50),
			new SqlParameter("@GContent", SqlDbType.NText),
			new SqlParameter("@AddTime", SqlDbType.DateTime,8),
			new SqlParameter("@UpdateTime", SqlDbType.DateTime,8),
			new SqlParameter("@GroupID", SqlDbType.Int,4),
			new SqlParameter("@Permissions", SqlDbType.Int,4),
			new SqlParameter("@UserID", SqlDbType.Int,4),
			new SqlParameter("@ClickNum", SqlDbType.Int,4),
			new SqlParameter("@Tags", SqlDbType.NVarChar,225),
			new SqlParameter("@LogUser", SqlDbType.NVarChar,225)
					};
            parameters[0].Value = Zone_Loginfo.GID;
            parameters[1].Value = Zone_Loginfo.GTitle;
            parameters[2].Value = Zone_Loginfo.TitleColor;
            parameters[3].Value = Zone_Loginfo.GContent;
            parameters[4].Value = Zone_Loginfo.AddTime;
            parameters[5].Value = Zone_Loginfo.UpdateTime;
            parameters[6].Value = Zone_Loginfo.GroupID;
            parameters[7].Value = Zone_Loginfo.Permissions;
            parameters[8].Value = Zone_Loginfo.UserID;
            parameters[9].Value = Zone_Loginfo.ClickNum;
            parameters[10].Value = Zone_Loginfo.Tags;
            parameters[11].Value = Zone_Loginfo.LogUser;
            return parameters;
        }

        #endregion

        #region  实体从dataReader

        /// <summary>
        /// All twelve columns must be present by name. Both times go through DataConverter.CDate,
        /// and the numeric fields through CLng, each from the column's text.
        /// </summary>
        private static M_Zone_Log GetInfoFromReader(SqlDataReader rdr)
        {
            M_Zone_Log Rowsinfo = new M_Zone_Log();
            Rowsinfo.GID = Common.DataConverter.CLng(rdr["GID"].ToString());
            Rowsinfo.GTitle = rdr["GTitle"].ToString();
            Rowsinfo.TitleColor = rdr["TitleColor"].ToString();
            Rowsinfo.GContent = rdr["GContent"].ToString();
            Rowsinfo.AddTime = Common.DataConverter.CDate(rdr["AddTime"].ToString());
            Rowsinfo.UpdateTime = Common.DataConverter.CDate(rdr["UpdateTime"].ToString());
            Rowsinfo.GroupID = Common.DataConverter.CLng(rdr["GroupID"].ToString());
            Rowsinfo.Permissions = Common.DataConverter.CLng(rdr["Permissions"].ToString());
            Rowsinfo.UserID = Common.DataConverter.CLng(rdr["UserID"].ToString());
            Rowsinfo.ClickNum = Common.DataConverter.CLng(rdr["ClickNum"].ToString());
            Rowsinfo.Tags = rdr["Tags"].ToString();
            Rowsinfo.LogUser = rdr["LogUser"].ToString();

            // Closing the reader here ends reading for the caller as well.
            rdr.Close();
            rdr.Dispose();
            return Rowsinfo;
        }

        #endregion

        #region  实体从数据表


        /// <summary>
        /// Maps only Rows[0]: an empty table yields a default entity, and any further rows are
        /// ignored.
        /// </summary>
        private static M_Zone_Log GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Zone_Log aa = new M_Zone_Log();
            if (Rowsinfo.Rows.Count > 0)
            {
                aa.GID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
                aa.GTitle = Rowsinfo.Rows[0]["GTitle"].ToString();
                aa.TitleColor = Rowsinfo.Rows[0]["TitleColor"].ToString();
                aa.GContent = Rowsinfo.Rows[0]["GContent"].ToString();
                aa.AddTime = Common.DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                aa.UpdateTime = Common.DataConverter.CDate(Rowsinfo.Rows[0]["UpdateTime"].ToString());
                aa.GroupID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["GroupID"].ToString());
                aa.Permissions = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Permissions"].ToString());
                aa.UserID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                aa.ClickNum = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ClickNum"].ToString());
                aa.Tags = Rowsinfo.Rows[0]["Tags"].ToString();
                aa.LogUser = Rowsinfo.Rows[0]["LogUser"].ToString();
            }

            return aa;
        }

        #endregion
    }
}
