/*
 * Runs parameterless SQL text through SqlHelper.ExecuteReader; disposing the returned reader
 * closes its connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 简单查询帮助类
    /// </summary>
    public static class DBHelper
    {
        public static SqlDataReader GetReader(string sql)
        {
            return SqlHelper.ExecuteReader(CommandType.Text, sql);
        }
    }
}
