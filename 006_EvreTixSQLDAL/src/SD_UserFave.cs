/*
 * Reads and writes rows of the ZL_UserFave table through parameterized SQL run by SqlHelper. Each
 * row pairs a Userid with a UserLookId and a DataTime. Inserts and updates build their parameter
 * array from an M_UserFave with GetParameters. Single-row reads map the first reader row back into
 * an M_UserFave with GetInfoFromReader. A lookup that finds nothing returns a newly constructed
 * entity rather than null, and list queries return the raw columns as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using System.Text;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_UserFave
    /// </summary>
    public class SD_UserFave:ID_UserFave
    {
        public SD_UserFave()
        { }
	  #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(Model.M_UserFave userfave)
        {
             StringBuilder strSql = new StringBuilder();
			 // The insert and select @@IDENTITY run as one batch, so ExecuteScalar returns the
			 // identity value of the new row. GetParameters also supplies @id, which this
			 // statement does not reference.
			 strSql.Append("INSERT INTO [dbo].[ZL_UserFave] ([Userid],[UserLookId],[DataTime]) VALUES (@Userid,@UserLookId,@DataTime);select @@IDENTITY");
		 	 SqlParameter[] parameters = GetParameters(userfave);
             return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(),parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(Model.M_UserFave userfave)
        {
            StringBuilder strSql = new StringBuilder();
            // Every non-key column is overwritten from the entity and the row is matched by its
            // id. A caller changing one field must therefore pass an entity holding the stored
            // values of the others.
            strSql.Append("UPDATE [dbo].[ZL_UserFave] SET [Userid] = @Userid,[UserLookId] = @UserLookId,[DataTime] = @DataTime WHERE [id] = @id");
            SqlParameter[] parameters = GetParameters(userfave);
            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool DeleteByGroupID(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// The row to delete is chosen by its id column.
			strSql.Append("DELETE FROM [dbo].[ZL_UserFave] WHERE [id] = @id");
			SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			sparams[0].Value = id;
			return SqlHelper.ExecuteSql(strSql.ToString(),sparams);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.M_UserFave GetSelect(int id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT [id],[Userid],[UserLookId],[DataTime] FROM [dbo].[ZL_UserFave] WHERE [id] = @id");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			sparams[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(),sparams))
			{
				// Only the first matching row is mapped. When id matches nothing, a new M_UserFave
				// is returned, so callers cannot test the result for null.
				if(rdr.Read())
				{
                    // GetInfoFromReader closes and disposes the reader itself before the using
                    // block ends.
                    return GetInfoFromReader(rdr);
				}
				else
				{
                    return new Model.M_UserFave();
				}
			}
        }
        
        public DataTable Select_FriendIDByUser(int UserID,int FriendID)
        {
            StringBuilder strSql = new StringBuilder();
            // Every row linking UserID to FriendID comes back. An empty table means the pair is
            // not stored, and if the pair was stored more than once, each copy appears.
            strSql.Append("SELECT [id],[Userid],[UserLookId],[DataTime] FROM [dbo].[ZL_UserFave] WHERE [Userid] = @Userid and [UserLookId]=@UserLookId");
            SqlParameter[] sparams = new SqlParameter[]{
					new SqlParameter("@Userid", SqlDbType.Int,4),
                    new SqlParameter("@UserLookId", SqlDbType.Int,4)
			};
			sparams[0].Value = UserID;
            sparams[1].Value = FriendID;  
            return SqlHelper.ExecuteTable(CommandType.Text,strSql.ToString(),sparams);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_All()
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT [id],[Userid],[UserLookId],[DataTime] FROM [dbo].[ZL_UserFave]");
            return SqlHelper.ExecuteTable(CommandType.Text,strSql.ToString());
        }
  
		#endregion  BasicMethod
	#region  ExtensionMethod
        /// <summary>
        /// 设置sql参数
        /// </summary>
        private static SqlParameter[] GetParameters(Model.M_UserFave UserFaveinfo)
        {
            // The four parameters are filled by index below, so their order here and the
            // assignments must stay aligned. Both the insert and the update draw their named
            // values from this one array.
            SqlParameter[] sparams = new SqlParameter[]{
			        new SqlParameter("@id", SqlDbType.Int,4),
			        new SqlParameter("@Userid", SqlDbType.Int,4),
			        new SqlParameter("@UserLookId", SqlDbType.Int,4),
			        new SqlParameter("@DataTime", SqlDbType.DateTime,8)
		    };
			sparams[0].Value = UserFaveinfo.id;
            sparams[1].Value = UserFaveinfo.Userid;
            sparams[2].Value = UserFaveinfo.UserLookId;
            sparams[3].Value = UserFaveinfo.DataTime;
            return sparams;
        }
        /// <summary>
		/// 将SqlDataReader 读入程序
		/// </summary>
        private static Model.M_UserFave GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_UserFave M_UserFave = new Model.M_UserFave();
			// Each column is converted through its string form by DataConverter. The reader is
			// then closed, so the caller cannot read further rows from it.
			M_UserFave.id = EvreTix.Common.DataConverter.CLng(rdr["id"].ToString());
            M_UserFave.Userid = EvreTix.Common.DataConverter.CLng(rdr["Userid"].ToString());
            M_UserFave.UserLookId = EvreTix.Common.DataConverter.CLng(rdr["UserLookId"].ToString());
            M_UserFave.DataTime = EvreTix.Common.DataConverter.CDate(rdr["DataTime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return M_UserFave;
        }
        /// <summary>
        ///将DataTable第一行记录读入程序
        /// </summary>
        private static Model.M_UserFave GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_UserFave M_UserFave = new Model.M_UserFave();
			 // With an empty table the entity comes back unfilled. Otherwise only row 0 is read
			 // and any later rows are ignored.
			 if (Rowsinfo.Rows.Count>0)
			 {
			  M_UserFave.id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
              M_UserFave.Userid = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
              M_UserFave.UserLookId = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserLookId"].ToString());
              M_UserFave.DataTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["DataTime"].ToString());
            }
            return M_UserFave;
        }
	#endregion  ExtensionMethod
   }
}
