/*
 * Stores and reads rows of ZL_BBS_Statistics, each keyed by StatisticsID. A row holds the Days*
 * and Total* counts of users, posts and topics, plus NewestUserName and DateCreated. Every write
 * goes through GetParameters, which packs nine parameters in a fixed order with @StatisticsID
 * last, at index 8. Insert and update both take that whole array, but only the UPDATE text uses
 * the ID, as its WHERE key. Single-row reads pass the reader to GetInfoFromReader, which closes
 * it, and Select_All returns the full table. A lookup with no match returns a new, unfilled model
 * rather than null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_Statistics : EvreTix.IDAL.ID_BBS_Statistics
    {
        public SD_BBS_Statistics() { }
        public int GetInsert(EvreTix.Model.M_BBS_Statistics bbsstatistics)
        {
            // No ID is sent and no identity is read back, so this method does not return the
            // generated StatisticsID through a parameter.
            string Sql = @"INSERT INTO [dbo].[ZL_BBS_Statistics] ([DaysUsers],[DaysPosts],[DaysTopics],[TotalUsers],[TotalPosts],[TotalTopics],[NewestUserName],[DateCreated]) VALUES (@DaysUsers,@DaysPosts,@DaysTopics,@TotalUsers,@TotalPosts,@TotalTopics,@NewestUserName,@DateCreated)";
            SqlParameter[] parameters = GetParameters(bbsstatistics);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(Sql, parameters));
        }

        public bool GetUpdate(EvreTix.Model.M_BBS_Statistics bbsstatistics)
        {
            // All eight data columns are overwritten at once, so a model with only some fields set
            // still writes whatever values its other fields hold. The row is chosen by
            // @StatisticsID, taken from index 8.
            string Sql = @"UPDATE [dbo].[ZL_BBS_Statistics] SET [DaysUsers] = @DaysUsers,[DaysPosts] = @DaysPosts,[DaysTopics] = @DaysTopics,[TotalUsers] = @TotalUsers,[TotalPosts] = @TotalPosts,[TotalTopics] = @TotalTopics,[NewestUserName] = @NewestUserName,[DateCreated] = @DateCreated WHERE [StatisticsID] = @StatisticsID";
            SqlParameter[] parameters = GetParameters(bbsstatistics);
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        /// <summary>
        /// Despite its name, this removes one statistics row by its StatisticsID.
        /// </summary>
        public bool DeleteByGroupID(int StatisticsID)
        {
            string Sql = @"DELETE FROM [dbo].[ZL_BBS_Statistics] WHERE [StatisticsID] = @StatisticsID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@StatisticsID", SqlDbType.Int, 4)};
            parameters[0].Value = StatisticsID;
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        public M_BBS_Statistics GetSelect(int StatisticsID)
        {
            // GetInfoFromReader looks columns up by name, so the order of this list does not
            // affect the mapping.
            string Sql = @"SELECT [DaysUsers],[DaysPosts],[DaysTopics],[TotalUsers],[TotalPosts],[TotalTopics],[NewestUserName],[DateCreated],[StatisticsID] FROM [dbo].[ZL_BBS_Statistics] WHERE [StatisticsID] = @StatisticsID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@StatisticsID", SqlDbType.Int, 4)};
            parameters[0].Value = StatisticsID;
            using (SqlDataReader idr = PlugHelper.ExecuteReader(CommandType.Text, Sql, parameters))
            {
                // Only the first matching row is mapped into the model.
                if (idr.Read())
                {
                    return GetInfoFromReader(idr);
                }
                else
                {
                    // When no row matches, the model is returned with its default values, not
                    // null.
                    return new M_BBS_Statistics();
                }
            }
        }
        public DataTable Select_All()
        {
            string Sql = @"SELECT [DaysUsers],[DaysPosts],[DaysTopics],[TotalUsers],[TotalPosts],[TotalTopics],[NewestUserName],[DateCreated],[StatisticsID] FROM [dbo].[ZL_BBS_Statistics]";
            return PlugHelper.ExecuteTable(CommandType.Text, Sql);
        }
        #region 内部函数
        static SqlParameter[] GetParameters(M_BBS_Statistics BBS_Statisticsinfo)
        {
            // The order is fixed: the six counts at 0 to 5, @NewestUserName at 6, @DateCreated at
            // 7 and @StatisticsID at 8. Any code that addresses these by index must keep to it.
            SqlParameter[] parameters ={
                                          new SqlParameter("@DaysUsers", SqlDbType.Int, 4),
                                          new SqlParameter("@DaysPosts", SqlDbType.Int, 4),
                                          new SqlParameter("@DaysTopics", SqlDbType.Int, 4),
                                          new SqlParameter("@TotalUsers", SqlDbType.Int, 4),
                                          new SqlParameter("@TotalPosts", SqlDbType.Int, 4),
                                          new SqlParameter("@TotalTopics", SqlDbType.Int, 4),
                                          new SqlParameter("@NewestUserName", SqlDbType.NVarChar, 50),
                                          new SqlParameter("@DateCreated", SqlDbType.DateTime, 8),
                                          new SqlParameter("@StatisticsID", SqlDbType.Int, 4)};
            parameters[0].Value = BBS_Statisticsinfo.DaysUsers;
            parameters[1].Value = BBS_Statisticsinfo.DaysPosts;
            parameters[2].Value = BBS_Statisticsinfo.DaysTopics;
            parameters[3].Value = BBS_Statisticsinfo.TotalUsers;
            parameters[4].Value = BBS_Statisticsinfo.TotalPosts;
            parameters[5].Value = BBS_Statisticsinfo.TotalTopics;
            parameters[6].Value = BBS_Statisticsinfo.NewestUserName;
            parameters[7].Value = BBS_Statisticsinfo.DateCreated;
            // The ID is bound on every call, but only the UPDATE statement refers to it.
            parameters[8].Value = BBS_Statisticsinfo.StatisticsID;
            return parameters;
        }
        static M_BBS_Statistics GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Statistics BBS_Statisticsinfo = new M_BBS_Statistics();
            BBS_Statisticsinfo.DaysUsers = DataConverter.CLng(rdr["DaysUsers"].ToString());
            BBS_Statisticsinfo.DaysPosts = DataConverter.CLng(rdr["DaysPosts"].ToString());
            BBS_Statisticsinfo.DaysTopics = DataConverter.CLng(rdr["DaysTopics"].ToString());
            BBS_Statisticsinfo.TotalUsers = DataConverter.CLng(rdr["TotalUsers"].ToString());
            BBS_Statisticsinfo.TotalPosts = DataConverter.CLng(rdr["TotalPosts"].ToString());
            BBS_Statisticsinfo.TotalTopics = DataConverter.CLng(rdr["TotalTopics"].ToString());
            BBS_Statisticsinfo.NewestUserName = rdr["NewestUserName"].ToString();
            // The date is converted through its string form, so how DataConverter.CDate parses
            // that text decides the resulting value.
            BBS_Statisticsinfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
            BBS_Statisticsinfo.StatisticsID = DataConverter.CLng(rdr["StatisticsID"].ToString());
            // The reader is closed here, before the caller's using block ends. This method must
            // therefore be called only after Read has returned true, and only once per reader.
            rdr.Close();
            rdr.Dispose();
            return BBS_Statisticsinfo;
        }
        /// <summary>
        /// Only the first row is mapped. With zero rows the new model is returned unfilled.
        /// </summary>
        static M_BBS_Statistics GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Statistics BBS_Statisticsinfo = new M_BBS_Statistics();
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_Statisticsinfo.DaysUsers = DataConverter.CLng(Rowsinfo.Rows[0]["DaysUsers"].ToString());
                BBS_Statisticsinfo.DaysPosts = DataConverter.CLng(Rowsinfo.Rows[0]["DaysPosts"].ToString());
                BBS_Statisticsinfo.DaysTopics = DataConverter.CLng(Rowsinfo.Rows[0]["DaysTopics"].ToString());
                BBS_Statisticsinfo.TotalUsers = DataConverter.CLng(Rowsinfo.Rows[0]["TotalUsers"].ToString());
                BBS_Statisticsinfo.TotalPosts = DataConverter.CLng(Rowsinfo.Rows[0]["TotalPosts"].ToString());
                BBS_Statisticsinfo.TotalTopics = DataConverter.CLng(Rowsinfo.Rows[0]["TotalTopics"].ToString());
                BBS_Statisticsinfo.NewestUserName = Rowsinfo.Rows[0]["NewestUserName"].ToString();
                BBS_Statisticsinfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
                BBS_Statisticsinfo.StatisticsID = DataConverter.CLng(Rowsinfo.Rows[0]["StatisticsID"].ToString());
            }
            return BBS_Statisticsinfo;
        }
        #endregion
    }
}
