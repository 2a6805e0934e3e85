/*
 * Inserts, updates, deletes and reads rows of ZL_Bull_Scaninfo through PlugHelper, using
 * M_Bull_Scaninfo as the row model. GetParameters turns a model into seven parameters for both
 * writes; the insert skips @id and returns the new identity, while the update uses @id to choose
 * the row. GetSelect maps at most one row through GetInfoFromReader, which closes the reader, and
 * returns an empty model when nothing matches. Select_All returns the whole table as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Bull_Scaninfo : ID_Bull_Scaninfo
    {
        public SD_Bull_Scaninfo() { }

        #region  Bull_Scaninfo接口实现

        /// <summary>
        /// 插入一条新纪录
        /// </summary>
        public int GetInsert(M_Bull_Scaninfo bullscaninfo)
        {
            // addtime is taken from the model like every other column rather than set by the
            // database. The trailing select @@IDENTITY makes the scalar the new row id.
            string strSql = "INSERT INTO [dbo].[ZL_Bull_Scaninfo] ([Scanname],[scanimg],[scansmallimg],[money],[jiulemoney],[addtime]) VALUES (@Scanname,@scanimg,@scansmallimg,@money,@jiulemoney,@addtime);select @@IDENTITY";

            SqlParameter[] parameters = GetParameters(bullscaninfo);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        public bool GetUpdate(M_Bull_Scaninfo bullscaninfo)
        {
            // All six data columns are replaced from the model, addtime included, and the model's
            // id selects the row.
            string strSql = "UPDATE [dbo].[ZL_Bull_Scaninfo] SET [Scanname] = @Scanname,[scanimg] = @scanimg,[scansmallimg] = @scansmallimg,[money] = @money,[jiulemoney] = @jiulemoney,[addtime] = @addtime WHERE [id] = @id";

            SqlParameter[] parameters = GetParameters(bullscaninfo);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 按ID删除一条记录
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // The row is picked by its id column alone.
            string strSql = "DELETE FROM [dbo].[ZL_Bull_Scaninfo] WHERE [id] = @id";
            SqlParameter[] parameters = {
					        new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Bull_Scaninfo GetSelect(int id)
        {
            string strSql = "SELECT [id],[Scanname],[scanimg],[scansmallimg],[money],[jiulemoney],[addtime] FROM [dbo].[ZL_Bull_Scaninfo] WHERE [id] = @id";
            SqlParameter[] parameters = {
					        new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // A miss returns a blank model, not null.
                return new M_Bull_Scaninfo();
            }
        }
        /// <summary>
        /// 得到全部记录
        /// </summary>
        public DataTable Select_All()
        {
            // Returns every row, unordered, with the same seven columns that GetSelect reads.
            string strSql = "SELECT [id],[Scanname],[scanimg],[scansmallimg],[money],[jiulemoney],[addtime] FROM [dbo].[ZL_Bull_Scaninfo]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// Parameters处理
        /// </summary>
        private static SqlParameter[] GetParameters(M_Bull_Scaninfo Bull_Scaninfoinfo)
        {
            // Positions here must match the index assignments below. money and jiulemoney are sent
            // as the SQL money type, which keeps four decimal places.
            SqlParameter[] parameters = {
					    new SqlParameter("@id", SqlDbType.Int,4),
					    new SqlParameter("@Scanname", SqlDbType.NVarChar,255),
					    new SqlParameter("@scanimg", SqlDbType.NVarChar,255),
					    new SqlParameter("@scansmallimg", SqlDbType.NVarChar,255),
					    new SqlParameter("@money", SqlDbType.Money),
					    new SqlParameter("@jiulemoney", SqlDbType.Money),
					    new SqlParameter("@addtime", SqlDbType.DateTime,8)};
            parameters[0].Value = Bull_Scaninfoinfo.id;
            parameters[1].Value = Bull_Scaninfoinfo.Scanname;
            parameters[2].Value = Bull_Scaninfoinfo.scanimg;
            parameters[3].Value = Bull_Scaninfoinfo.scansmallimg;
            parameters[4].Value = Bull_Scaninfoinfo.money;
            parameters[5].Value = Bull_Scaninfoinfo.jiulemoney;
            parameters[6].Value = Bull_Scaninfoinfo.addtime;
            return parameters;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_Bull_Scaninfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_Bull_Scaninfo Bull_Scaninfoinfo = new M_Bull_Scaninfo();
            // Reads the current row, so Read must already have returned true. Text columns are
            // copied as strings, the money columns are parsed as doubles by DataConverter.CDouble,
            // and addtime is parsed by DataConverter.CDate.
            Bull_Scaninfoinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Bull_Scaninfoinfo.Scanname = rdr["Scanname"].ToString();
            Bull_Scaninfoinfo.scanimg = rdr["scanimg"].ToString();
            Bull_Scaninfoinfo.scansmallimg = rdr["scansmallimg"].ToString();
            Bull_Scaninfoinfo.money = DataConverter.CDouble(rdr["money"].ToString());
            Bull_Scaninfoinfo.jiulemoney = DataConverter.CDouble(rdr["jiulemoney"].ToString());
            Bull_Scaninfoinfo.addtime = DataConverter.CDate(rdr["addtime"].ToString());
            // Closing here ends the caller's reader too, so GetSelect's using block disposes a
            // reader that is already closed.
            rdr.Close();
            rdr.Dispose();
            return Bull_Scaninfoinfo;
        }

        private static M_Bull_Scaninfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Bull_Scaninfo Bull_Scaninfoinfo = new M_Bull_Scaninfo();
            // Only the first row is copied, and an empty table leaves every field at its default.
            if (Rowsinfo.Rows.Count > 0)
            {
                Bull_Scaninfoinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Bull_Scaninfoinfo.Scanname = Rowsinfo.Rows[0]["Scanname"].ToString();
                Bull_Scaninfoinfo.scanimg = Rowsinfo.Rows[0]["scanimg"].ToString();
                Bull_Scaninfoinfo.scansmallimg = Rowsinfo.Rows[0]["scansmallimg"].ToString();
                Bull_Scaninfoinfo.money = DataConverter.CDouble(Rowsinfo.Rows[0]["money"].ToString());
                Bull_Scaninfoinfo.jiulemoney = DataConverter.CDouble(Rowsinfo.Rows[0]["jiulemoney"].ToString());
                Bull_Scaninfoinfo.addtime = DataConverter.CDate(Rowsinfo.Rows[0]["addtime"].ToString());
            }
            return Bull_Scaninfoinfo;
        }
        #endregion
    }
}
