/*
 * Reads and writes the ZL_Search table for M_Search objects, implementing ID_Search through
 * SqlHelper. Every read builds a SQL string and passes it to selectBySql, which maps the first
 * table of the resulting DataSet into a list. The public read methods then return null instead of
 * an empty list. Inserts use GetParam, while updates and deletes build their own parameter arrays.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using System.Collections.Generic;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Search : ID_Search
    {
        private SqlParameter[] GetParameter(M_Search m_S) 
        {
            SqlParameter[] parameters =
            {
               new SqlParameter("@Name",m_S.Name),
               new SqlParameter("@Type",m_S.Type),
               new SqlParameter("@State",m_S.State),
               new SqlParameter("@LinkType",m_S.LinkType),
               new SqlParameter("@LinkState",m_S.LinkState),
               new SqlParameter("@time",m_S.Time),
               new SqlParameter("@fileUrl",m_S.FlieUrl),
               new SqlParameter("@Id",m_S.Id)
            };
         return parameters;
        }
        /// <summary>
        /// 查询所有内容
        /// </summary>
        /// <returns></returns>
        public List<M_Search> SelectAll()
        {
            // Rows come back ordered by the time column. An empty table gives null, not an empty
            // list, so callers must test for null.
            List<M_Search> list = new List<M_Search>();
            string sql = "SELECT * FROM ZL_Search ORDER BY time";
            list = selectBySql(sql);
            if (list != null && list.Count > 0)
                return list;
            else
                return null;
        }
        /// <summary>
        /// 根据Id获取索引设置的搜索
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Search GetSearchById(int id) 
        {
            // The int id is concatenated directly into the text. The first mapped row is returned,
            // or null when none matches.
            string sql = @"SELECT * FROM ZL_Search WHERE id="+id;
          
            List<M_Search> list = new List<M_Search>();
            list = selectBySql(sql);
            if (list != null && list.Count > 0)
                return list[0];
            else
                return null;
        }
        /// <summary>
        /// 添加字段
        /// </summary>
        /// <param name="sea"></param>
        /// <returns></returns>
        public bool GetAdd(M_Search sea) 
        {
            // The id column is not in the insert list, matching GetParam's seven entries. The
            // method returns whatever SqlHelper.ExecuteSql reports; the new id is not read back.
            SqlParameter[] param = GetParam(sea);
            string sql = "INSERT INTO ZL_Search([name],[type],[state],[linktype],[linkstate],[time],[fileUrl])" +
           "VALUES(@Name,@Type,@State,@LinkType,@LinkState,@time,@fileUrl)";
            return SqlHelper.ExecuteSql(sql, param);
        }
        /// <summary>
        /// 根据Id删除字段
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDelete(int id)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@Id",id)
            };
            string strsql = "DELETE FROM zl_Search WHERE ID=@Id";
          return SqlHelper.ExecuteSql(strsql,parameters);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_S"></param>
        /// <returns></returns>
        public bool GetUpdate(M_Search m_S)
        {
            // No @time parameter is built and the SET list has no time column, so an update keeps
            // the stored time value.
            SqlParameter[] parameters =
            {
                new SqlParameter("@Name",m_S.Name),
                new SqlParameter("@Type",m_S.Type),
                new SqlParameter("@State",m_S.State),
                new SqlParameter("@LinkType",m_S.LinkType),
                new SqlParameter("@LinkState",m_S.LinkState),
                new SqlParameter("@fileUrl",m_S.FlieUrl),
                new SqlParameter("@Id",m_S.Id)
            };
            string strsql = "UPDATE Zl_Search SET [name]=@Name,[type]=@Type,[state]=@State,[linktype]=@LinkType,[linkstate]=@LinkState,[fileUrl]=@fileUrl WHERE [id]=@Id";
            return SqlHelper.ExecuteSql(strsql, parameters);
        }
        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="sea"></param>
        /// <returns></returns>
        public List<M_Search> GetSearchByCon(M_Search sea) 
        {
            string strSql = "SELECT * FROM ZL_Search WHERE 1=1 ";
            #region 拼接Sql
            // An Id of -1 skips every filter and returns the whole table. Any other Id adds the
            // filters below, but the Id itself is never used as a filter.
            if (sea.Id != -1)
            {
                if (sea.Name != null && !sea.Name.Trim().Equals(""))
                {
                    // Name and FlieUrl match as substrings through LIKE '%...%' after trimming and
                    // doubling single quotes. Type, State, LinkType and LinkState filter only when
                    // they are greater than zero.
                    strSql += " AND [Name] like '%" + sea.Name.Trim().Replace("'", "''") + "%'";
                }
                if (sea.Type > 0)
                {
                    strSql += " AND [Type]=" + sea.Type.ToString();
                }
                if (sea.State > 0)
                {
                    strSql += " AND [State]=" + sea.State.ToString();
                }
                if (sea.LinkType > 0)
                {
                    strSql += " AND [linkType]=" + sea.LinkType.ToString();
                }
                if (sea.LinkState > 0)
                {
                    strSql += " AND [linkState]=" + sea.LinkState.ToString();
                }
                // The time filter compares against Time's string form, which follows the current
                // culture's date format. It is skipped when that text equals the fixed literal in
                // the inner test. Otherwise the same text is embedded in quotes for SQL Server to
                // parse.
                if (sea.Time.ToString() != "")
                {
                    if (sea.Time.ToString() != "1755/1/1 0:00:00")
                    {
                        strSql += " AND [time]='" + sea.Time.ToString()+"'";
                    }
                } if (sea.FlieUrl != null && !sea.FlieUrl.Trim().Equals(""))
                {
                    strSql += " AND [fileUrl] like '%" + sea.FlieUrl.Trim().Replace("'", "''") + "%'";
                }
            }
            #endregion
            List<M_Search> list = new List<M_Search>();
            list = selectBySql(strSql);
            if (list != null && list.Count > 0)
                return list;
            else
                return null;
        }

        #region 其他
        /// <summary>
        /// 获取参数赋值
        /// </summary>
        /// <param name="sea"></param>
        /// <returns></returns>
        private SqlParameter[] GetParam(M_Search sea)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@Name",sea.Name),
                new SqlParameter("@Type",sea.Type),
                new SqlParameter("@State",sea.State),         
                new SqlParameter("@LinkType",sea.LinkType),
                new SqlParameter("@LinkState",sea.LinkState),
                new SqlParameter("@time",sea.Time),
                new SqlParameter("@fileUrl",sea.FlieUrl),
            };
            return parameters;
        }
        /// <summary>
        /// 返回一个List<M_Search>
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private List<M_Search> selectBySql(String sql)
        {
            // Returns null when SqlHelper yields no DataSet or no tables, and an empty list when
            // the first table has no rows; the callers above fold both into null. Columns are read
            // by name, so the query must return id, name, fileUrl, type, state, linkState,
            // linkType and time, which SELECT * covers.
            DataSet ds=new DataSet();
            ds = SqlHelper.ExecuteDataSet(CommandType.Text, sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                List<M_Search> list = new List<M_Search>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    M_Search m_S = new M_Search();
                    m_S.Id = EvreTix.Common.DataConverter.CLng(dr["id"]);
                    m_S.Name = dr["name"].ToString();
                    m_S.FlieUrl = dr["fileUrl"].ToString();
                    m_S.Type = EvreTix.Common.DataConverter.CLng(dr["type"]);
                    m_S.State = EvreTix.Common.DataConverter.CLng(dr["state"]);
                    m_S.LinkState = EvreTix.Common.DataConverter.CLng(dr["linkState"]);
                    m_S.LinkType = EvreTix.Common.DataConverter.CLng(dr["linkType"]);
                    m_S.Time = EvreTix.Common.DataConverter.CDate(dr["time"]);
                    list.Add(m_S);
                }

                return list;
            }
            return null;
        }
         #endregion
    }
}
