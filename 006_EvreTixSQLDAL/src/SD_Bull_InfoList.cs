/*
 * Inserts, updates, deletes and reads rows of ZL_Bull_InfoList through PlugHelper. Insert and
 * update share one parameter builder. Insert returns the new row's identity value, and update and
 * delete return PlugHelper.ExecuteSql's bool. A single-row read maps the reader's current row with
 * GetInfoFromReader, which closes the reader. GetInfoFromDataTable maps the first row of a
 * DataTable the same way.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.SQLDAL;
using System.Data.SqlClient;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 提供牧情统计信息表的数据操作
    /// </summary>
    public class SD_Bull_InfoList : ID_Bull_InfoList
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SD_Bull_InfoList() { }
        #endregion

        #region 带参方法

        /// <summary>
        /// 提供牧情统计信息表的插入，插入成功后返回表示编号值
        /// </summary>
        /// <returns></returns>
        public int GetInsert(M_Bull_InfoList bullinfolist)
        {
            // The batch's second statement returns @@IDENTITY, the last identity value generated
            // on this connection. PlugHelper.ObjectToInt32 converts it to the int that is
            // returned.
            string SQLText = @"INSERT INTO [dbo].[ZL_Bull_InfoList] ([Gid],[UserID],[Grassland],[Stage],[PlantTime]) VALUES (@Gid,@UserID,@Grassland,@Stage,@PlantTime);select @@IDENTITY";
            // The shared builder also binds @id, which the INSERT text does not reference, so the
            // row's id comes from the database.
            SqlParameter[] prams = GetParameters(bullinfolist);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, SQLText, prams));
        }

        /// <summary>
        /// 提供牧情统计信息表的更新 
        /// </summary>
        /// <returns></returns>
        public bool GetUpdate(M_Bull_InfoList bullinfolist)
        {
            // All five data columns are overwritten from the entity, and its id selects the row,
            // so a partly filled entity writes its default values.
            string SQLText = @"UPDATE [dbo].[ZL_Bull_InfoList] SET [Gid] = @Gid,[UserID] = @UserID,[Grassland] = @Grassland,[Stage] = @Stage,[PlantTime] = @PlantTime WHERE [id] = @id";
            SqlParameter[] prams = GetParameters(bullinfolist);
            return PlugHelper.ExecuteSql(SQLText, prams);
        }

        /// <summary>
        /// 提供牧情统计信息表根据编号删除
        /// </summary>
        /// <returns></returns>
        public bool DeleteByGroupID(int id)
        {
            // Removes the single row whose id matches.
            string SQLText = @"DELETE FROM [dbo].[ZL_Bull_InfoList] WHERE [id] = @id";
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;
            return PlugHelper.ExecuteSql(SQLText, prams);
        }

        /// <summary>
        /// 提供牧情统计信息表的单表操作 
        /// </summary>
        /// <returns></returns>
        public M_Bull_InfoList GetSelect(int id)
        {
            string SQLText = @"SELECT [id],[Gid],[UserID],[Grassland],[Stage],[PlantTime] FROM [dbo].[ZL_Bull_InfoList] WHERE [id] = @id";
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;
            // When no row matches, an empty M_Bull_InfoList is returned instead of null.
            using (SqlDataReader dr1 = PlugHelper.ExecuteReader(CommandType.Text, SQLText, prams))
            {
                if (dr1.Read())
                {
                    return GetInfoFromReader(dr1);
                }
                return new M_Bull_InfoList();
            }
        }

        /// <summary>
        /// 提供牧情统计信息表的查询方法  返回一个数据表
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string SQLText = @"SELECT [id],[Gid],[UserID],[Grassland],[Stage],[PlantTime] FROM [dbo].[ZL_Bull_InfoList]";
            // Returns every row with no filter or ordering.
            return PlugHelper.ExecuteTable(CommandType.Text, SQLText);
        }
        #endregion 

        #region 参数与读取操作
        /// <summary>
        /// 提供牧情统计信息表操作需要的统一参数
        /// </summary>
        //参数的获取 
        private static SqlParameter[] GetParameters(M_Bull_InfoList Bull_InfoListinfo)
        {
            // The parameter order here does not matter to the SQL, because each statement binds by
            // name. PlantTime is the only DateTime parameter, and the rest are ints.
            SqlParameter[] prams = {
                                     new SqlParameter("@id",SqlDbType.Int,4),
				                    new SqlParameter("@Gid",SqlDbType.Int,4),
				                    new SqlParameter("@UserID",SqlDbType.Int,4),
				                    new SqlParameter("@Grassland",SqlDbType.Int,4),
				                    new SqlParameter("@Stage",SqlDbType.Int,4),
				                    new SqlParameter("@PlantTime",SqlDbType.DateTime,8)};
            prams[0].Value = Bull_InfoListinfo.id;
            prams[1].Value = Bull_InfoListinfo.Gid;
            prams[2].Value = Bull_InfoListinfo.UserID;
            prams[3].Value = Bull_InfoListinfo.Grassland;
            prams[4].Value = Bull_InfoListinfo.Stage;
            prams[5].Value = Bull_InfoListinfo.PlantTime;
            return prams;
        }


        /// <summary>
        /// 提供牧情统计信息表的将数据字段的信息存储到实体中
        /// </summary>
        private static M_Bull_InfoList GetInfoFromReader(SqlDataReader rdr)
        {
            M_Bull_InfoList Bull_InfoListinfo = new M_Bull_InfoList();
            // Each integer column is read as a string and converted with DataConverter.CLng, and
            // PlantTime is converted with DataConverter.CDate.
            Bull_InfoListinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Bull_InfoListinfo.Gid = DataConverter.CLng(rdr["Gid"].ToString());
            Bull_InfoListinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Bull_InfoListinfo.Grassland = DataConverter.CLng(rdr["Grassland"].ToString());
            Bull_InfoListinfo.Stage = DataConverter.CLng(rdr["Stage"].ToString());
            Bull_InfoListinfo.PlantTime = DataConverter.CDate(rdr["PlantTime"].ToString());
            // The reader is closed after one row, so GetSelect's using block disposes a reader
            // that is already closed.
            rdr.Close();
            rdr.Dispose();
            return Bull_InfoListinfo;
        }


        /// <summary>
        ///  提供牧情统计信息表的将表中数据信息存储到实体中
        /// </summary>
        private static M_Bull_InfoList GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Bull_InfoList Bull_InfoListinfo = new M_Bull_InfoList();
            // An empty table gives an entity with default values. Only the first row is read, even
            // when the table holds more.
            if (Rowsinfo.Rows.Count > 0)
            {
                Bull_InfoListinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Bull_InfoListinfo.Gid = DataConverter.CLng(Rowsinfo.Rows[0]["Gid"].ToString());
                Bull_InfoListinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Bull_InfoListinfo.Grassland = DataConverter.CLng(Rowsinfo.Rows[0]["Grassland"].ToString());
                Bull_InfoListinfo.Stage = DataConverter.CLng(Rowsinfo.Rows[0]["Stage"].ToString());
                Bull_InfoListinfo.PlantTime = DataConverter.CDate(Rowsinfo.Rows[0]["PlantTime"].ToString());
            }
            return Bull_InfoListinfo;
        }
        #endregion 
    }
}
