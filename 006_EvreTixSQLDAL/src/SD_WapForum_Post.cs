/*
 * Maps posts in ZL_Wap_Forum_Posts to M_WapForum_Post objects. Insert and update share the named
 * parameters from GetPara. Every query turns its DataTable into a list through
 * GetSelectByDatatable, so single-item lookups take the first list element or fall back to an
 * empty model. The listing methods differ only in their WHERE, TOP and ORDER BY parts.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Collections.Generic;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_WapForum_Post : ID_WapForum_Post
    {
        #region 插入更新删除
        /// <summary>
        /// 此方法是可以返回自动增加的ID
        /// </summary>
        public int GetInsert(M_WapForum_Post post)
        {
            // The trailing SELECT @@IDENTITY makes ExecuteScalar return the id just generated,
            // which ObjectToInt32 turns into the int result. The @id parameter from GetPara is
            // sent along, but the INSERT text does not use it.
            string str =
                "INSERT INTO ZL_Wap_Forum_Posts(userId,title,content,classId,isBest,postTime)" +
                "VALUES(@userId,@title,@content,@classId,@isBest,@postTime);SELECT @@IDENTITY;";
            SqlParameter[] sp = GetPara(post);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, str, sp));
        } 
        /// <summary>
        /// 这是更新的SQL
        /// </summary>
        public bool GetUpdate(M_WapForum_Post post)
        {
            // All columns are rewritten from the model and the row is chosen by @id, so post.Id
            // must hold the existing row id.
            string str = "UPDATE ZL_Wap_Forum_Posts SET userId=@userId, title=@title,content=@content,classId=@classId,isBest=@isBest,postTime=@postTime WHERE id=@id";
            SqlParameter[] sp = GetPara(post);
            return SqlHelper.ExecuteSql(str, sp);
        }
        /// <summary>
        /// 这是删除的SQL
        /// </summary>
        public bool GetDelete(int id)
        {
            // The int id is formatted straight into the SQL text. The bool is whatever
            // SqlHelper.ExecuteSql reports.
            string str = "DELETE FROM ZL_Wap_Forum_Posts WHERE id=" + id;
            return SqlHelper.ExecuteSql(str);
        } 
        #endregion
        #region 查询所有
        /// <summary>
        /// 根据Id查询单个实体
        /// </summary>
        public M_WapForum_Post GetSelectByid(int id)
        {
            string str = "SELECT * FROM ZL_Wap_Forum_Posts WHERE id="+id;
            // GetSelectByDatatable returns an empty list rather than null when nothing matches, so
            // an unknown id ends in the fresh M_WapForum_Post below.
            List<M_WapForum_Post> list = GetSelectByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str));
            if (list != null && list.Count > 0)
            {
                return list[0];
            }

            else
                return new M_WapForum_Post();
        }
        /// <summary>
        /// 查询全部集合
        /// </summary>
        public List<M_WapForum_Post> GetSelectAll()
        {
            string strSql = "SELECT * FROM ZL_Wap_Forum_Posts";
            List<M_WapForum_Post> list = GetSelectByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
            return list;
        }
        /// <summary>
        /// 根据类型进行查询,,常规查询
        /// </summary>
        /// <param name="classid">类型的ID</param>
        public List<M_WapForum_Post> GetSelectByClass(int classid)
        {
            // classid is an int, so the appended filter is a numeric comparison.
            string str = "SELECT * FROM ZL_Wap_Forum_Posts WHERE classid=" + classid;
            return GetSelectByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str));
        }
        /// <summary>
        /// 精华查询
        /// </summary>
        public List<M_WapForum_Post> GetSelectBast(int length)
        {
            string strSql = "";
            // A positive length adds TOP n to the best-post query, so with length 5 the five
            // earliest best posts by postTime come back. Zero or a negative length returns all of
            // them, still oldest first.
            if (length > 0)
            {
                strSql = "SELECT TOP " + length + " * FROM ZL_Wap_Forum_Posts WHERE isBest=1 ORDER BY postTime";
            }
            else
            {
                strSql = "SELECT * FROM ZL_Wap_Forum_Posts WHERE isBest=1 ORDER BY postTime";
            }
            return GetSelectByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }
        /// <summary>
        /// 根据发表时间进行查询
        /// </summary>
        public List<M_WapForum_Post> GetSelectNew(int length)
        {
            string strSql = "";
            if (length > 0)
            {
                // Descending order means TOP returns the latest posts.
                strSql = "SELECT TOP " + length + " * FROM ZL_Wap_Forum_Posts ORDER BY postTime DESC";
            }
            else
            {
                // With length zero or below, every post is returned in ascending postTime, the
                // reverse of the TOP branch.
                strSql = "SELECT * FROM ZL_Wap_Forum_Posts ORDER BY postTime";
            }
            return GetSelectByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }
        #endregion

        #region 写重复的方法
        private SqlParameter[] GetPara(M_WapForum_Post post)
        {
            // SqlParameter infers each type from the property value. The SQL text binds by name,
            // so the order of entries here does not matter.
            SqlParameter[] sp =
        {
            new SqlParameter("@userId",post.UserId),
            new SqlParameter("@title",post.Title),
            new SqlParameter("@content",post.Content),
            new SqlParameter("@classId",post.ClassId),
            new SqlParameter("@isBest",post.IsBast),
            new SqlParameter("@postTime",post.PostTime),
            new SqlParameter("@id",post.Id)
        };
            return sp;
        }

        private List<M_WapForum_Post> GetSelectByDatatable(DataTable dt)
        {
            // Every outcome is a list, empty when the table is null or has no rows, so callers can
            // iterate without a null check.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_WapForum_Post> list = new List<M_WapForum_Post>();
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    M_WapForum_Post model = new M_WapForum_Post();
                    // Numeric and date columns go to DataConverter as objects, while isBest is
                    // first turned into text for CBool.
                    model.Id = DataConverter.CLng(dr["id"]);
                    model.Title = dr["title"].ToString();
                    model.Content = dr["content"].ToString();
                    model.ClassId = DataConverter.CLng(dr["classId"]);
                    model.IsBast = DataConverter.CBool(dr["isBest"].ToString());
                    model.UserId = DataConverter.CLng(dr["userId"]);
                    model.PostTime = DataConverter.CDate(dr["postTime"]);
                    list.Add(model);
                }
                return list;
            }
            return new List<M_WapForum_Post>();
        } 
        #endregion
    }
}
