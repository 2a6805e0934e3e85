/*
 * Reads and writes rows of ZL_S_FloGoods, each holding a goods method, user ID, Sid, remark and
 * price, using parameterized SQL text through SqlHelper. GetParameters maps an M_S_FloGoods to a
 * fixed array of six parameters shared by insert and update, and GetInfoFromReader or
 * GetInfoFromDataTable map a row back into the model. Deletes run either by a single ID or by a
 * comma-separated ID list whose numeric entries each get their own parameter. Single-row lookups
 * return an empty model rather than null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_S_FloGoods : ID_S_FloGoods
    {
        #region 基础CURD

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="sflogoods">添加数据的实体</param>
        /// <returns>添加完成的编号</returns>
        public int GetInsert(M_S_FloGoods sflogoods)
        {
            // The INSERT and select @@IDENTITY run in one batch, so the scalar returned is the
            // identity value just created, which ObjectToInt32 turns into the new ID. The @ID
            // parameter from GetParameters is sent but this statement does not reference it.
            string sql = "INSERT INTO [dbo].[ZL_S_FloGoods] ([GoodsMethod],[Userid],[Sid],[Remark],[Price]) VALUES (@GoodsMethod,@Userid,@Sid,@Remark,@Price);"
                       + "select @@IDENTITY";

            SqlParameter[] sp = GetParameters(sflogoods);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, sp));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="sflogoods">修改数据的实体</param>
        /// <returns>修改是否成功</returns>
        public bool GetUpdate(M_S_FloGoods sflogoods)
        {
            string sql = "UPDATE [dbo].[ZL_S_FloGoods] SET [GoodsMethod] = @GoodsMethod,[Userid] = @Userid,[Sid] = @Sid,[Remark] = @Remark,[Price] = @Price WHERE [ID] = @ID";

            // The entity's ID drives the WHERE clause, so an ID that matches no row changes
            // nothing; otherwise all five other columns are overwritten.
            SqlParameter[] sp = GetParameters(sflogoods);
            return SqlHelper.ExecuteSql(sql, sp);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="ID">被删除的编号</param>
        /// <returns>删除是否成功</returns>
        public bool DeleteByGroupID(int ID)
        {
            // Removes one row by its ID; despite the method name, the filter is on the ID column.
            string sql = "DELETE FROM [dbo].[ZL_S_FloGoods] WHERE [ID] = @ID";
            SqlParameter[] sp ={
						new SqlParameter("@ID",SqlDbType.Int,4)
				};
            sp[0].Value = ID;
            return SqlHelper.ExecuteSql(sql, sp);
        }

        /// <summary>
        /// 获得一个实体信息
        /// </summary>
        /// <param name="ID">被查询的编号</param>
        /// <returns>查询成功的实体</returns>
        public M_S_FloGoods GetSelect(int ID)
        {
            string sql = "SELECT [ID],[GoodsMethod],[Userid],[Sid],[Remark],[Price] FROM [dbo].[ZL_S_FloGoods] WHERE [ID] = @ID";
            SqlParameter[] sp ={
						new SqlParameter("@ID",SqlDbType.Int,4)
				};
            sp[0].Value = ID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, sp))
            {
                // Only the first row is read; GetInfoFromReader closes the reader, and a miss
                // yields an empty M_S_FloGoods.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_S_FloGoods();
            }
        }

        /// <summary>
        /// 获得全部信息
        /// </summary>
        /// <returns>得到的全部数据</returns>
        public DataTable Select_All()
        {
            string sql = "SELECT [ID],[GoodsMethod],[Userid],[Sid],[Remark],[Price] FROM [dbo].[ZL_S_FloGoods]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, (SqlParameter[])null);
        }
        public DataTable GetSelects(int userid)
        {
            // Every column of every row belonging to one user.
            string sql = "SELECT * FROM [dbo].[ZL_S_FloGoods] WHERE Userid=@Userid";
            SqlParameter[] sp ={
                              new SqlParameter("@Userid",userid)
                          };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, sp);
        }

        public bool DeleteByIds(string ids)
        {
            List<SqlParameter> spList = new List<SqlParameter>();
            string names = "";
            // Null is treated as an empty list. Each entry is trimmed and must parse as an int, or
            // it is skipped. Example: "3, x,7" gives parameters @ID0=3 and @ID1=7 and the name
            // list "@ID0,@ID1".
            foreach (string item in (ids ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(item.Trim(), out id)) { continue; }
                // Names come from the list count, so they stay consecutive even when entries are
                // skipped; only these generated names, never the input text, enter the SQL.
                string name = "@ID" + spList.Count;
                names += (names == "" ? "" : ",") + name;
                spList.Add(new SqlParameter(name, id));
            }
            // With no valid ID the method returns false without touching the database, since an
            // empty IN list would not be valid SQL.
            if (spList.Count == 0) { return false; }
            string sql = "DELETE FROM [dbo].[ZL_S_FloGoods] WHERE [ID] IN (" + names + ")";
            return SqlHelper.ExecuteSql(sql, spList.ToArray());
        }

        /// <summary>
        /// 该函数返回一组参数，该参数是表[ZL_S_FloGoods]的字段和一个实体的比对
        /// </summary>
        /// <param name="S_FloGoodsinfo">实体数据</param>
        /// <returns>参数数组</returns>
        private static SqlParameter[] GetParameters(M_S_FloGoods S_FloGoodsinfo)
        {

            // Positions 0 to 5 are filled by index below, so this order must stay in step with
            // those assignments; @Price is sent as Money while the reader maps it back with
            // CDouble.
            SqlParameter[] sp =
			{
				new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@GoodsMethod",SqlDbType.NVarChar,50),
				new SqlParameter("@Userid",SqlDbType.Int,4),
				new SqlParameter("@Sid",SqlDbType.Int,4),
				new SqlParameter("@Remark",SqlDbType.NVarChar,255),
				new SqlParameter("@Price",SqlDbType.Money)};
            sp[0].Value = S_FloGoodsinfo.ID;
            sp[1].Value = S_FloGoodsinfo.GoodsMethod;
            sp[2].Value = S_FloGoodsinfo.Userid;
            sp[3].Value = S_FloGoodsinfo.Sid;
            sp[4].Value = S_FloGoodsinfo.Remark;
            sp[5].Value = S_FloGoodsinfo.Price;
            return sp;

        }

        /// <summary>
        /// 该函数将读取器内容读入实体
        /// </summary>
        /// <param name="rdr">读取的对象</param>
        /// <returns>读出的实体</returns>
        private static M_S_FloGoods GetInfoFromReader(SqlDataReader rdr)
        {
            M_S_FloGoods S_FloGoodsinfo = new M_S_FloGoods();
            // Each column is converted through its string form by DataConverter.
            S_FloGoodsinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            S_FloGoodsinfo.GoodsMethod = rdr["GoodsMethod"].ToString();
            S_FloGoodsinfo.Userid = DataConverter.CLng(rdr["Userid"].ToString());
            S_FloGoodsinfo.Sid = DataConverter.CLng(rdr["Sid"].ToString());
            S_FloGoodsinfo.Remark = rdr["Remark"].ToString();
            S_FloGoodsinfo.Price = DataConverter.CDouble(rdr["Price"].ToString());
            // The reader is closed after one row, matching GetSelect's single read.
            rdr.Close();
            rdr.Dispose();
            return S_FloGoodsinfo;
        }

        /// <summary>
        /// 该函数将单行数据读入单个实体
        /// </summary>
        /// <param name="Rowsinfo">读取的对象</param>
        /// <returns>读出的实体</returns>
        private static M_S_FloGoods GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_S_FloGoods S_FloGoodsinfo = new M_S_FloGoods();
            // Only the first row is used; an empty table returns a default entity.
            if (Rowsinfo.Rows.Count > 0)
            {
                S_FloGoodsinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                S_FloGoodsinfo.GoodsMethod = Rowsinfo.Rows[0]["GoodsMethod"].ToString();
                S_FloGoodsinfo.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
                S_FloGoodsinfo.Sid = DataConverter.CLng(Rowsinfo.Rows[0]["Sid"].ToString());
                S_FloGoodsinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                S_FloGoodsinfo.Price = DataConverter.CDouble(Rowsinfo.Rows[0]["Price"].ToString());
            }
            return S_FloGoodsinfo;
        }
        #endregion
    }
}
