/*
 * Runs SQL Server commands against the shared ConnectionString. Most methods go through Run, which
 * opens a fresh connection, builds the command with CreateCommand, runs a delegate and then clears
 * the parameters. ExecuteReader alone returns an open reader that owns its connection. The
 * remaining methods turn raw results into row-count booleans, tables, output values or integers,
 * with ObjectToInt32 as the shared converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// SQL Server 数据访问帮助类, 连接字符串由程序启动时从配置读入
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 数据库连接字符串 (SqlHelper, PlugHelper 与 DBHelper 共用)
        /// </summary>
        public static string ConnectionString = "";

        /// <summary>
        /// Attaches the caller's own parameter objects and skips nulls. A null Value on an input
        /// parameter becomes DBNull.Value, since ADO.NET treats null as not supplied.
        /// </summary>
        internal static SqlCommand CreateCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    if (parm == null)
                        continue;
                    if (parm.Value == null && parm.Direction == ParameterDirection.Input)
                        parm.Value = DBNull.Value;
                    cmd.Parameters.Add(parm);
                }
            }
            return cmd;
        }

        /// <summary>
        /// Connection and command are disposed even when work throws. Clearing Parameters frees the
        /// SqlParameter objects for reuse, because each one may belong to only one command's
        /// collection at a time.
        /// </summary>
        private static T Run<T>(CommandType cmdType, string cmdText, SqlParameter[] cmdParms, Func<SqlCommand, T> work)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (SqlCommand cmd = CreateCommand(conn, cmdType, cmdText, cmdParms))
                {
                    try
                    {
                        return work(cmd);
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }
            }
        }

        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return Run(cmdType, cmdText, cmdParms, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行命令, inTransaction 为真时在事务中执行
        /// </summary>
        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, SqlParameter[] cmdParms, bool inTransaction)
        {
            if (!inTransaction)
                return ExecuteNonQuery(cmdType, cmdText, cmdParms);
            // If the command throws, Commit is skipped and disposing the SqlTransaction rolls it
            // back.
            return Run(cmdType, cmdText, cmdParms, cmd =>
            {
                using (SqlTransaction tran = cmd.Connection.BeginTransaction())
                {
                    cmd.Transaction = tran;
                    int rows = cmd.ExecuteNonQuery();
                    tran.Commit();
                    return rows;
                }
            });
        }

        public static bool ExecuteProc(string procName, params SqlParameter[] cmdParms)
        {
            // True only when rows were affected; a procedure with SET NOCOUNT ON reports -1 and
            // yields false.
            return ExecuteNonQuery(CommandType.StoredProcedure, procName, cmdParms) > 0;
        }

        public static bool ExecuteSql(string sql, params SqlParameter[] cmdParms)
        {
            return ExecuteNonQuery(CommandType.Text, sql, cmdParms) > 0;
        }

        public static object ExecuteScalar(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            // Returns null for no rows and DBNull.Value for a NULL first cell.
            return Run(cmdType, cmdText, cmdParms, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 返回读取器, 关闭读取器时同时关闭连接
        /// </summary>
        public static SqlDataReader ExecuteReader(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            // The connection is not wrapped in using: CommandBehavior.CloseConnection closes it
            // when the caller disposes the reader.
            SqlConnection conn = new SqlConnection(ConnectionString);
            try
            {
                conn.Open();
                SqlCommand cmd = CreateCommand(conn, cmdType, cmdText, cmdParms);
                SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // No reader owns the connection yet, so it is closed here before the exception is
                // rethrown.
                conn.Close();
                throw;
            }
        }

        public static DataSet ExecuteDataSet(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            return Run(cmdType, cmdText, cmdParms, cmd =>
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }

        public static DataTable ExecuteTable(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            DataSet ds = ExecuteDataSet(cmdType, cmdText, cmdParms);
            // A batch with no result set gives an empty DataSet, so an empty table is returned.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>
        /// 首行首列不为空且不为0时返回真
        /// </summary>
        public static bool Exists(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            object obj = ExecuteScalar(cmdType, cmdText, cmdParms);
            if (obj == null || obj is DBNull)
                return false;
            // Only a numeric zero is false: 0 and 0.00 give false, 5 gives true, and 'abc' fails
            // to parse and gives true.
            return !(obj is IConvertible) || !decimal.TryParse(obj.ToString(), out decimal d) || d != 0;
        }

        /// <summary>
        /// 查询语句: 结果不为0时返回真; 更新语句: 有受影响的行时返回真
        /// </summary>
        public static bool ExistsSql(string sql, params SqlParameter[] cmdParms)
        {
            return Run(CommandType.Text, sql, cmdParms, cmd =>
            {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.FieldCount > 0)
                        return rdr.Read() && ObjectToInt32(rdr[0]) != 0;
                    rdr.Close();
                    // RecordsAffected is final only after Close; e.g. an UPDATE touching 3 rows
                    // gives true.
                    return rdr.RecordsAffected > 0;
                }
            });
        }

        /// <summary>
        /// 执行存储过程, 返回输出参数的值 (同名的输入参数只发送一次)
        /// </summary>
        public static object Getprretrun(string procName, SqlParameter[] cmdParms, SqlParameter outParm)
        {
            return GetOutput(CommandType.StoredProcedure, procName, cmdParms, outParm);
        }

        internal static object GetOutput(CommandType cmdType, string cmdText, SqlParameter[] cmdParms, SqlParameter outParm)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    // An input with the same name as outParm, compared ignoring case, is dropped
                    // so that name is sent once. E.g. inputs @a and @ID with outParm @id send @a
                    // and @id.
                    if (parm != null && !string.Equals(parm.ParameterName, outParm.ParameterName, StringComparison.OrdinalIgnoreCase))
                        parms.Add(parm);
                }
            }
            parms.Add(outParm);
            Run(cmdType, cmdText, parms.ToArray(), cmd => cmd.ExecuteNonQuery());
            // The parameter object keeps the returned value after Run clears the collection.
            return outParm.Value;
        }

        /// <summary>
        /// 执行分页存储过程, 返回当前页的数据
        /// </summary>
        public static DataSet GetpPgeListretrun(string procName, SqlParameter[] inParms, SqlParameter[] outParms)
        {
            // Null arrays count as empty. Output values are read from the caller's outParms
            // objects after the call.
            List<SqlParameter> parms = new List<SqlParameter>(inParms ?? new SqlParameter[0]);
            parms.AddRange(outParms ?? new SqlParameter[0]);
            return ExecuteDataSet(CommandType.StoredProcedure, procName, parms.ToArray());
        }

        /// <summary>
        /// 取字段的最大值, 表为空时返回0
        /// </summary>
        public static int GetMaxId(string tableName, string fieldName)
        {
            // MAX over an empty table is NULL, which becomes 0; ids 3 and 7 give 7.
            return ObjectToInt32(ExecuteScalar(CommandType.Text, "SELECT MAX([" + fieldName + "]) FROM [" + tableName + "]"));
        }

        /// <summary>
        /// 转换为整数, 无法转换时返回0
        /// </summary>
        public static int ObjectToInt32(object obj)
        {
            if (obj == null || obj is DBNull)
                return 0;
            if (obj is bool)
                return (bool)obj ? 1 : 0;
            if (obj is IConvertible && !(obj is string))
            {
                try
                {
                    // Rounds to the nearest even integer (2.5 gives 2, 3.5 gives 4). An overflow,
                    // or an unsupported type such as DateTime, is caught and returns 0.
                    return Convert.ToInt32(obj);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            int result;
            if (int.TryParse(obj.ToString(), out result))
                return result;
            decimal d;
            // Text such as "42.9" fails the int parse and is truncated here to 42; "5000000000" is
            // out of range and gives 0.
            return decimal.TryParse(obj.ToString(), out d) && d >= int.MinValue && d <= int.MaxValue ? (int)d : 0;
        }
    }
}
