/*
 * Maps ZL_Shopsite rows to and from M_Shopsite models using inline SQL text run through SqlHelper.
 * The writes fill their parameters from GetPara, which sets all thirteen named parameters from the
 * model. Every read goes through GetByDateTable, which turns a DataTable into a list, and the
 * single-row lookups take the first list item or fall back to a new empty model. Insert returns
 * the new row's identity value, read back in the same batch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EvreTix.IDAL;
using System.Data;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Shopsite : ID_Shopsite
    {
        #region 插入、更新、删除
        public int GetInsert(M_Shopsite site)
        {
            // The trailing select @@IDENTITY runs in the same batch as the INSERT, so
            // ExecuteScalar yields the identity value generated for the new row, which
            // SqlHelper.ObjectToInt32 then converts to int.
            string strSql = "INSERT INTO [dbo].[ZL_Shopsite] ([name],[url],[Sname],[cid],[UnionNo],[aid],[aurl],[ToParaname],[lablename],[RebateRate],[PageRebateRate],[PrantPageRebate]) VALUES (@name,@url,@Sname,@cid,@UnionNo,@aid,@aurl,@ToParaname,@lablename,@RebateRate,@PageRebateRate,@PrantPageRebate);select @@IDENTITY";
            // GetPara also supplies @id, but this INSERT text never references it; the new id
            // comes from @@IDENTITY, not from the model.
            SqlParameter[] para = GetPara(site);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, para));
        }
        public bool GetUpdate(M_Shopsite site)
        {
            // Every column except id is overwritten from the model, and the row is chosen by the
            // model's id through @id. To change one field, load the full record first (for example
            // with GetSelectById), or the other columns take whatever the model holds.
            string strSql = "UPDATE [dbo].[ZL_Shopsite] SET [name] = @name,[url] = @url,[Sname] = @Sname,[cid] = @cid,[UnionNo]=@UnionNo,[aid]=@aid,[aurl]=@aurl,[ToParaname]=@ToParaname,[lablename]=@lablename,[RebateRate]=@RebateRate,[PageRebateRate]=@PageRebateRate,[PrantPageRebate]=@PrantPageRebate WHERE [id] = @id";
            SqlParameter[] para = GetPara(site); ;
            return SqlHelper.ExecuteSql(strSql, para);
        }

        public bool GetDelete(int id)
        {
            string sql = "DELETE FROM ZL_Shopsite WHERE id=@id";
            // This SqlParameter(name, value) constructor infers the parameter type from the int
            // argument.
            SqlParameter[] para ={ new SqlParameter("@id", id) };
            return SqlHelper.ExecuteSql(sql, para);
        }
        #endregion
        #region 查询
        /// <summary>
        /// 根据ID获得商务通
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Shopsite GetSelectById(int id)
        {
            string sql = "SELECT * FROM ZL_Shopsite WHERE id=@id";
            SqlParameter[] para ={ new SqlParameter("@id", id) };
            // Only list[0] is used. GetByDateTable never returns null, and an empty list leads to
            // a fresh M_Shopsite.
            List<M_Shopsite> list = GetByDateTable(SqlHelper.ExecuteTable(CommandType.Text, sql, para));
            if (list != null && list.Count > 0) { return list[0]; }
            return new M_Shopsite();
        }
        /// <summary>
        /// 获得对应的返利增项目
        /// </summary>
        /// <param name="UnionNo"></param>
        /// <returns></returns>
        public M_Shopsite GetSelByName(string UnionNo)
        {
            // This matches the UnionNo column exactly; when several rows share a UnionNo, only the
            // first row the server returns is used.
            string sql = "SELECT * FROM ZL_Shopsite WHERE UnionNo=@UnionNo";
            SqlParameter[] para ={ new SqlParameter("@UnionNo", UnionNo) };
            List<M_Shopsite> list = GetByDateTable(SqlHelper.ExecuteTable(CommandType.Text, sql, para));
            if (list != null && list.Count > 0) { return list[0]; }
            return new M_Shopsite();
        }
        public List<M_Shopsite> GetSelectAll()
        {
            string strSql = "SELECT * FROM ZL_Shopsite";
            // There is no filter and no ORDER BY, so the list keeps whatever order SQL Server
            // returns.
            return GetByDateTable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }

        /// <summary>
        /// 根据频道_ID获得相关参数
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public List<M_Shopsite> GetSelByCid(int cid)
        {
            // cid is an int, so it is written into the SQL text as digits; for example, cid 7
            // gives WHERE cid=7 and cid -7 gives WHERE cid=-7.
            string sql = "SELECT * FROM ZL_Shopsite WHERE cid=" + cid;
            return GetByDateTable(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public List<M_Shopsite> GetSelectByCond(string name, string url)
        {
            // WHERE 1=1 lets each optional filter be appended with AND no matter which ones apply;
            // with both arguments null or empty, every row is returned.
            string sql = "SELECT * FROM ZL_Shopsite WHERE 1=1";
            List<SqlParameter> sp = new List<SqlParameter>();
            // name is matched against the Sname column and wrapped in % for a contains search:
            // name "shop" appends AND Sname LIKE @name with @name = "%shop%". Any % or _ inside
            // the argument keeps its LIKE meaning.
            if (!string.IsNullOrEmpty(name)) { sql += " AND Sname LIKE @name"; sp.Add(new SqlParameter("@name", "%" + name + "%")); }
            if (!string.IsNullOrEmpty(url)) { sql += " AND url LIKE @url"; sp.Add(new SqlParameter("@url", "%" + url + "%")); }
            return GetByDateTable(SqlHelper.ExecuteTable(CommandType.Text, sql, sp.ToArray()));
        }
        #endregion
        #region 参数处理
        private SqlParameter[] GetPara(M_Shopsite Shopsiteinfo)
        {
            // The Value assignments below address these parameters by position, so a new column
            // needs both a declaration here and a matching index. RebateRate is sent as
            // NVarChar(50), while PageRebateRate and PrantPageRebate are sent as Float.
            SqlParameter[] parameters = new SqlParameter[]{
                                    new SqlParameter("@id", SqlDbType.Int,4),
                                    new SqlParameter("@name", SqlDbType.NVarChar,50),
                                    new SqlParameter("@url", SqlDbType.NVarChar,50),
                                    new SqlParameter("@Sname", SqlDbType.NVarChar,50),
                                    new SqlParameter("@cid", SqlDbType.Int,4),
                                    new SqlParameter("@UnionNo", SqlDbType.NVarChar,50),
                                    new SqlParameter("@aid", SqlDbType.Int,4),
                                    new SqlParameter("@aurl", SqlDbType.NVarChar,500),
                                    new SqlParameter("@ToParaname", SqlDbType.NVarChar,50),
                                new SqlParameter("@lablename", SqlDbType.NVarChar,50),
                                new SqlParameter("@RebateRate", SqlDbType.NVarChar,50),
                                new SqlParameter("@PageRebateRate", SqlDbType.Float),
                                new SqlParameter("@PrantPageRebate", SqlDbType.Float)};
            parameters[0].Value = Shopsiteinfo.id;
            parameters[1].Value = Shopsiteinfo.name;
            parameters[2].Value = Shopsiteinfo.url;
            parameters[3].Value = Shopsiteinfo.Sname;
            parameters[4].Value = Shopsiteinfo.cid;
            parameters[5].Value = Shopsiteinfo.UnionNo;
            parameters[6].Value = Shopsiteinfo.aid;
            parameters[7].Value = Shopsiteinfo.aurl;
            parameters[8].Value = Shopsiteinfo.ToParaname;
            parameters[9].Value = Shopsiteinfo.lablename;
            parameters[10].Value = Shopsiteinfo.RebateRate;
            parameters[11].Value = Shopsiteinfo.PageRebateRate;
            parameters[12].Value = Shopsiteinfo.PrantPageRebate;
            return parameters;
        }
        private List<M_Shopsite> GetByDateTable(DataTable dt)
        {
            // This never returns null: a null or empty table yields an empty list, so callers can
            // check Count alone before indexing.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Shopsite> list = new List<M_Shopsite>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Shopsite model = new M_Shopsite();
                    model.id = DataConverter.CLng(dr["id"].ToString());
                    model.name = dr["name"].ToString();
                    model.url = dr["url"].ToString();
                    model.Sname = dr["Sname"].ToString();
                    model.cid = DataConverter.CLng(dr["cid"].ToString());
                    model.UnionNo = dr["UnionNo"].ToString();
                    // aid and the two Float columns pass the raw cell to DataConverter, while the
                    // other numeric columns go through ToString first. A DBNull cell therefore
                    // reaches DataConverter as DBNull in the first case and as an empty string in
                    // the second.
                    model.aid = DataConverter.CLng(dr["aid"]);
                    model.aurl = dr["aurl"].ToString();
                    model.ToParaname = dr["ToParaname"].ToString();
                    model.lablename = dr["lablename"].ToString();
                    model.RebateRate = dr["RebateRate"].ToString();
                    model.PageRebateRate = DataConverter.CDouble(dr["PageRebateRate"]);
                    model.PrantPageRebate = DataConverter.CDouble(dr["PrantPageRebate"]);
                    list.Add(model);
                }
                return list;
            }
            return new List<M_Shopsite>();
        }
        #endregion
    }
}
