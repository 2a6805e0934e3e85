/*
 * Passes each call straight to SqlHelper, so plug-in modules share its connection string,
 * null-to-DBNull handling and result conversions. Getprretrun is the one call that differs: it
 * hands CommandType.Text to GetOutput, whereas SqlHelper.Getprretrun runs a stored procedure.
 */
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 插件模块(论坛, 游戏, 空间等)的数据访问帮助类, 与 SqlHelper 使用同一数据库
    /// </summary>
    public static class PlugHelper
    {
        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExecuteNonQuery(cmdType, cmdText, cmdParms);
        }

        public static bool ExecuteSql(string sql, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExecuteSql(sql, cmdParms);
        }

        public static object ExecuteScalar(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExecuteScalar(cmdType, cmdText, cmdParms);
        }

        public static SqlDataReader ExecuteReader(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExecuteReader(cmdType, cmdText, cmdParms);
        }

        public static DataTable ExecuteTable(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExecuteTable(cmdType, cmdText, cmdParms);
        }

        public static bool ExistsSql(string sql, params SqlParameter[] cmdParms)
        {
            return SqlHelper.ExistsSql(sql, cmdParms);
        }

        /// <summary>
        /// 执行SQL语句, 返回输出参数的值
        /// </summary>
        public static object Getprretrun(string cmdText, SqlParameter[] cmdParms, SqlParameter outParm)
        {
            // Because the command is plain text, the output parameter must be assigned inside the
            // batch itself, e.g. an INSERT followed by SET @id = SCOPE_IDENTITY(); same-named
            // inputs are dropped as in GetOutput.
            return SqlHelper.GetOutput(CommandType.Text, cmdText, cmdParms, outParm);
        }

        public static int ObjectToInt32(object obj)
        {
            return SqlHelper.ObjectToInt32(obj);
        }
    }
}
