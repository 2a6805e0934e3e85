/*
 * Reads and writes rows of ZL_Plugins through SqlHelper. Add and Update bind every column from an
 * M_Plugins through the shared GetParameters, GetModel maps one row back into a model, and
 * GetTable returns DataTables either whole or as an in-memory slice. UpdateStatus and Del(string)
 * accept comma-separated ids, which IdList reduces to integers before they go into an IN clause.
 * No state is kept between calls, and each method issues its own command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL.Component;
using EvreTix.Model.Component;

namespace EvreTix.SQLDAL.Component
{
    /// <summary>
    /// 数据访问类:SD_Plugins 插件/快捷方式
    /// </summary>
    public class SD_Plugins : ID_Plugins
    {
        public SD_Plugins()
        { }
        /// <summary>
        /// 增加一条记录, 返回新的ID
        /// </summary>
        public int Add(M_Plugins plugins)
        {
            // The insert and the @@IDENTITY select run as one batch, so ExecuteScalar returns the
            // new identity. The @ID that GetParameters supplies is sent but not referenced here.
            string sql = "INSERT INTO [dbo].[ZL_Plugins] ([Uid],[Title],[Icon],[Url],[Status],[UpdateTime]) VALUES (@Uid,@Title,@Icon,@Url,@Status,@UpdateTime);select @@IDENTITY";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, GetParameters(plugins)));
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        public DataTable GetTable(string where)
        {
            string sql = "SELECT * FROM [dbo].[ZL_Plugins]";
            // A null or empty where returns every row; otherwise the string is appended verbatim
            // after WHERE, so it must already be valid SQL.
            if (!string.IsNullOrEmpty(where))
            {
                sql += " WHERE " + where;
            }
            // Ordering by ID gives the paged overload a fixed row order to slice.
            sql += " ORDER BY [ID]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 按条件查询第begin条到第end条记录(从1起)
        /// </summary>
        public DataTable GetTable(int begin, int end, string where)
        {
            // The whole filtered result is loaded first, and the slice is then taken in memory.
            DataTable dt = GetTable(where);
            // Clone copies the columns but no rows, which gives an empty table with the same
            // schema to fill.
            DataTable page = dt.Clone();
            // Positions are 1-based and inclusive. For example, begin=3 and end=5 over 10 rows
            // copies indexes 2 to 4, which are rows 3 to 5. A begin below 1 is treated as 1, an
            // end past the row count stops at the last row, and an end below begin yields an empty
            // table.
            for (int i = Math.Max(begin, 1) - 1; i < end && i < dt.Rows.Count; i++)
            {
                page.ImportRow(dt.Rows[i]);
            }
            return page;
        }
        /// <summary>
        /// 更新一条记录(ID不变), 返回受影响的行数
        /// </summary>
        public int Update(M_Plugins plugins)
        {
            // Matches on @ID and returns the affected row count, which is 0 when no row has that
            // ID.
            string sql = "UPDATE [dbo].[ZL_Plugins] SET [Uid] = @Uid,[Title] = @Title,[Icon] = @Icon,[Url] = @Url,[Status] = @Status,[UpdateTime] = @UpdateTime WHERE [ID] = @ID";
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, GetParameters(plugins));
        }
        /// <summary>
        /// 更新ids(逗号分隔)的状态
        /// </summary>
        public int UpdateStatus(int Status, string ids)
        {
            // IdList keeps only integers, so "1, 2,x,3" becomes "1,2,3" before it is concatenated;
            // only Status travels as a parameter.
            string sql = "UPDATE [dbo].[ZL_Plugins] SET [Status] = @Status WHERE [ID] IN (" + IdList(ids) + ")";
            SqlParameter[] parameters = {
                    new SqlParameter("@Status", SqlDbType.Int, 4) { Value = Status }
                };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Plugins GetModel(int id)
        {
            string sql = "SELECT * FROM [dbo].[ZL_Plugins] WHERE [ID] = @ID";
            // Size 4 is the byte width of SqlDbType.Int.
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int, 4) { Value = id }
                };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // Only the first returned row is mapped.
                if (rdr.Read())
                {
                    M_Plugins info = new M_Plugins();
                    info.Id = DataConverter.CLng(rdr["ID"]);
                    info.Uid = DataConverter.CLng(rdr["Uid"]);
                    // DBNull.ToString() yields an empty string, so null text columns become ""
                    // rather than throwing.
                    info.Title = rdr["Title"].ToString();
                    info.Icon = rdr["Icon"].ToString();
                    info.Url = rdr["Url"].ToString();
                    info.Status = DataConverter.CLng(rdr["Status"]);
                    info.UpdateTime = DataConverter.CDate(rdr["UpdateTime"]);
                    return info;
                }
                // When no row matches, a fresh M_Plugins is returned instead of null, so callers
                // must inspect its fields to detect a miss.
                return new M_Plugins();
            }
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        public int Del(int id)
        {
            string sql = "DELETE FROM [dbo].[ZL_Plugins] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int, 4) { Value = id }
                };
            // Returns the number of rows deleted, which is 0 when the ID does not exist.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 删除ids(逗号分隔)的记录
        /// </summary>
        public int Del(string ids)
        {
            string sql = "DELETE FROM [dbo].[ZL_Plugins] WHERE [ID] IN (" + IdList(ids) + ")";
            // The ids are filtered by IdList first, and the command carries no parameters.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql);
        }
        /// <summary>
        /// 逗号分隔的ID只保留数字
        /// </summary>
        private static string IdList(string ids)
        {
            List<string> list = new List<string>();
            // A null ids is treated as empty. Each comma-separated piece is trimmed and kept only
            // if int.TryParse succeeds, so words, blanks and values outside the Int32 range are
            // dropped, while signed numbers and duplicates pass through.
            foreach (string item in (ids ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    // Formatting the parsed value again normalizes input such as " 007" to "7".
                    list.Add(id.ToString());
                }
            }
            // When nothing is valid, as with "" or "a,b", "0" is returned, so the IN list is never
            // empty and the SQL stays syntactically valid.
            return list.Count > 0 ? string.Join(",", list.ToArray()) : "0";
        }

        private static SqlParameter[] GetParameters(M_Plugins info)
        {
            // Add and Update share this one array and refer to these names, but only Update
            // references @ID.
            return new SqlParameter[]{
                    new SqlParameter("@ID", SqlDbType.Int, 4) { Value = info.Id },
                    new SqlParameter("@Uid", SqlDbType.Int, 4) { Value = info.Uid },
                    new SqlParameter("@Title", SqlDbType.NVarChar, 255) { Value = info.Title },
                    new SqlParameter("@Icon", SqlDbType.NVarChar, 255) { Value = info.Icon },
                    new SqlParameter("@Url", SqlDbType.NVarChar, 500) { Value = info.Url },
                    new SqlParameter("@Status", SqlDbType.Int, 4) { Value = info.Status },
                    new SqlParameter("@UpdateTime", SqlDbType.DateTime) { Value = info.UpdateTime }};
        }
    }
}
