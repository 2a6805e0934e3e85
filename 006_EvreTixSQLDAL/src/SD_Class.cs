/*
 * Reads and writes rows of the ZL_Class table, which holds a CID key and a ClassName, through
 * SqlHelper using parameterized text commands. Insert and update both take their values from
 * GetParameters, which binds each field of an M_Class by name. The single-row lookup turns the
 * reader row into an M_Class with GetInfoFromReader. A lookup that finds nothing returns a new
 * M_Class rather than null, and the listing returns the whole table as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Class
    /// </summary>
    public class SD_Class: ID_Class
    {
        public SD_Class()
        { }
		
		/// <summary>
        /// (SqlHelper)增加一条数据
        /// </summary>
        public int GetInsert(M_Class mclass)
        {
		    // The trailing select @@IDENTITY makes ExecuteScalar return the key just generated,
		    // which ObjectToInt32 turns into the int result; the statement references only
		    // @ClassName, so the database assigns CID.
		    string strSql = "INSERT INTO [dbo].[ZL_Class] ([ClassName]) VALUES (@ClassName);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(mclass);
            return SqlHelper.ObjectToInt32( SqlHelper.ExecuteScalar(CommandType.Text, strSql,parameters) );
        }
		
		/// <summary>
        /// (SqlHelper)修改一条数据
        /// </summary>
        public bool GetUpdate(M_Class mclass)
        {
		    // The row is chosen by mclass.CID, so the entity must carry the key of an existing
		    // row; the boolean result comes straight from SqlHelper.ExecuteSql.
		    string strSql = "UPDATE [dbo].[ZL_Class] SET [ClassName] = @ClassName WHERE [CID] = @CID";
            SqlParameter[] parameters = GetParameters(mclass);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

		/// <summary>
        /// (SqlHelper)删除一条数据
        /// </summary>
		public bool DeleteByGroupID(int CID)
        {	
	        string strSql = "DELETE FROM [dbo].[ZL_Class] WHERE [CID] = @CID";
            SqlParameter[] parameters = {
					new SqlParameter("@CID", SqlDbType.Int,4)};
			parameters[0].Value = CID;		
		    return SqlHelper.ExecuteSql(strSql, parameters);
        }
		
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Class GetSelect(int CID)
        {
			string strSql = "SELECT [CID],[ClassName] FROM [dbo].[ZL_Class] WHERE [CID] = @CID";
			SqlParameter[] parameters = {
					new SqlParameter("@CID", SqlDbType.Int,4)};
			parameters[0].Value = CID;
			
			// GetInfoFromReader closes and disposes the reader itself, and this using block
			// disposes it once more on exit, which SqlDataReader tolerates.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // With no matching CID the caller gets a default-constructed entity, not null,
                    // so absence has to be detected from its fields.
                    return new M_Class();
                }
            }
        }

		/// <summary>
        /// 得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
			string strSql = "SELECT [CID],[ClassName] FROM [dbo].[ZL_Class]";
			return SqlHelper.ExecuteTable(CommandType.Text, strSql,null);
        }
		#region 参数和赋值
		/// <summary>
        /// SqlParameter参数赋值
        /// </summary>
        private static SqlParameter[] GetParameters(M_Class Classinfo)
        {
			SqlParameter[] parameters = {	
					        new SqlParameter("@CID", SqlDbType.Int,4),
							new SqlParameter("@ClassName", SqlDbType.VarChar,50)};
			    parameters[0].Value = Classinfo.CID;
			    parameters[1].Value = Classinfo.ClassName;
                return parameters;
        }
		/// <summary>
        /// 实体类ZL_Class 赋值
        /// </summary>
        private static M_Class GetInfoFromReader(SqlDataReader rdr)
        {
            M_Class Classinfo = new M_Class();
		    Classinfo.CID = DataConverter.CLng(rdr["CID"].ToString());
            Classinfo.ClassName = rdr["ClassName"].ToString();

	        rdr.Close();
            rdr.Dispose();
            return Classinfo;
        }
		
		/// <summary>
        /// 实体类ZL_Class 赋值
        /// </summary>
        private static M_Class GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Class Classinfo = new M_Class();
            if (Rowsinfo.Rows.Count > 0)
            {
			    Classinfo.CID = DataConverter.CLng(Rowsinfo.Rows[0]["CID"].ToString());
                Classinfo.ClassName = Rowsinfo.Rows[0]["ClassName"].ToString();
                
            }
            return Classinfo;
        }
		#endregion 赋值
    }
}
