/*
 * Manages stock-in and stock-out records in ZL_UserStock and keeps each product's Stock in
 * ZL_UserShop in step when a record is added. AddStock sends the record procedure and the stock
 * update as one SQL batch. Edits, deletes by ID and single reads go through stored procedures that
 * share the GetParameters layout. Listings return DataTables with the highest ID first. Bulk
 * deletion takes a comma-separated string that is reduced to parsed integers before it reaches
 * SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 用于出入库管理
    /// </summary>
    public class SD_UserStock : ID_UserStock
    {
        #region 列表
        /// <summary>
        /// 全部出入库记录
        /// </summary>
        public DataTable AllStock()
        {
            // No parameters are needed, so null is passed.
            string pageUrl = "select * from ZL_UserStock order by(ID) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, pageUrl, null);
        }
        /// <summary>
        /// 指定用户下的出入库记录
        /// </summary>
        public DataTable AllUserStock(string username)
        {
            string pageUrl = "select * from ZL_UserStock where adduser=@adduser order by(ID) desc";
            // A null username is replaced before reaching the parameter, so the query always runs
            // with a string value.
            SqlParameter[] spparams = new SqlParameter[] { 
                new SqlParameter("@adduser", username ?? string.Empty)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, pageUrl, spparams);
        }
        /// <summary>
        /// 入库管理
        /// </summary>
        public bool AddStock(M_UserStock m_UserStock)
        {
            string sql;
            //增加记录
            string spName = "PR_UserStock_Add";
            // The nine parameters feed the EXEC call below by name, so their names must match both
            // the EXEC text and the procedure's own parameters.
            SqlParameter[] parameters = GetParameters(m_UserStock);
            //增加主表中库存
            if (m_UserStock.stocktype == 0)
            {
                sql = "Update ZL_UserShop set Stock=Stock+" + m_UserStock.Pronum + " where ID=" + m_UserStock.proid + "";
            }
            else
            {
                sql = "Update ZL_UserShop set Stock=Stock-" + m_UserStock.Pronum + " where ID=" + m_UserStock.proid + "";
            }
            // The record is added and the stock level changed in one transaction. If either fails,
            // or no product row matches, neither change remains.
            sql = "SET XACT_ABORT ON; BEGIN TRAN; EXEC " + spName + " @id=@id, @danju=@danju, @stocktype=@stocktype, @proname=@proname, @addtime=@addtime, @adduser=@adduser, @content=@content, @proid=@proid, @Pronum=@Pronum; "
                + sql + "; IF @@ROWCOUNT=0 BEGIN ROLLBACK; RAISERROR('Product not found.',16,1); RETURN; END; COMMIT;";
            return SqlHelper.ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 根据ID获取出入库实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_UserStock GetStockByid(int id)
        {
            // The procedure receives only @id. The first returned row is mapped, and a missing
            // record gives a blank M_UserStock rather than null.
            SqlParameter[] spparams = new SqlParameter[] { 
                new SqlParameter("@id",SqlDbType.Int,4)
            };
            spparams[0].Value = id;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_UserStock_GetById", spparams))
            {
                if (reader.Read())
                {
                    return GetStockInfoFromReader(reader);
                }
                else
                {
                    return new M_UserStock();
                }
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool EditStock(M_UserStock m_UserStock)
        {
            // The full parameter set, @id included, goes to the update procedure.
            SqlParameter[] spparams = GetParameters(m_UserStock);
            return SqlHelper.ExecuteProc("PR_UserStock_Update", spparams);
        }
        /// <summary>
        /// 根据ID删除出入库记录
        /// </summary>
        /// <returns></returns>
        public bool DeleteByID(int StockId)
        {
            SqlParameter[] spparams = new SqlParameter[] { 
                new SqlParameter("@ID",SqlDbType.Int,4)
            };
            spparams[0].Value = StockId;
            // Deletion is delegated to PR_UserStock_Del, keyed by @ID.
            return SqlHelper.ExecuteProc("PR_UserStock_Del", spparams);
        }
        /// <summary>
        /// 根据自定义的条件删除出入库记录
        /// </summary>
        /// <returns></returns>
        public bool delstock(string str)
        {
            List<string> ids = new List<string>();
            // Only tokens that parse as integers survive, each rewritten from its parsed value.
            // For " 5, 7,abc" the list becomes 5 and 7, and the statement ends with id in (5,7).
            foreach (string item in (str ?? string.Empty).Split(','))
            {
                int sid;
                if (int.TryParse(item.Trim(), out sid))
                {
                    ids.Add(sid.ToString());
                }
            }
            // With no valid ids, including null or empty input, false is returned without touching
            // the database.
            if (ids.Count == 0)
            {
                return false;
            }
            string sql = "delete from ZL_UserStock where (id in (" + string.Join(",", ids) + "))";
            return SqlHelper.ExecuteSql(sql, null);
        }
        /// <summary>
        /// 得到入出库记录
        /// </summary>
        public DataTable SelectTypeByID(int stocktype)
        {
            // stocktype is an int, so only records of exactly that type are returned, newest ID
            // first.
            string pageUrl = "select * from ZL_UserStock where stocktype=" + stocktype + " order by(ID) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, pageUrl, null);
        }
        #endregion

        #region 公用
        private SqlParameter[] GetParameters(M_UserStock m_UserStock)
        {
            // Text columns are capped at 50 characters, except content, which is NText. Values are
            // assigned by index below, so this order and those assignments must change together.
            SqlParameter[] sparams = new SqlParameter[]
			{
			    new SqlParameter("@id",SqlDbType.Int),                       //自动编号
                new SqlParameter("@danju",SqlDbType.NVarChar,50),            //单据
                new SqlParameter("@stocktype",SqlDbType.Int),                //出入库类型
                new SqlParameter("@proname",SqlDbType.NVarChar,50),          //产品名称
                new SqlParameter("@addtime",SqlDbType.DateTime),             //添加时间
                new SqlParameter("@adduser",SqlDbType.NVarChar,50),          //添加人
                new SqlParameter("@content",SqlDbType.NText),                //备注
                new SqlParameter("@proid",SqlDbType.Int),                    //产品ID
                new SqlParameter("@Pronum",SqlDbType.Int)                    //出入库数量
            };
            sparams[0].Value = m_UserStock.id;
            sparams[1].Value = m_UserStock.danju;
            sparams[2].Value = m_UserStock.stocktype;
            sparams[3].Value = m_UserStock.proname;
            sparams[4].Value = m_UserStock.addtime;
            sparams[5].Value = m_UserStock.adduser;
            sparams[6].Value = m_UserStock.content;
            sparams[7].Value = m_UserStock.proid;
            sparams[8].Value = m_UserStock.Pronum;
            return sparams;
        }
        private M_UserStock GetStockInfoFromReader(SqlDataReader reader)
        {
            M_UserStock m_UserStock = new M_UserStock();

            // These column names must match what PR_UserStock_GetById returns. Numeric and date
            // columns are read as text and converted by DataConverter.
            m_UserStock.id = DataConverter.CLng(reader["id"].ToString());                        //自动编号
            m_UserStock.danju = reader["danju"].ToString();                                      //单据
            m_UserStock.stocktype = DataConverter.CLng(reader["stocktype"].ToString());          //出入库类型
            m_UserStock.proname = reader["proname"].ToString();                                  //产品名称
            m_UserStock.addtime = DataConverter.CDate(reader["addtime"].ToString());             //添加时间
            m_UserStock.adduser = reader["adduser"].ToString();                                  //添加人
            m_UserStock.content = reader["content"].ToString();                                  //备注
            m_UserStock.proid = DataConverter.CLng(reader["proid"].ToString());                  //产品ID
            m_UserStock.Pronum = DataConverter.CLng(reader["Pronum"].ToString());                //出入库数量
            
            // The reader is closed after the single row is mapped, before the using block in
            // GetStockByid disposes it.
            reader.Close();
            reader.Dispose();
            return m_UserStock;
        }
        #endregion
    }
}
