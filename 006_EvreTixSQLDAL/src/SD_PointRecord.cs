/*
 * Implements ID_PointRecord over the ZL_PointRecord table by running parameterized text SQL
 * through SqlHelper. The insert and the full update both bind the six-parameter array from
 * GetParameters, and the single-record lookup maps one reader row through GetInfoFromReader. The
 * per-user and all-rows queries return DataTables sorted with the newest AddTime first.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Common;

using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public  class SD_PointRecord : ID_PointRecord
    {
        public SD_PointRecord()
        {
        }

        #region 插入方法
        public int GetInsert(M_PointRecord pointrecord)
        {
            // Inserts the five data columns and selects @@IDENTITY in the same batch, so the
            // method returns the identity value generated by this insert, converted to int. The
            // statement does not use the @id parameter that GetParameters also adds.
            string strSql = "INSERT INTO [dbo].[ZL_PointRecord] ([AddTime],[Points],[Type],[Remark],[UserId]) VALUES (@AddTime,@Points,@Type,@Remark,@UserId);select @@IDENTITY";


            SqlParameter[] parameters = GetParameters(pointrecord);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
        #endregion 插入方法

        #region 更新方法
        public bool GetUpdate(M_PointRecord pointrecord)
        {

            // Overwrites all five data columns of the row whose [id] equals pointrecord.id. The
            // model must therefore carry the id of an existing record; an unmatched id changes
            // nothing.
            string strSql = "UPDATE [dbo].[ZL_PointRecord] SET [AddTime] = @AddTime,[Points] = @Points,[Type] = @Type,[Remark] = @Remark,[UserId] = @UserId WHERE [id] = @id";


            SqlParameter[] parameters = GetParameters(pointrecord);
            return SqlHelper.ExecuteSql(strSql, parameters);


        }
        #endregion  更新方法

        #region 删除方法
        public bool DeleteByGroupID(Int32 id)
        {
            // Filters on [id] alone, with the value bound as a four-byte Int.
            string strSql = "DELETE FROM [dbo].[ZL_PointRecord] WHERE [id] = @id";


            SqlParameter[] parameters =
			{
				new SqlParameter("@id", SqlDbType.Int,4)
			}; parameters[0].Value = id;

            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        #endregion 删除方法

        #region 查询方法
        public M_PointRecord GetSelect(Int32 id)
        {
            string strSql = "SELECT [id],[AddTime],[Points],[Type],[Remark],[UserId] FROM [dbo].[ZL_PointRecord] WHERE [id] = @id";


            SqlParameter[] parameters =
			{
				new SqlParameter("@id", SqlDbType.Int,4)
			}; parameters[0].Value = id;


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing id yields a freshly constructed model rather than null, so callers
                    // check its fields to tell a miss from a hit.
                    return new M_PointRecord();
                }
            }
        }

        /// <summary>
        /// 查询个人积分详细
        /// </summary>
        /// <param name="UserId">用户ID</param>
        /// <returns>datatable</returns>
        public DataTable SelectByUserId(int UserId)
        {
            // Returns only the rows for this UserId, latest AddTime first; rows with equal AddTime
            // come back in no guaranteed order.
            string strSql = "SELECT [id],[AddTime],[Points],[Type],[Remark],[UserId] FROM [dbo].[ZL_PointRecord] WHERE UserId=@UserId ORDER BY AddTime DESC";
            SqlParameter[] parameters =
			{
				new SqlParameter("@UserId",UserId)
			};
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 查询所有积分
        /// </summary>
        /// <returns>datatable</returns>
        public DataTable Select_All()
        {
            // Uses the same column list and ordering as SelectByUserId but no filter; null is
            // passed because there are no placeholders.
            string strSql = "SELECT [id],[AddTime],[Points],[Type],[Remark],[UserId] FROM [dbo].[ZL_PointRecord] ORDER BY AddTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }



        #endregion 查询方法

        #region 插入方法
        private static SqlParameter[] GetParameters(M_PointRecord PointRecordinfo)
        {

            SqlParameter[] parameters =
			{
				new SqlParameter("@id", SqlDbType.Int,4),
				new SqlParameter("@AddTime", SqlDbType.DateTime),
				new SqlParameter("@Points", SqlDbType.Int,4),
				new SqlParameter("@Type", SqlDbType.NVarChar,50),
				new SqlParameter("@Remark", SqlDbType.NVarChar,50),
				new SqlParameter("@UserId", SqlDbType.Int,4)
			};

            parameters[0].Value = PointRecordinfo.id;
            parameters[1].Value = PointRecordinfo.AddTime;
            parameters[2].Value = PointRecordinfo.Points;
            parameters[3].Value = PointRecordinfo.Type;
            parameters[4].Value = PointRecordinfo.Remark;
            parameters[5].Value = PointRecordinfo.UserId;
            return parameters;
        }
        #endregion 插入方法

        #region 查询方法
        /// <summary>
        /// Maps the reader's current row into a new model, then closes and disposes the reader, so
        /// the caller cannot read further rows from it.
        /// </summary>
        private static M_PointRecord GetInfoFromReader(SqlDataReader rdr)
        {
            M_PointRecord PointRecordinfo = new M_PointRecord();

            // Each column is converted from its ToString text, so a DBNull column reaches
            // DataConverter as an empty string.
            PointRecordinfo.id = DataConverter.CLng(rdr["id"].ToString());

            PointRecordinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());

            PointRecordinfo.Points = DataConverter.CLng(rdr["Points"].ToString());

            PointRecordinfo.Type = rdr["Type"].ToString();

            PointRecordinfo.Remark = rdr["Remark"].ToString();

            PointRecordinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            rdr.Close();
            rdr.Dispose();
            return PointRecordinfo;
        }
        /// <summary>
        /// Maps only the first row of a DataTable; an empty table leaves the new model unpopulated,
        /// and extra rows are ignored.
        /// </summary>
        private static M_PointRecord GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_PointRecord PointRecordinfo = new M_PointRecord();
            if (Rowsinfo.Rows.Count > 0)
            {
                PointRecordinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                PointRecordinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                PointRecordinfo.Points = DataConverter.CLng(Rowsinfo.Rows[0]["Points"].ToString());
                PointRecordinfo.Type = Rowsinfo.Rows[0]["Type"].ToString();
                PointRecordinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                PointRecordinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
            }
            return PointRecordinfo;
        }
        #endregion 查询方法



    }
}
