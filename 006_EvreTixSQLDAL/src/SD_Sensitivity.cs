/*
 * Keeps a list of sensitive words in ZL_Sensitivity, each with a keyname and an integer istrue
 * flag. Insert and update share GetParameters, which binds @id, @keyname and @istrue every time.
 * The insert returns the new row's identity. Single-row reads are mapped from a reader by
 * GetInfoFromReader, and Select_All returns all rows as a DataTable.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
/// <summary>
/// 敏感词数据访问层
/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_Sensitivity:EvreTix.IDAL.ID_Sensitivity
    {
        /// <summary>
        /// 增加一条新数据
        /// </summary>
        /// <param name="sensitivity">M_Sensitivity</param>
        /// <returns>新增行id</returns>
        public int GetInsert(M_Sensitivity sensitivity)
        {
            // The batch runs the insert and then selects @@IDENTITY, so ExecuteScalar's first
            // value is the identity created last in this session, and that value becomes the
            // returned id.
            string strSql = "INSERT INTO [dbo].[ZL_Sensitivity] ([keyname],[istrue]) VALUES (@keyname,@istrue);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(sensitivity);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 用来修改出现敏感词进行屏蔽的状态
        /// </summary>
        /// <param name="sensitivity">M_Sensitivity</param>
        /// <returns>bool</returns>
        public bool GetUpdate(M_Sensitivity sensitivity)
        {
            // The row is chosen by sensitivity.id, and both keyname and istrue are overwritten
            // with the object's values.
            string strSql = "UPDATE [dbo].[ZL_Sensitivity] SET [keyname] = @keyname,[istrue] = @istrue WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(sensitivity);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据标识号删除记录
        /// </summary>
        /// <param name="id">标识号</param>
        /// <returns>bool</returns>
        public bool DeleteByGroupID(int id)
        {
            // Removes the rows whose id equals the argument.
            string strSql = "DELETE FROM [dbo].[ZL_Sensitivity] WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[]
			{ 
				new SqlParameter("@id", SqlDbType.Int,4){Value = id} 
			};
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 查询出根据标识
        /// </summary>
        /// <param name="id">标识号</param>
        /// <returns>实体类M_Sensitivity</returns>
        public M_Sensitivity GetSelect(int id)
        {
            string strSql = "SELECT [id],[keyname],[istrue] FROM [dbo].[ZL_Sensitivity] WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { 
				new SqlParameter("@id", SqlDbType.Int,4){Value = id} 
			};
            // The using disposes the reader even when GetInfoFromReader has already closed it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // If no row matches, a default-constructed M_Sensitivity is returned rather
                    // than null.
                    return new M_Sensitivity();
                }
            }

        }

        public DataTable Select_All()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT [id],[keyname],[istrue] FROM [dbo].[ZL_Sensitivity]");
            return SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString(), null);
        }

        #region  Other 公用私有函数
        /// <summary>
        /// 添加参数SqlParameter[] 
        /// </summary>
        /// <param name="Sensitivityinfo">M_Sensitivity</param>
        /// <returns>SqlParameter[]</returns>
        private static SqlParameter[] GetParameters(M_Sensitivity Sensitivityinfo)
        {
            // Object initialisers set each Value inline; keyname is limited to 255 Unicode
            // characters by the NVarChar size.
            SqlParameter[] parameters = new SqlParameter[]{     
                    new SqlParameter("@id", SqlDbType.Int,4) {Value = Sensitivityinfo.id },
                    new SqlParameter("@keyname",SqlDbType.NVarChar,255) {Value =Sensitivityinfo.keyname},
                    new SqlParameter("@istrue", SqlDbType.Int,4) {Value =Sensitivityinfo.istrue }
                    };
            return parameters;
        }

        /// <summary>
        /// SqlDataReader转换为实体类M_Sensitivity
        /// </summary>
        /// <param name="rdr">SqlDataReader</param>
        /// <returns>实体类M_Sensitivity</returns>
        private static M_Sensitivity GetInfoFromReader(SqlDataReader rdr)
        {
            M_Sensitivity info = new M_Sensitivity();
            // The id and istrue columns are turned to strings before DataConverter.CLng converts
            // them.
            info.id = DataConverter.CLng(rdr["id"].ToString());
            info.keyname = rdr["keyname"].ToString();
            info.istrue = DataConverter.CLng(rdr["istrue"].ToString());
            // The reader is closed right after the single row is copied, so it cannot be read
            // further.
            rdr.Close();
            rdr.Dispose();
            return info;
        }

        private static M_Sensitivity GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Sensitivity info = new M_Sensitivity();
            // Only the first row is used, and an empty table leaves every field at its default.
            if (Rowsinfo.Rows.Count > 0)
            {
                info.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                info.keyname = Rowsinfo.Rows[0]["keyname"].ToString();
                info.istrue = DataConverter.CLng(Rowsinfo.Rows[0]["istrue"].ToString());
            }

            return info;
        }
        #endregion
    }
}
