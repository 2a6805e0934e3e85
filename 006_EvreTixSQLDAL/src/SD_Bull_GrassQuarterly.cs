/*
 * Stores and fetches rows of ZL_Bull_GrassQuarterly through PlugHelper, mapping each row to an
 * M_Bull_GrassQuarterly. Both writes share GetParameters, which fills seven parameters from the
 * model; the insert leaves @ID out and returns the new identity, while the update uses @ID to pick
 * the row. The single-row reads run a reader, and when a row exists GetInfoFromReader copies it
 * into a new model and closes the reader. When no row exists they return a blank model instead of
 * null, and Select_All returns the whole table as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls.
    /// </summary>
    public class SD_Bull_GrassQuarterly : ID_Bull_GrassQuarterly
    {
        public SD_Bull_GrassQuarterly() { }

        #region  Bull_GrassQuarterly接口实现

        /// <summary>
        /// 插入一条新纪录
        /// </summary>
        public int GetInsert(M_Bull_GrassQuarterly bullgrassquarterly)
        {
            // The select @@IDENTITY after the INSERT makes the scalar the new row's ID, which
            // PlugHelper.ObjectToInt32 then converts.
            string strSql = "INSERT INTO [dbo].[ZL_Bull_GrassQuarterly] ([GrassID],[inClass],[OrderID],[sprout],[leaf],[mature]) VALUES (@GrassID,@inClass,@OrderID,@sprout,@leaf,@mature);select @@IDENTITY";

            SqlParameter[] parameters = GetParameters(bullgrassquarterly);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        public bool GetUpdate(M_Bull_GrassQuarterly bullgrassquarterly)
        {
            // Every data column is overwritten from the model, so fields left at their defaults
            // replace the stored values. The model's ID chooses the row, and an ID that matches no
            // row changes nothing.
            string strSql = "UPDATE [dbo].[ZL_Bull_GrassQuarterly] SET [GrassID] = @GrassID,[inClass] = @inClass,[OrderID] = @OrderID,[sprout] = @sprout,[leaf] = @leaf,[mature] = @mature WHERE [ID] = @ID";

            SqlParameter[] parameters = GetParameters(bullgrassquarterly);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 按ID删除一条记录
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // The row is chosen by its own ID column alone.
            string strSql = "DELETE FROM [dbo].[ZL_Bull_GrassQuarterly] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					        new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Bull_GrassQuarterly GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[GrassID],[inClass],[OrderID],[sprout],[leaf],[mature] FROM [dbo].[ZL_Bull_GrassQuarterly] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					        new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // Only the first matching row is mapped.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // A miss yields a fresh M_Bull_GrassQuarterly rather than null, so callers must
                // inspect its fields to tell a miss from a hit.
                return new M_Bull_GrassQuarterly();
            }
        }

        /// <summary>
        /// 根据Gid对象实体
        /// </summary>
        public M_Bull_GrassQuarterly GetSelectGid(int Gid)
        {
            // Several rows can share a GrassID. With no ORDER BY, which of them the reader yields
            // first is not fixed, and only that one is returned.
            string strSql = "SELECT [ID],[GrassID],[inClass],[OrderID],[sprout],[leaf],[mature] FROM [dbo].[ZL_Bull_GrassQuarterly] WHERE [GrassID] = @Gid";
            SqlParameter[] parameters = {
					        new SqlParameter("@Gid", SqlDbType.Int,4)};
            parameters[0].Value = Gid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Bull_GrassQuarterly();
            }
        }
        /// <summary>
        /// 得到全部记录
        /// </summary>
        public DataTable Select_All()
        {
            // With no WHERE and no ORDER BY, the table comes back whole in whatever order the
            // server returns it.
            string strSql = "SELECT [ID],[GrassID],[inClass],[OrderID],[sprout],[leaf],[mature] FROM [dbo].[ZL_Bull_GrassQuarterly]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// Parameters处理
        /// </summary>
        private static SqlParameter[] GetParameters(M_Bull_GrassQuarterly Bull_GrassQuarterlyinfo)
        {
            // The seven entries must keep this order because the assignments below fill them by
            // index. @ID is here for the update, and the insert text simply does not reference it.
            SqlParameter[] parameters = {
					    new SqlParameter("@ID", SqlDbType.Int,4),
					    new SqlParameter("@GrassID", SqlDbType.NVarChar,255),
					    new SqlParameter("@inClass", SqlDbType.Int,4),
					    new SqlParameter("@OrderID", SqlDbType.Int,4),
					    new SqlParameter("@sprout", SqlDbType.Int,4),
					    new SqlParameter("@leaf", SqlDbType.Int,4),
					    new SqlParameter("@mature", SqlDbType.Int,4)};
            parameters[0].Value = Bull_GrassQuarterlyinfo.ID;
            parameters[1].Value = Bull_GrassQuarterlyinfo.GrassID;
            parameters[2].Value = Bull_GrassQuarterlyinfo.inClass;
            parameters[3].Value = Bull_GrassQuarterlyinfo.OrderID;
            parameters[4].Value = Bull_GrassQuarterlyinfo.sprout;
            parameters[5].Value = Bull_GrassQuarterlyinfo.leaf;
            parameters[6].Value = Bull_GrassQuarterlyinfo.mature;
            return parameters;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_Bull_GrassQuarterly GetInfoFromReader(SqlDataReader rdr)
        {
            // The reader must already be on a row, meaning Read returned true. Each column is read
            // as text and then converted, so a NULL column reaches DataConverter.CLng as an empty
            // string.
            M_Bull_GrassQuarterly Bull_GrassQuarterlyinfo = new M_Bull_GrassQuarterly();
            Bull_GrassQuarterlyinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Bull_GrassQuarterlyinfo.GrassID = rdr["GrassID"].ToString();
            Bull_GrassQuarterlyinfo.inClass = DataConverter.CLng(rdr["inClass"].ToString());
            Bull_GrassQuarterlyinfo.OrderID = DataConverter.CLng(rdr["OrderID"].ToString());
            Bull_GrassQuarterlyinfo.sprout = DataConverter.CLng(rdr["sprout"].ToString());
            Bull_GrassQuarterlyinfo.leaf = DataConverter.CLng(rdr["leaf"].ToString());
            Bull_GrassQuarterlyinfo.mature = DataConverter.CLng(rdr["mature"].ToString());
            // Closing and disposing here means the caller's using block finds the reader already
            // closed, and no further rows can be read from it.
            rdr.Close();
            rdr.Dispose();
            return Bull_GrassQuarterlyinfo;
        }

        private static M_Bull_GrassQuarterly GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Bull_GrassQuarterly Bull_GrassQuarterlyinfo = new M_Bull_GrassQuarterly();
            // An empty table gives a model with default values. When there are several rows, only
            // the first one is copied.
            if (Rowsinfo.Rows.Count > 0)
            {
                Bull_GrassQuarterlyinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Bull_GrassQuarterlyinfo.GrassID = Rowsinfo.Rows[0]["GrassID"].ToString();
                Bull_GrassQuarterlyinfo.inClass = DataConverter.CLng(Rowsinfo.Rows[0]["inClass"].ToString());
                Bull_GrassQuarterlyinfo.OrderID = DataConverter.CLng(Rowsinfo.Rows[0]["OrderID"].ToString());
                Bull_GrassQuarterlyinfo.sprout = DataConverter.CLng(Rowsinfo.Rows[0]["sprout"].ToString());
                Bull_GrassQuarterlyinfo.leaf = DataConverter.CLng(Rowsinfo.Rows[0]["leaf"].ToString());
                Bull_GrassQuarterlyinfo.mature = DataConverter.CLng(Rowsinfo.Rows[0]["mature"].ToString());
            }
            return Bull_GrassQuarterlyinfo;
        }
        #endregion
    }
}
