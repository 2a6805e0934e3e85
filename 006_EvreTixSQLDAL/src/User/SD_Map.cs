/*
 * Stores and queries map position rows (lx, ly, lz, type) in ZL_map linked to a user ID, using
 * inline SQL text through SqlHelper. Insert and update-by-mid share the eight-parameter list from
 * GetParameters, while UpdateMap builds its own five parameters keyed by uid. Lookups by uid or
 * mid map the first matching row through GetInfoFromReader or return an empty model. MapSlect,
 * Select and Delete build their SQL by concatenating numbers or caller strings.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL.User;
using EvreTix.Model.User;

namespace EvreTix.SQLDAL.User
{
    public class SD_Map : ID_Map
    {

        public int GetInsert(M_map map)
        {
            // The batch inserts the row and then selects @@IDENTITY, which ExecuteScalar returns
            // and ObjectToInt32 turns into the new mid; @mid and @flag are sent but this statement
            // does not write them.
            String SQL = "INSERT INTO [dbo].[ZL_map] ([lx],[ly],[lz],[uid],[type],[CreateTime]) VALUES (@lx,@ly,@lz,@uid,@type,@CreateTime);select @@IDENTITY";
            SqlParameter[] prams = GetParameters(map);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, SQL, prams));
        }
        public bool UpdateMap(int uid,string lx,string ly ,int lz,string type)
        {
            string sql = "update ZL_map set lx=@lx,ly=@ly,lz=@lz , type=@type where uid=@uid";
            SqlParameter[] prams = {
                                new SqlParameter("@uid", SqlDbType.Int),
                                new SqlParameter("@lx", SqlDbType.VarChar,100),
                                new SqlParameter("@ly", SqlDbType.VarChar,100),
                                new SqlParameter("@lz", SqlDbType.Int,4),
                                 new SqlParameter("@type", SqlDbType.VarChar, 40)
                                   };
            // Null strings are replaced with empty strings before sending. Every row with this uid
            // is updated, and true is returned without checking how many rows changed.
            prams[0].Value = uid;
            prams[1].Value = lx ?? "";
            prams[2].Value = ly ?? "";
            prams[3].Value = lz;
            prams[4].Value = type ?? "";
           
            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);
            return true;
        }
        public bool UpdateMapByMid(M_map m_Map)
        {
            // The row is chosen by mid; @flag is in the shared parameter list but this statement
            // does not use it. Returns true without checking the affected row count.
            string SQL1 = "UPDATE [ZL_map] SET [uid]=@uid,[lx]=@lx,[ly]=@ly,[lz]=@lz,[type]=@type,[CreateTime]=@CreateTime WHERE [mid]=@mid";
            SqlParameter[] prams = GetParameters(m_Map);
            SqlHelper.ExecuteNonQuery(CommandType.Text, SQL1, prams);
            return true;
        }
        /// <summary>
        /// 根据学生ID获取地图信息
        /// </summary>
        public M_map SelectMap(int uid)
        {
            string SQL = "select * from ZL_map where uid=@uid";
            System.Data.SqlClient.SqlParameter[] prams = 
						{
							new SqlParameter("@uid", SqlDbType.Int,4)
						};
            prams[0].Value = uid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, SQL, prams))
            {
                // Only the first matching row is mapped; the query sets no order, so which row
                // wins when several share a uid is not decided here.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_map();
                }
            }
        }
        public M_map SelectMapByMid(int mid)
        {
            string SQL = "select * from ZL_map where mid=@mid";
            System.Data.SqlClient.SqlParameter[] prams = 
						{
							new SqlParameter("@mid", SqlDbType.Int,4)
						};
            prams[0].Value = mid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, SQL, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_map();
                }
            }
        }
        public DataTable MapSlect(int showNum, int PageNum)
        {
            // A page number below 1 becomes 1. With showNum 10 and PageNum 3, the query takes the
            // top 10 rows whose mid is not among the top 20 mids, which skips the first two pages.
            if (PageNum < 1)
            {
                PageNum = 1;
            }
            string SQL = "select top " + showNum + " Zl_u.*  from ZL_MAP Zl_u";
            SQL = SQL + " where mid not in(select top " + (((PageNum - 1) * showNum)) + " mid from ZL_MAP)";
            return SqlHelper.ExecuteTable(CommandType.Text, SQL);
        }
        /****
         * 根据查询条件返回查询结果
         * 注意condition不加where关键字
         * ***/
        public DataTable Select(string condition, string result)
        {
            string selectSql = "SELECT ";
            // Only the empty string selects all columns; the condition is appended after WHERE, so
            // callers pass it without that keyword.
            if (result != "")
            {
                selectSql += result;
            }
            else
            {
                selectSql += "*";
            }
            selectSql += " FROM [dbo].[ZL_MAP]";
            if (condition != "")
            {
                selectSql = selectSql + " WHERE " + condition;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, selectSql);
        }
        /***
         * 删除语句 不包含 DELETE WHERE 关键字
         * ***/
        public bool Delete(string condition)
        {
            // The condition text follows WHERE directly, so callers supply only the filter.
            string Sql = "DELETE FROM ZL_MAP WHERE " + condition;
            return SqlHelper.ExecuteSql(Sql);
        }
        private static SqlParameter[] GetParameters(M_map maps)
        {
            // The assignments below rely on this order, @mid at 0 through @CreateTime at 7.
            SqlParameter[] prams = {
			            new SqlParameter("@mid", SqlDbType.Int,4),                        
                        new SqlParameter("@uid", SqlDbType.Int,4),
                        new SqlParameter("@lx", SqlDbType.VarChar,100),
                        new SqlParameter("@ly", SqlDbType.VarChar,100),
                        new SqlParameter("@lz", SqlDbType.Int,4),
                        new SqlParameter("@flag", SqlDbType.Bit),
                        new SqlParameter("@type", SqlDbType.VarChar,40),
                        new SqlParameter("@CreateTime", SqlDbType.DateTime)
                                      };
            prams[0].Value = maps.mid;
            prams[1].Value = maps.uid;
            prams[2].Value = maps.lx;
            prams[3].Value = maps.ly;
            prams[4].Value = maps.lz;
            prams[5].Value = maps.flag;
            prams[6].Value = maps.type;
            prams[7].Value = maps.CreateTime;
            return prams;
        }
        private static M_map GetInfoFromReader(SqlDataReader rdr)
        {
            M_map m_map = new M_map();
            // mid and uid use Convert.ToInt32 on the string, which throws a FormatException on an
            // empty string such as a NULL column; the other numeric and boolean fields go through
            // DataConverter.
            m_map.mid = Convert.ToInt32(rdr["mid"].ToString());
            m_map.uid = Convert.ToInt32(rdr["uid"].ToString()); 
            m_map.lx = rdr["lx"].ToString();
            m_map.ly = rdr["ly"].ToString();
            m_map.lz = DataConverter.CLng(rdr["lz"].ToString());
            m_map.flag = DataConverter.CBool(rdr["flag"].ToString());
            m_map.type = rdr["type"].ToString();
            // CreateTime hands the raw column value to CDate without calling ToString first.
            m_map.CreateTime =DataConverter.CDate(rdr["CreateTime"]);
            // The reader is closed here, before SelectMap's or SelectMapByMid's using block
            // disposes it again.
            rdr.Close();
            rdr.Dispose();
            return m_map;
        }
    }
}
