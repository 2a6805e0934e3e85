/*
 * Stores novel and video entries in ZL_NovelNVedio and reads them back as M_WapNoverNVedio
 * objects. Insert and update take named parameters from GetPara. Every query funnels its DataTable
 * through GetByDatatable, which is public and can map any table carrying the same columns. Lookups
 * that need one item take the first list element, and the listing queries sort by Id descending so
 * the highest ids come first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using System.Collections.Generic;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 模块名:Wap模块
    /// 描述:Wap视频小说表,SQL 操作数据层
    /// </summary>
    public class SD_WapNoverNVedio:ID_WapNoverNVedio
    {
        #region 增删改方法
        /// <summary>
        /// Wap小说或者视频表 Insert操作
        /// </summary>
        public int GetInsert(M_WapNoverNVedio NoverNVedio)
        {
            // SELECT @@IDENTITY after the insert yields the new id as the scalar result. The @id
            // parameter from GetPara travels along, unused by this text.
            string str = "INSERT INTO ZL_NovelNVedio(name,type,url,classid,content) VALUES (@name,@type,@url,@classid,@content);SELECT @@IDENTITY;";
            SqlParameter[] p = GetPara(NoverNVedio);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, str, p));
        }
        /// <summary>
        /// Wap小说或者视频表 Update操作
        /// </summary>
        public bool GetUpdate(M_WapNoverNVedio noverNvedio)
        {
            // Every editable column is replaced and the row is located by @id, so the model's Id
            // must be the stored row id.
            string str = "UPDATE ZL_NovelNVedio SET  name=@name,type=@type,url=@url,classid=@classid,content=@content WHERE id=@id";
            SqlParameter[] p = GetPara(noverNvedio);
            return SqlHelper.ExecuteSql(str, p);
        }
        /// <summary>
        /// Wap小说或者视频表 Delete操作
        /// </summary>
        public bool GetDelete(int id)
        {
            // The int id is appended to the SQL text directly. The bool is whatever
            // SqlHelper.ExecuteSql reports.
            string str = "DELETE FROM  ZL_NovelNVedio WHERE id=" + id;
            return SqlHelper.ExecuteSql(str);
        }
        #endregion
        #region 查询方法
        /// <summary>
        /// 根据Id得到相应的实体类,兵返回
        /// </summary>
        public M_WapNoverNVedio GetSelectByid(int id)
        {
            string str =  "SELECT * FROM ZL_NovelNVedio WHERE id=" + id;
            // GetByDatatable never returns null, so the else branch is the path for an unknown id,
            // yielding a blank model.
            List<M_WapNoverNVedio> list = GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str));
            if (list != null && list.Count > 0)
            {
                return list[0]; 
            }
            else
                return new M_WapNoverNVedio();
        }
        /// <summary>
        /// 查询全部的,返回一个不分类的集合
        /// </summary>
        public List<M_WapNoverNVedio> GetSelectAll()
        {
            string str = "SELECT * FROM ZL_NovelNVedio  ORDER By Id DESC";
            return GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str));
        }
        /// <summary>
        /// 根据名称和类型查询实体
        /// </summary>
        public M_WapNoverNVedio GetSelectByName(string name, string type)
        {
            // When several rows share the same name and type, ORDER BY Id DESC makes the returned
            // first element the one with the highest Id.
            string str = "SELECT * FROM ZL_NovelNVedio WHERE name=@name AND type=@type  ORDER By Id DESC";
            // A null name or type becomes an empty string, which then matches only rows stored
            // with that empty value.
            SqlParameter[] sp =
            {
                new SqlParameter("@name", name ?? ""),
                new SqlParameter("@type", type ?? "")
            };
            List<M_WapNoverNVedio> list = GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str, sp));
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            else
                return new M_WapNoverNVedio();
        }
       /// <summary>
       /// 查询不同的类型 视频或者小说 返回一个根据类型的集合
       /// </summary>
        public List<M_WapNoverNVedio> GetSelectType(string type)
        {
            string str = "SELECT * FROM ZL_NovelNVedio WHERE type=@type ORDER By Id DESC";
            // A null type becomes an empty string. Matching rows come back highest Id first.
            SqlParameter[] sp = { new SqlParameter("@type", type ?? "") };
            return GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, str, sp));
        }
        #endregion

        #region 写重复的方法
        /// <summary>
        /// 方法声明
        /// </summary>
        private SqlParameter[] GetPara(M_WapNoverNVedio noverNvedio)
        {
            // These names must match the placeholders in the insert and update text. Each value's
            // type is inferred by SqlParameter from the model property.
            SqlParameter[] sp =
            {
                new SqlParameter("@name",noverNvedio.Name),
                new SqlParameter("@type",noverNvedio.Type),
                new SqlParameter("@url",noverNvedio.Url),
                new SqlParameter("@classid",noverNvedio.Classid),
                new SqlParameter("@content",noverNvedio.Content),
                new SqlParameter("@id",noverNvedio.Id)
            };
            return sp;
        }
        /// <summary>
        /// 消耗DataTable返回相应的集合
        /// </summary>
        public List<M_WapNoverNVedio> GetByDatatable(DataTable dt)
        {
            // A null or empty table yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_WapNoverNVedio> list = new List<M_WapNoverNVedio>();
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    M_WapNoverNVedio model = new M_WapNoverNVedio();
                    model.Id = DataConverter.CLng(dr["id"]);
                    model.Name = dr["name"].ToString();
                    model.Type = dr["type"].ToString();
                    model.Url = dr["url"].ToString();
                    model.Content = dr["content"].ToString();
                    // Classid is kept as the column's text form, unlike Id, which DataConverter
                    // turns into a number.
                    model.Classid = dr["classid"].ToString();
                    list.Add(model);
                }
                return list;
            }
            return new List<M_WapNoverNVedio>();
        }
        #endregion
    }
}
