/*
 * Reads and writes ZL_MbClass rows as M_MbClass models for ID_MbClass. It offers insert, update,
 * delete by key, lookups by id or by class name, and a full listing. Insert and update bind values
 * from the shared GetParameters array. Single-row lookups pass the first reader row to
 * GetInfoFromReader, which closes the reader. A lookup with no match returns an empty model, not
 * null.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_MbClass:ID_MbClass
    {

        public SD_MbClass()
        { }

        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_MbClass mbclass)
        {
            // select @@IDENTITY supplies the new row's identity as the scalar result. The id is
            // left to the database, and the @id parameter from GetParameters is not referenced by
            // this text.
            string strSql = "INSERT INTO [dbo].[ZL_MbClass] ([ClassName],[Classid]) VALUES (@ClassName,@Classid);select @@IDENTITY";
            SqlParameter[] param = GetParameters(mbclass);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,param));
        }


        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_MbClass mbclass)
        {
            // Overwrites ClassName and Classid of the row whose id equals the model's id, so unset
            // model fields write their default values.
            string strSql = "UPDATE [dbo].[ZL_MbClass] SET [ClassName] = @ClassName,[Classid] = @Classid WHERE [id] = @id";
            SqlParameter[] param = GetParameters(mbclass);
            return SqlHelper.ExecuteSql(strSql,param);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // Removes rows by the id key, not by any group column.
            string strSql = "DELETE FROM [dbo].[ZL_MbClass] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[]{
                    new SqlParameter("@id", SqlDbType.Int,4){Value = id}			};
            return SqlHelper.ExecuteSql(strSql,param);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_MbClass GetSelect(int id)
        {
            string strSql = "SELECT [id],[ClassName],[Classid] FROM [dbo].[ZL_MbClass] WHERE [id] = @id";
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4){Value = id}};
			// No match returns a new empty M_MbClass; check its id to tell a miss from a hit.
			using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
			{
				if (dr.Read())
				{
					return GetInfoFromReader(dr);
				}
				else
				{
					return new M_MbClass();
				}
			}
        }
        

        /// <summary>
        /// 根据className返回记录
        /// </summary>
        public M_MbClass GetSelect(string classname)
        {
            // If several rows share the class name, the first row the server returns is used; no
            // ORDER BY decides which one that is.
            string strSql = "SELECT [id],[ClassName],[Classid] FROM [dbo].[ZL_MbClass] WHERE [ClassName] = @ClassName";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@ClassName", SqlDbType.NVarChar,255){Value = classname}};
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_MbClass();
                }
            }
        }
        /// <summary>
        /// 获得一个数据列表
        /// </summary>
        public DataTable Select_All()
        {
            // Returns every row with no ordering applied.
            string strSql = "SELECT [id],[ClassName],[Classid] FROM [dbo].[ZL_MbClass]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }


		/// <summary>
		/// 设置MbClass参数
		/// </summary>
        private static SqlParameter[] GetParameters(M_MbClass MbClassinfo)
		{
                // SqlClient binds parameters by name, so the order in this array does not need to
                // match the SQL text.
                SqlParameter[] parameters ={
				     new SqlParameter("@id", SqlDbType.Int,4){Value = MbClassinfo.id},
					 new SqlParameter("@ClassName", SqlDbType.NVarChar,255){Value = MbClassinfo.ClassName},
					 new SqlParameter("@Classid", SqlDbType.Int,4){Value = MbClassinfo.Classid}};
                return parameters;
		}
        
        
        /// <summary>
		/// 获得实体信息
		/// </summary>
        private static M_MbClass GetInfoFromReader(SqlDataReader rdr)
        {
            M_MbClass info = new M_MbClass();
            // Reads the row the caller has already advanced to, then closes and disposes the
            // reader; the caller's using block then disposes it once more.
            info.id = DataConverter.CLng(rdr["id"].ToString());
            info.ClassName = rdr["ClassName"].ToString();
            info.Classid = DataConverter.CLng(rdr["Classid"].ToString());
            rdr.Close();
            rdr.Dispose();
            return info;
        }
        /// <summary>
        /// Rowsinfo行数不为0时获得实体信息
        /// </summary>
        private static M_MbClass GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MbClass info = new M_MbClass();
            // Only Rows[0] is read; zero rows leave every field at its default.
            if (Rowsinfo.Rows.Count > 0)
            {
                 info.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                    info.ClassName = Rowsinfo.Rows[0]["ClassName"].ToString();
                    info.Classid = DataConverter.CLng(Rowsinfo.Rows[0]["Classid"].ToString());
            }
            return info;
        }

        #endregion
    }
}
