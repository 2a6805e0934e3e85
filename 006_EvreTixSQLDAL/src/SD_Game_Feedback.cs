/*
 * Stores and reads game feedback records in ZL_Game_Feedback. It implements ID_Game_Feedback
 * explicitly, so these members can only be called through that interface. Add and update build
 * their own parameter arrays inline. The single-record lookup maps a reader row to an
 * M_Game_Feedback through GetInfoFromReader, and the listing returns the whole table as a
 * DataTable. Throughout, the model property Explanin is paired with the table column Explain.
 */
using System;
using System.Linq;
using EvreTix.IDAL;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Feedback : ID_Game_Feedback
    {
        #region 自用方法
        /// <summary>
        /// Builds seven parameters in the order FeedbackId, Uid, Gid, ArticleTitle, FeedbackType,
        /// Explain, CreateTime. The NVarChar entries have no size, so SqlClient takes the size from
        /// each assigned value.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Game_Feedback feedback)
        {
            SqlParameter[] paras = { new SqlParameter("@FeedbackId", SqlDbType.Int),
                                     new SqlParameter("@Uid",SqlDbType.Int),
                                      new SqlParameter("@Gid",SqlDbType.Int),
                                       new SqlParameter("@ArticleTitle",SqlDbType.NVarChar),
                                        new SqlParameter("@FeedbackType", SqlDbType.NVarChar),
                                         new SqlParameter("@Explain",SqlDbType.NVarChar),
                                          new SqlParameter("@CreateTime", SqlDbType.DateTime)
                                   };
            paras[0].Value = feedback.FeedbackId;
            paras[1].Value = feedback.Uid;
            paras[2].Value = feedback.Gid;
            paras[3].Value = feedback.ArticleTitle;
            paras[4].Value = feedback.FeedbackType;
            paras[5].Value = feedback.Explanin;
            paras[6].Value = feedback.CreateTime;
            return paras;
        }
        /// <summary>
        /// Values are passed to DataConverter.CLng and CDate as raw column objects rather than
        /// strings. The reader is closed and disposed here, so this must be the last use of it.
        /// </summary>
        private static EvreTix.Model.M_Game_Feedback GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Game_Feedback f1 = new EvreTix.Model.M_Game_Feedback();
            f1.FeedbackId = EvreTix.Common.DataConverter.CLng(rdr["FeedbackId"]);
            f1.Uid = EvreTix.Common.DataConverter.CLng(rdr["Uid"]);
            f1.Gid = EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
            f1.ArticleTitle = rdr["ArticleTitle"].ToString();
            f1.FeedbackType = rdr["FeedbackType"].ToString();
            f1.Explanin = rdr["Explain"].ToString();
            f1.CreateTime = EvreTix.Common.DataConverter.CDate(rdr["CreateTime"]);
            rdr.Close();
            rdr.Dispose();
            return f1;
        }
        #endregion
        #region 反馈表
        //添加反馈
        bool ID_Game_Feedback.AddGameFeedback(EvreTix.Model.M_Game_Feedback feedback)
        {
            // FeedbackId is not inserted, and CreateTime is taken from the model, so the caller
            // decides the stored creation time.
            string sql = "insert into ZL_Game_Feedback(Uid,Gid,ArticleTitle,FeedbackType,Explain,CreateTime)values(@Uid,@Gid,@ArticleTitle,@FeedbackType,@Explain,@CreateTime)";
            SqlParameter[] parm = { new SqlParameter("@Uid", SqlDbType.Int),
                                      new SqlParameter("@Gid", SqlDbType.Int),
                                       new SqlParameter("@ArticleTitle", SqlDbType.NVarChar),
                                        new SqlParameter("@FeedbackType", SqlDbType.NVarChar),
                                         new SqlParameter("@Explain",SqlDbType.NVarChar),
                                          new SqlParameter("@CreateTime",SqlDbType.DateTime)
                                   };
            // Values are assigned by index and must follow the declaration order just above: Uid,
            // Gid, ArticleTitle, FeedbackType, Explain, CreateTime.
            parm[0].Value = feedback.Uid;
            parm[1].Value = feedback.Gid;
            parm[2].Value = feedback.ArticleTitle;
            parm[3].Value = feedback.FeedbackType;
            parm[4].Value = feedback.Explanin;
            parm[5].Value = feedback.CreateTime;
            return PlugHelper.ExecuteSql(sql, parm);
        }
        //更新反馈
        bool ID_Game_Feedback.UpdateGameFeedback(EvreTix.Model.M_Game_Feedback feedback)
        {
            // CreateTime is not in the SET list, so an update keeps the stored creation time. The
            // row is matched on FeedbackId, which is the last entry in this array.
            string sql = "update ZL_Game_Feedback set Uid=@Uid,Gid=@Gid,ArticleTitle=@ArticleTitle,FeedbackType=@FeedbackType,Explain=@Explain where FeedbackId=@FeedbackId";
            SqlParameter[] parm = { new SqlParameter("@Uid", SqlDbType.Int),
                                      new SqlParameter("@Gid", SqlDbType.Int),
                                       new SqlParameter("@ArticleTitle", SqlDbType.NVarChar),
                                        new SqlParameter("@FeedbackType", SqlDbType.NVarChar),
                                         new SqlParameter("@Explain", SqlDbType.NVarChar),
                                         new SqlParameter("@FeedbackId",SqlDbType.Int)
                                   };
            // Indexes 0 to 5 correspond to Uid, Gid, ArticleTitle, FeedbackType, Explain and
            // FeedbackId, in the order declared above.
            parm[0].Value = feedback.Uid;
            parm[1].Value = feedback.Gid;
            parm[2].Value = feedback.ArticleTitle;
            parm[3].Value = feedback.FeedbackType;
            parm[4].Value = feedback.Explanin;
            parm[5].Value = feedback.FeedbackId;
            return PlugHelper.ExecuteSql(sql, parm);
        }
        //删除反馈
        bool ID_Game_Feedback.delGameFeedback(int id)
        {
            // The parameter is named @ID here rather than @FeedbackId; it still binds because the
            // text and the array use the same name.
            string sql = "Delete from ZL_Game_Feedback where FeedbackId=@ID";
            SqlParameter[] parm = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parm[0].Value = id;
            return PlugHelper.ExecuteSql(sql, parm);
        }
        //反馈查询所有
        DataTable ID_Game_Feedback.GetGameFeedbackAll()
        {
            // Uses select *, so the DataTable columns follow whatever the table currently defines.
            string sql = "select * from ZL_Game_Feedback";
            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        //按ID查找反馈
        Model.M_Game_Feedback ID_Game_Feedback.GetGameFeadbackById(int id)
        {
            // The query uses select *, but GetInfoFromReader reads columns by name, so the lookup
            // depends only on those seven names existing.
            string sql = "select * from ZL_Game_Feedback where FeedbackId=@FeedbackId";
            SqlParameter[] parm = { new SqlParameter("@FeedbackId", SqlDbType.Int) };
            parm[0].Value = id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, parm))
            {
                // When no row matches, a new empty model is returned instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_Game_Feedback();
                }
            }
        }
        #endregion
    }
}
