/*
 * Reads and writes forum replies in ZL_Wap_Forum_Replies with inline SQL through SqlHelper.
 * GetPara binds all six values for both the insert and the update. Every read goes through
 * SqlHelper.ExecuteTable into GetSelByDatatable, which turns rows into models. Reads never return
 * null: missing data gives an empty list or an empty model.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_WapForum_Replies : ID_WapForum_Replies
    {
        #region ID_WapForum_Replies 成员

        public int GetInsert(M_WapForum_Replies replies)
        {
            // The trailing SELECT @@IDENTITY makes ExecuteScalar return the new row's identity,
            // which ObjectToInt32 converts into the int result.
            string strSql = "INSERT INTO ZL_Wap_Forum_Replies(postId,title,content,userId,ReTime)VALUES(@postId,@title,@content,@userId,@ReTime);SELECT @@IDENTITY;";
            SqlParameter[] parameters = GetPara(replies);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        public bool GetUpdate(M_WapForum_Replies replies)
        {
            // The model's Id selects the row through @id. The other five columns are overwritten
            // with the model's values.
            string strSql = "UPDATE ZL_Wap_Forum_Replies SET postId=@postId,title=@title,content=@content,userId=@userId,ReTime=@ReTime WHERE id =@id";
            SqlParameter[] parameters = GetPara(replies);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        public bool GetDelect(int id)
        {
            string strSql = "DELETE FROM ZL_Wap_Forum_Replies WHERE id=" + id + "";
            return SqlHelper.ExecuteSql(strSql);
        }

        public M_WapForum_Replies GetSelectById(int id)
        {
            // The row is fetched into a DataTable and mapped by GetSelByDatatable. With no match
            // that gives an empty list, and a fresh M_WapForum_Replies is returned instead.
            string strSql = "SELECT * FROM ZL_Wap_Forum_Replies WHERE id=" + id + "";
            List<M_WapForum_Replies> LS = GetSelByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
            if (LS != null && LS.Count > 0)
            {
                return (M_WapForum_Replies)LS[0];
            }
            return new M_WapForum_Replies();
        }

        public List<M_WapForum_Replies> GetSelectAll()
        {
            string strSql = "SELECT * FROM ZL_Wap_Forum_Replies";
            return GetSelByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }

        public List<M_WapForum_Replies> GetSelectByPostId(int postid)
        {
            // Returns all replies whose postId equals postid, in the order the query returns them,
            // or an empty list when none match.
            string strSql = "SELECT * FROM ZL_Wap_Forum_Replies WHERE postId=" + postid + "";
            return GetSelByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }
        #endregion

        #region 内部方法
        private SqlParameter[] GetPara(M_WapForum_Replies replies)
        {
            SqlParameter[] parameters = {  
                                     new SqlParameter("@postId", SqlDbType.Int),
                                     new SqlParameter("@title", SqlDbType.NVarChar,50),
                                     new SqlParameter("@content", SqlDbType.NText),
                                     new SqlParameter("@userId", SqlDbType.Int),
                                     new SqlParameter("@ReTime",SqlDbType.DateTime),
                                     new SqlParameter("@id",SqlDbType.Int)
                                   };
            parameters[0].Value = replies.PostId;
            parameters[1].Value = replies.Title;
            parameters[2].Value = replies.Content;
            parameters[3].Value = replies.UserId;
            parameters[4].Value = replies.ReTime;
            parameters[5].Value = replies.Id;
            return parameters;
        }

        /// <summary>
        /// Returns a new list in every case: a null or empty table gives an empty list, otherwise
        /// one model per row. Row values go to DataConverter as objects, not as strings as in the
        /// stored-procedure classes.
        /// </summary>
        private List<M_WapForum_Replies> GetSelByDatatable(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_WapForum_Replies> LI = new List<M_WapForum_Replies>();
                M_WapForum_Replies replies;
                foreach (DataRow dr in dt.Rows)
                {
                    replies = new M_WapForum_Replies();
                    replies.Id = EvreTix.Common.DataConverter.CLng(dr["id"]);
                    replies.PostId = EvreTix.Common.DataConverter.CLng(dr["postId"]);
                    replies.ReTime = EvreTix.Common.DataConverter.CDate(dr["ReTime"]);
                    replies.Title = dr["title"].ToString();
                    replies.Content = dr["content"].ToString();
                    replies.UserId = EvreTix.Common.DataConverter.CLng(dr["userId"]);
                    LI.Add(replies);
                }
                return LI;
            }
            return new List<M_WapForum_Replies>();
        }

        #endregion
    }
}
