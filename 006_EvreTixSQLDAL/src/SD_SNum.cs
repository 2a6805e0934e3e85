/*
 * Stores and looks up selectable numbers in the ZL_SNum table through SqlHelper; each row holds an
 * SNID identity and a Num string. InsertUpdate chooses between GetInsert and GetUpdate by SNID,
 * and both of those build their parameters with GetParameters. GetSelect maps a row back with
 * GetInfoFromReader. The remaining reads return DataTables, from fixed SQL, a LIKE search or
 * fragments supplied by the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问层:SD_SNum 可选号码
    /// </summary>
    public class SD_SNum : ID_SNum
    {
        public SD_SNum() { }

        ///<summary>
        ///新增, 返回新的SNID
        ///</summary>
        public int GetInsert(M_SNum sNum)
        {
            string sql = "INSERT INTO [dbo].[ZL_SNum] ([Num]) VALUES (@Num);select @@IDENTITY";
            // The batch ends with select @@IDENTITY, so the scalar converted here is the new SNID.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, GetParameters(sNum)));
        }
        ///<summary>
        ///按号码模糊查询
        ///</summary>
        public DataTable LikeSelect_All(string key)
        {
            // The key is wrapped in % on both sides inside SQL, so key "88" matches "1880" and
            // "8800". A null key becomes "", giving the pattern %%, which matches every non-null
            // Num. Any % or _ inside the key also acts as a wildcard.
            string sql = "SELECT * FROM [dbo].[ZL_SNum] WHERE [Num] LIKE '%'+@key+'%'";
            SqlParameter[] parameters = {
                    new SqlParameter("@key", SqlDbType.NVarChar, 255) { Value = key ?? "" }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }
        ///<summary>
        ///修改
        ///</summary>
        public bool GetUpdate(M_SNum sNum)
        {
            string sql = "UPDATE [dbo].[ZL_SNum] SET [Num] = @Num WHERE [SNID] = @SNID";
            return SqlHelper.ExecuteSql(sql, GetParameters(sNum));
        }
        ///<summary>
        ///有ID就修改,小于1则新增
        ///</summary>
        public bool InsertUpdate(M_SNum sNum)
        {
            // An SNID above 0 means an existing row to update. Zero or a negative value means
            // insert, which counts as success when the returned SNID is above 0. For example, SNID
            // 7 updates row 7, while SNID 0 adds a new row.
            if (sNum.SNID > 0)
            {
                return GetUpdate(sNum);
            }
            return GetInsert(sNum) > 0;
        }
        ///<summary>
        ///删除
        ///</summary>
        public bool GetDelete(int SNumID)
        {
            string sql = "DELETE FROM [dbo].[ZL_SNum] WHERE [SNID] = @SNID";
            SqlParameter[] parameters = {
                    new SqlParameter("@SNID", SqlDbType.Int, 4) { Value = SNumID }
                };
            return SqlHelper.ExecuteSql(sql, parameters);
        }
        ///<summary>
        ///按Where字句删除
        ///</summary>
        public bool Delete_Where(string strSQL)
        {
            // strSQL is appended verbatim after WHERE, with no parameters. WHERE is always
            // emitted, so an empty strSQL leaves a statement that cannot parse.
            string sql = "DELETE FROM [dbo].[ZL_SNum] WHERE " + strSQL;
            return SqlHelper.ExecuteSql(sql);
        }
        ///<summary>
        ///得到一个实体
        ///</summary>
        public M_SNum GetSelect(int SNumID)
        {
            string sql = "SELECT [SNID],[Num] FROM [dbo].[ZL_SNum] WHERE [SNID] = @SNID";
            SqlParameter[] parameters = {
                    new SqlParameter("@SNID", SqlDbType.Int, 4) { Value = SNumID }
                };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                {
                    // Only the first row is mapped; when none matches, an empty M_SNum is returned
                    // rather than null.
                    return GetInfoFromReader(rdr);
                }
                return new M_SNum();
            }
        }
        ///<summary>
        ///按条件查询
        ///</summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The argument order here is condition, columns, order, unlike the other SelectWhere
            // methods; an empty column list falls back to *.
            string sql = "SELECT " + (string.IsNullOrEmpty(strSelect) ? "*" : strSelect) + " FROM [dbo].[ZL_SNum]";
            if (!string.IsNullOrEmpty(strSQL))
            {
                sql += " WHERE " + strSQL;
            }
            if (!string.IsNullOrEmpty(Orderby))
            {
                sql += " ORDER BY " + Orderby;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        ///<summary>
        ///全部数据
        ///</summary>
        public DataTable Select_All()
        {
            string sql = "SELECT [SNID],[Num] FROM [dbo].[ZL_SNum]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        private static SqlParameter[] GetParameters(M_SNum info)
        {
            // The INSERT uses only @Num; @SNID is read only by the UPDATE's WHERE clause.
            return new SqlParameter[]{
                    new SqlParameter("@SNID", SqlDbType.Int, 4) { Value = info.SNID },
                    new SqlParameter("@Num", SqlDbType.NVarChar, 255) { Value = info.Num }};
        }

        private static M_SNum GetInfoFromReader(SqlDataReader rdr)
        {
            M_SNum info = new M_SNum();
            info.SNID = DataConverter.CLng(rdr["SNID"]);
            info.Num = rdr["Num"].ToString();
            rdr.Close();
            rdr.Dispose();
            return info;
        }
    }
}
