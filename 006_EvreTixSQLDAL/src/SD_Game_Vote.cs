/*
 * Reads and writes rows of the ZL_Game_Vote table for the ID_Game_Vote interface, sending every
 * statement through PlugHelper. Insert and update share one parameter builder, GetParameters, so
 * both send the same nine typed values taken from an M_Game_Vote. Single-row reads go the other
 * way: GetInfoFromReader turns the first reader row back into a model. The list queries return
 * DataTables, built either from fixed SQL or, in SelectWhere, from SQL assembled out of
 * caller-supplied fragments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Game_Vote 公会投票
    /// </summary>
    public class SD_Game_Vote : EvreTix.IDAL.ID_Game_Vote
    {
        public SD_Game_Vote()
        { }

        #region ID_Game_Vote 成员

        public int GetInsert(M_Game_Vote gameVote)
        {
            // The batch inserts the row and then selects @@IDENTITY, so ExecuteScalar yields the
            // new row's identity, and that value, converted to int, is the result.
            string strSql = "INSERT INTO [dbo].[ZL_Game_Vote] ([Gid],[Mid],[Vtitle],[VOption],[VConfig],[CreateTime],[ExpiredTime],[IsNew]) VALUES (@Gid,@Mid,@Vtitle,@VOption,@VConfig,@CreateTime,@ExpiredTime,@IsNew);select @@IDENTITY";
            // The shared set also carries @Vid, which this INSERT text does not reference; only
            // the UPDATE's WHERE clause uses it.
            SqlParameter[] parameters = GetParameters(gameVote);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        public bool GetUpdate(M_Game_Vote gameVote)
        {
            // Every column is overwritten from the model, and the row is chosen by its Vid. The
            // caller must pass a fully populated M_Game_Vote, such as one loaded with GetSelect
            // and then edited, because any field left at its default is written as that default.
            string strSql = "UPDATE [dbo].[ZL_Game_Vote] SET [Gid] = @Gid,[Mid] = @Mid,[Vtitle] = @Vtitle,[VOption] = @VOption,[VConfig] = @VConfig,[CreateTime] = @CreateTime,[ExpiredTime] = @ExpiredTime,[IsNew] = @IsNew WHERE [Vid] = @Vid";
            SqlParameter[] parameters = GetParameters(gameVote);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        public bool DeleteByGroupID(int Vid)
        {
            // Rows are matched on Vid only; Gid plays no part here.
            string strSql = "DELETE FROM [dbo].[ZL_Game_Vote] WHERE [Vid] = @Vid";
            SqlParameter[] parameters = {
                    new SqlParameter("@Vid", SqlDbType.Int, 4)};
            parameters[0].Value = Vid;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        public DataTable Select_All()
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Game_Vote]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public M_Game_Vote GetSelect(int Vid)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Game_Vote] WHERE [Vid] = @Vid";
            SqlParameter[] parameters = {
                    new SqlParameter("@Vid", SqlDbType.Int, 4)};
            parameters[0].Value = Vid;
            // Only the first row is read. When nothing matches, a new default M_Game_Vote is
            // returned instead of null, so callers must test its fields rather than test for null.
            using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (dr.Read())
                {
                    // GetInfoFromReader closes the reader itself, and the using block then
                    // disposes the already closed reader on the way out.
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_Game_Vote();
                }
            }
        }

        /// <summary>
        /// 根据公会ID查询
        /// </summary>
        public DataTable GetGameVoteGid(int gid)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Game_Vote] WHERE [Gid] = @Gid";
            SqlParameter[] parameters = {
                    new SqlParameter("@Gid", SqlDbType.Int, 4)};
            parameters[0].Value = gid;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 根据公会得到投票记录,新的在前
        /// </summary>
        public DataTable GetGameVoteByGid(int gid)
        {
            // GetGameVoteGid returns rows in no stated order; this query sorts by CreateTime
            // descending, so the newest vote comes first.
            string strSql = "SELECT * FROM [dbo].[ZL_Game_Vote] WHERE [Gid] = @Gid ORDER BY [CreateTime] DESC";
            SqlParameter[] parameters = {
                    new SqlParameter("@Gid", SqlDbType.Int, 4)};
            parameters[0].Value = gid;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 查询所有投票选项
        /// </summary>
        public DataTable GetGameVoteVOptionAll()
        {
            // Only Vid and VOption are selected, so the table has just those two columns.
            string strSql = "SELECT [Vid],[VOption] FROM [dbo].[ZL_Game_Vote]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public DataTable SelectWhere(string select, string where, string order)
        {
            // The fragments are pasted in as written and no parameters are sent, so any values
            // must already be inside them. Where and order are dropped when null or empty; select
            // has no fallback. For example, select "Vid,Vtitle", where "Gid=3" and order
            // "CreateTime desc" give SELECT Vid,Vtitle FROM [dbo].[ZL_Game_Vote]  where Gid=3
            // order by CreateTime desc.
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Game_Vote] ";
            if (!string.IsNullOrEmpty(where))
            {
                strSql += " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                strSql += " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        #endregion

        #region 私有方法

        private static SqlParameter[] GetParameters(M_Game_Vote info)
        {
            // The array order fixes the indices used below, from @Vid at 0 to @IsNew at 8, so
            // adding a parameter means shifting every later index.
            SqlParameter[] parameters = {
                    new SqlParameter("@Vid", SqlDbType.Int, 4),
                    new SqlParameter("@Gid", SqlDbType.Int, 4),
                    new SqlParameter("@Mid", SqlDbType.Int, 4),
                    new SqlParameter("@Vtitle", SqlDbType.NVarChar, 255),
                    new SqlParameter("@VOption", SqlDbType.NText),
                    new SqlParameter("@VConfig", SqlDbType.NText),
                    new SqlParameter("@CreateTime", SqlDbType.DateTime),
                    new SqlParameter("@ExpiredTime", SqlDbType.DateTime),
                    new SqlParameter("@IsNew", SqlDbType.Int, 4)};
            parameters[0].Value = info.Vid;
            parameters[1].Value = info.Gid;
            parameters[2].Value = info.Mid;
            parameters[3].Value = info.Vtitle;
            parameters[4].Value = info.VOption;
            parameters[5].Value = info.VConfig;
            parameters[6].Value = info.CreateTime;
            parameters[7].Value = info.ExpiredTime;
            parameters[8].Value = info.IsNew;
            return parameters;
        }

        private static M_Game_Vote GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Vote info = new M_Game_Vote();
            // Numeric and date columns go through DataConverter, while text columns use ToString,
            // so a DBNull value becomes an empty string.
            info.Vid = DataConverter.CLng(rdr["Vid"]);
            info.Gid = DataConverter.CLng(rdr["Gid"]);
            info.Mid = DataConverter.CLng(rdr["Mid"]);
            info.Vtitle = rdr["Vtitle"].ToString();
            info.VOption = rdr["VOption"].ToString();
            info.VConfig = rdr["VConfig"].ToString();
            info.CreateTime = DataConverter.CDate(rdr["CreateTime"]);
            info.ExpiredTime = DataConverter.CDate(rdr["ExpiredTime"]);
            info.IsNew = DataConverter.CLng(rdr["IsNew"]);
            // The reader is closed here, so the caller must not read from it after this returns.
            rdr.Close();
            rdr.Dispose();
            return info;
        }

        #endregion
    }
}
