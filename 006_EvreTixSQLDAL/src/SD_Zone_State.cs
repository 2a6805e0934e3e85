/*
 * Keeps ZL_Zone_State rows, each a user's state entry with content, time, a ReplyID and a ConType,
 * through PlugHelper for the ID_Zone_State interface. GetInsert and GetUpdate send the six values
 * that GetParameters builds from an M_Zone_State. GetSelect turns the first reader row back into a
 * model with GetInfoFromReader. Select_All lists the same six columns, while SelectWhere builds
 * its SQL from caller fragments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Zone_State 空间心情/状态
    /// </summary>
    public class SD_Zone_State : EvreTix.IDAL.ID_Zone_State
    {
        public SD_Zone_State()
        { }

        #region ID_Zone_State 成员

        public int GetInsert(M_Zone_State zoneState)
        {
            // After the insert, the batch selects @@IDENTITY, and that value as an int is the new
            // MID returned to the caller. The @MID parameter is sent, but the INSERT text does not
            // use it.
            string strSql = "INSERT INTO [dbo].[ZL_Zone_State] ([UserID],[StateContent],[AddTime],[ReplyID],[ConType]) VALUES (@UserID,@StateContent,@AddTime,@ReplyID,@ConType);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(zoneState);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        public bool GetUpdate(M_Zone_State zoneState)
        {
            // All five data columns are overwritten from the model, matched on MID, so a partly
            // filled model writes its defaults over stored values.
            string strSql = "UPDATE [dbo].[ZL_Zone_State] SET [UserID] = @UserID,[StateContent] = @StateContent,[AddTime] = @AddTime,[ReplyID] = @ReplyID,[ConType] = @ConType WHERE [MID] = @MID";
            SqlParameter[] parameters = GetParameters(zoneState);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        public bool DeleteByGroupID(int MID)
        {
            // Removes the rows whose MID matches.
            string strSql = "DELETE FROM [dbo].[ZL_Zone_State] WHERE [MID] = @MID";
            SqlParameter[] parameters = {
                    new SqlParameter("@MID", SqlDbType.Int, 4)};
            parameters[0].Value = MID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        public M_Zone_State GetSelect(int MID)
        {
            string strSql = "SELECT [MID],[UserID],[StateContent],[AddTime],[ReplyID],[ConType] FROM [dbo].[ZL_Zone_State] WHERE [MID] = @MID";
            SqlParameter[] parameters = {
                    new SqlParameter("@MID", SqlDbType.Int, 4)};
            parameters[0].Value = MID;
            // Only the first row is mapped; with no match, a new empty M_Zone_State comes back
            // instead of null.
            using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_Zone_State();
                }
            }
        }

        public DataTable Select_All()
        {
            string strSql = "SELECT [MID],[UserID],[StateContent],[AddTime],[ReplyID],[ConType] FROM [dbo].[ZL_Zone_State]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public DataTable SelectWhere(string select, string where, string order)
        {
            // The three fragments are pasted in as written, with no parameters. Where and order
            // are dropped when null or empty, but select is required.
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Zone_State] ";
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

        private static SqlParameter[] GetParameters(M_Zone_State info)
        {
            // Index order here must match the assignments below, and @StateContent is sized 1000
            // rather than the 255 used for short text in the other files.
            SqlParameter[] parameters = {
                    new SqlParameter("@MID", SqlDbType.Int, 4),
                    new SqlParameter("@UserID", SqlDbType.Int, 4),
                    new SqlParameter("@StateContent", SqlDbType.NVarChar, 1000),
                    new SqlParameter("@AddTime", SqlDbType.DateTime),
                    new SqlParameter("@ReplyID", SqlDbType.Int, 4),
                    new SqlParameter("@ConType", SqlDbType.Int, 4)};
            parameters[0].Value = info.MID;
            parameters[1].Value = info.UserID;
            parameters[2].Value = info.StateContent;
            parameters[3].Value = info.AddTime;
            parameters[4].Value = info.ReplyID;
            parameters[5].Value = info.ConType;
            return parameters;
        }

        private static M_Zone_State GetInfoFromReader(SqlDataReader rdr)
        {
            M_Zone_State info = new M_Zone_State();
            info.MID = DataConverter.CLng(rdr["MID"]);
            info.UserID = DataConverter.CLng(rdr["UserID"]);
            // StateContent uses ToString, so a DBNull becomes an empty string; this method also
            // closes the reader it was given.
            info.StateContent = rdr["StateContent"].ToString();
            info.AddTime = DataConverter.CDate(rdr["AddTime"]);
            info.ReplyID = DataConverter.CLng(rdr["ReplyID"]);
            info.ConType = DataConverter.CLng(rdr["ConType"]);
            rdr.Close();
            rdr.Dispose();
            return info;
        }

        #endregion
    }
}
