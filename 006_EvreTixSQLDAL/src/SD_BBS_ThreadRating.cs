/*
 * Stores, changes, deletes and fetches rows of ZL_BBS_ThreadRating for callers of the
 * ID_BBS_ThreadRating interface. Each public method pairs a fixed SQL text with SqlParameter
 * values and hands both to PlugHelper. Insert and update share GetParameters, which maps the five
 * model properties to named parameters by array position. GetSelect relies on GetInfoFromReader to
 * turn the current reader row back into a model. Select_All skips the mapping and returns the raw
 * DataTable.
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
    public class SD_BBS_ThreadRating : ID_BBS_ThreadRating
    {
        #region 添加、修改、删除、查询方法

        public SD_BBS_ThreadRating() { }

        #region 可用方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="bbsthreadrating"></param>
        /// <returns></returns>
        public int GetInsert(M_BBS_ThreadRating bbsthreadrating)
        {
            // The INSERT names four columns and leaves out ThreadRatingID. The @ThreadRatingID
            // value that GetParameters also builds is sent along but not referenced by this text.
            String strSQL = "INSERT INTO [dbo].[ZL_BBS_ThreadRating] ([UserName],[ThreadID],[Rating],[DateCreated]) VALUES (@UserName,@ThreadID,@Rating,@DateCreated)";
            SqlParameter[] parameters = GetParameters(bbsthreadrating);
            // The int result is whatever PlugHelper.ObjectToInt32 makes of the ExecuteSql outcome.
            // Unlike the inserts elsewhere that append select @@IDENTITY, no new key is read back
            // here.
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(strSQL, parameters));
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="bbsthreadrating"></param>
        /// <returns></returns>
        public bool GetUpdate(M_BBS_ThreadRating bbsthreadrating)
        {
            // All four data columns are overwritten, and the row is chosen by the model's
            // ThreadRatingID. The model must therefore carry the stored key, for example one
            // loaded by GetSelect: a model holding ThreadRatingID 7 rewrites row 7 only.
            String strSQL = "UPDATE [dbo].[ZL_BBS_ThreadRating] SET [UserName] = @UserName,[ThreadID] = @ThreadID,[Rating] = @Rating,[DateCreated] = @DateCreated WHERE [ThreadRatingID] = @ThreadRatingID";
            SqlParameter[] parameters = GetParameters(bbsthreadrating);
            return PlugHelper.ExecuteSql( strSQL, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ThreadRatingID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ThreadRatingID)
        {
            String strSQL = "DELETE FROM [dbo].[ZL_BBS_ThreadRating] WHERE [ThreadRatingID] = @ThreadRatingID";
            // Size 4 matches the four-byte SQL int.
            SqlParameter[] parameters = { new SqlParameter("@ThreadRatingID", SqlDbType.Int, 4) };
            parameters[0].Value = ThreadRatingID;
            return PlugHelper.ExecuteSql( strSQL, parameters);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="ThreadRatingID"></param>
        /// <returns></returns>
        public M_BBS_ThreadRating GetSelect(int ThreadRatingID)
        {
            String strSQL = "SELECT [UserName],[ThreadID],[Rating],[DateCreated],[ThreadRatingID] FROM [dbo].[ZL_BBS_ThreadRating] WHERE [ThreadRatingID] = @ThreadRatingID";
            SqlParameter[] parameters = { new SqlParameter("@ThreadRatingID", SqlDbType.Int, 4) };
            parameters[0].Value = ThreadRatingID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // When no row matches, a freshly constructed model is returned instead of null.
                // Callers must detect a miss from its field values, since a null check never
                // fires.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes the reader itself, so only this first row is ever
                    // read. The using block's dispose then acts on a reader that is already
                    // closed.
                    M_BBS_ThreadRating model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                {
                    M_BBS_ThreadRating model = new M_BBS_ThreadRating();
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
            String strSQL = "SELECT [UserName],[ThreadID],[Rating],[DateCreated],[ThreadRatingID] FROM [dbo].[ZL_BBS_ThreadRating]";
            // The cast gives the null argument the SqlParameter[] type so the call binds to the
            // array overload. No values are needed because the query has no placeholders.
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }
        #endregion
        /// <summary>
        /// 得到对应表的参数
        /// </summary>
        /// <param name="BBS_ThreadRatinginfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_BBS_ThreadRating BBS_ThreadRatinginfo)
        {
            // Values are assigned by index below, so this array order and those assignments must
            // change together whenever a column is added or moved.
            SqlParameter[] parameters ={ new SqlParameter("@UserName", SqlDbType.NVarChar,50),
                                         new SqlParameter("@ThreadID", SqlDbType.Int, 4),
                                         new SqlParameter("@Rating", SqlDbType.Int, 4),
                                         new SqlParameter("@DateCreated", SqlDbType.DateTime, 8),
                                         new SqlParameter("@ThreadRatingID", SqlDbType.Int, 4)};
            parameters[0].Value = BBS_ThreadRatinginfo.UserName;
            parameters[1].Value = BBS_ThreadRatinginfo.ThreadID;
            parameters[2].Value = BBS_ThreadRatinginfo.Rating;
            parameters[3].Value = BBS_ThreadRatinginfo.DateCreated;
            parameters[4].Value = BBS_ThreadRatinginfo.ThreadRatingID;
            return parameters;
        }

        /// <summary>
        /// 从读取器得到实体
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_BBS_ThreadRating GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_ThreadRating BBS_ThreadRatinginfo = new M_BBS_ThreadRating();
            // A database NULL reaches ToString as DBNull, which yields an empty string.
            BBS_ThreadRatinginfo.UserName = rdr["UserName"].ToString();
            // Numeric and date columns are first turned into strings and then handed to
            // DataConverter.CLng or CDate for the typed value.
            BBS_ThreadRatinginfo.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());
            BBS_ThreadRatinginfo.Rating = DataConverter.CLng(rdr["Rating"].ToString());
            BBS_ThreadRatinginfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
            BBS_ThreadRatinginfo.ThreadRatingID = DataConverter.CLng(rdr["ThreadRatingID"].ToString());
            // Closing here ends the caller's reader, so this helper fits only single-row reads
            // such as GetSelect.
            rdr.Close();
            rdr.Dispose();
            return BBS_ThreadRatinginfo;
        }

        /// <summary>
        /// 从数据表得到实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_BBS_ThreadRating GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_ThreadRating BBS_ThreadRatinginfo = new M_BBS_ThreadRating();

            // An empty table leaves the new model unpopulated. With several rows only row 0 is
            // mapped, so three rows give the first row's values.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_ThreadRatinginfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                BBS_ThreadRatinginfo.ThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());
                BBS_ThreadRatinginfo.Rating = DataConverter.CLng(Rowsinfo.Rows[0]["Rating"].ToString());
                BBS_ThreadRatinginfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
                BBS_ThreadRatinginfo.ThreadRatingID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadRatingID"].ToString());
            }
            return BBS_ThreadRatinginfo;
        }
    }
    #endregion
}
