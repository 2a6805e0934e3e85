/*
 * Reads and writes stock movement records in the ZL_Stock table through SqlHelper. Listing,
 * filtering by type and bulk deletion use inline SQL; adding, fetching by ID, updating and single
 * deletion call stored procedures. Adding a record first changes the Stock column of the matching
 * ZL_Commodities row, then runs the add procedure. GetParameters builds the one nine-parameter set
 * that add and update both send, and GetStockInfoFromReader copies one reader row into an M_Stock.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Stock : ID_Stock
    {
        public SD_Stock() { }
        public DataTable AllStock()
        {
            // Sorted newest first by ID with no paging, so every row is loaded into the table.
            string sql = "select * from ZL_Stock order by(ID) desc";
            return SqlHelper.ExecuteTable(System.Data.CommandType.Text, sql, null);
        }
        public bool AddStock(M_Stock m_Stock)
        {
            string sql = "PR_Stock_Add";
            SqlParameter[] sp = GetParameters(m_Stock);
            string strSql;
            // A stocktype of 0 adds Pronum to the commodity's Stock and any other value subtracts
            // it; with Stock 10 and Pronum 3, type 0 gives 13 and type 1 gives 7.
            if (m_Stock.stocktype == 0)
                strSql ="Update ZL_Commodities set Stock=Stock+@Pronum where ID=@proid";
            else
                strSql ="Update ZL_Commodities set Stock=Stock-@Pronum where ID=@proid";
            SqlParameter[] updateSp = { new SqlParameter("@Pronum", SqlDbType.Int), new SqlParameter("@proid", SqlDbType.Int) };
            updateSp[0].Value = m_Stock.Pronum;
            updateSp[1].Value = m_Stock.proid;
            // The commodity update runs as its own statement before the procedure, and the
            // method's return value reflects only the procedure call.
            SqlHelper.ExecuteSql(strSql, updateSp);
            return SqlHelper.ExecuteProc(sql, sp);
        }
        public M_Stock GetStockByid(int id)
        {
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            sp[0].Value = id;
            string sql = "PR_Stock_GetById";
            // The using block disposes the reader even though the method returns from inside it.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, sql, sp))
            {
                if (reader.Read())
                {
                    return GetStockInfoFromReader(reader);
                   
                }
                else
                {
                    // A missing ID yields a default M_Stock rather than null.
                    return new M_Stock();
                }
            }
        }
        public bool EditStock(M_Stock m_Stock)
        {
            SqlParameter[] sp = GetParameters(m_Stock);
            return SqlHelper.ExecuteProc("PR_Stock_Update", sp);
        }
        public bool DeleteByID(int StockId)
        {
            SqlParameter[] sp = new SqlParameter[]{new SqlParameter("@ID", SqlDbType.Int,4)};
            sp[0].Value = StockId;
            return SqlHelper.ExecuteProc("PR_Stock_Del", sp);
        }
        /// <summary>
        /// Takes a comma-separated list of IDs and deletes all of them with one parameterised
        /// statement.
        /// </summary>
        public bool delstock(string str)
        {
            List<string> names = new List<string>();
            List<SqlParameter> sp = new List<SqlParameter>();
            foreach (string item in (str ?? "").Split(','))
            {
                int id;
                // Entries that are not integers after trimming are skipped, so "3, x,5" deletes
                // IDs 3 and 5 only.
                if (!int.TryParse(item.Trim(), out id)) continue;
                // Names are numbered by the count of accepted IDs (@id0, @id1, ...), which keeps
                // the IN list and the parameter list in the same order and length.
                string name = "@id" + names.Count;
                names.Add(name);
                SqlParameter p = new SqlParameter(name, SqlDbType.Int);
                p.Value = id;
                sp.Add(p);
            }
            string sql = "delete from ZL_Stock where (id in (" + string.Join(",", names) + "))";
            return SqlHelper.ExecuteSql(sql, sp.ToArray());
        }
        public DataTable SelectTypeByID(int stocktype)
        {
            string sql = "select * from ZL_Stock where stocktype=@stocktype order by(ID) desc";
            SqlParameter[] sp = { new SqlParameter("@stocktype", SqlDbType.Int) };
            sp[0].Value = stocktype;
            return SqlHelper.ExecuteTable(System.Data.CommandType.Text, sql, sp);
        }
        private SqlParameter[] GetParameters (M_Stock m_Stock)
        {
            // AddStock and EditStock both send this same set, so a change to a name or type here
            // affects both procedures.
            SqlParameter[] sp = { new SqlParameter("@id", SqlDbType.Int),
                                         new SqlParameter("@danju",SqlDbType.NVarChar,50),
                                         new SqlParameter("@stocktype",SqlDbType.Int),
                                         new SqlParameter("@proname",SqlDbType.NVarChar,50),
                                         new SqlParameter("@addtime",SqlDbType.DateTime,8),
                                         new SqlParameter("@adduser",SqlDbType.NVarChar,50),
                                         new SqlParameter("@content",SqlDbType.NText),
                                         new SqlParameter("@proid",SqlDbType.Int),
                                         new SqlParameter("@Pronum",SqlDbType.Int)
                                       };
            // Values are assigned by array position, so each index must stay in step with the
            // declaration order above.
            sp[0].Value = m_Stock.id;
            sp[1].Value = m_Stock.danju;
            sp[2].Value = m_Stock.stocktype;
            sp[3].Value = m_Stock.proname;
            sp[4].Value = m_Stock.addtime;
            sp[5].Value = m_Stock.adduser;
            sp[6].Value = m_Stock.content;
            sp[7].Value = m_Stock.proid;
            sp[8].Value = m_Stock.Pronum;
            return sp;
        }


        private M_Stock GetStockInfoFromReader( SqlDataReader reader)
        {
            M_Stock m_Stock = new M_Stock();
            // Numeric columns go through their string form into DataConverter.CLng, and addtime
            // goes through CDate.
            m_Stock.id = DataConverter.CLng(reader["id"].ToString());
            m_Stock.danju = reader["danju"].ToString();
            m_Stock.stocktype = DataConverter.CLng(reader["stocktype"].ToString());
            m_Stock.proname = reader["proname"].ToString();
            m_Stock.addtime = DataConverter.CDate(reader["addtime"].ToString());
            m_Stock.adduser = reader["adduser"].ToString();
            m_Stock.content = reader["content"].ToString();
            m_Stock.proid = DataConverter.CLng(reader["proid"].ToString());
            m_Stock.Pronum = DataConverter.CLng(reader["Pronum"].ToString());
            // The reader is closed once the single row is copied; the caller's using block then
            // disposes it again.
            reader.Close();
            reader.Dispose();
            return m_Stock;
        }
    }
}
