/*
 * Stores and reads rows of ZL_Regsterapi, each tying a Userid and a Pageid to a Url. Insert and
 * update share GetParameters, which maps a model to four typed parameters in a fixed order, while
 * deletes and lookups bind a single Int parameter. The three single-row lookups, by Id, Pageid or
 * Userid, open a reader and map the first row through GetInfoFromReader. When nothing matches,
 * they return a new empty model. Select_All returns the whole table as a DataTable.
 */
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields, so each call is independent of every other call on the instance.
    /// </summary>
    public class SD_Regsterapi : ID_Regsterapi
    {
        public SD_Regsterapi()
        { }

        /// <summary>
        /// 创建n实体
        /// </summary>
        /// <param name="regsterapi">实体类</param>
        /// <returns></returns>
        public int GetInsert(EvreTix.Model.M_Regsterapi regsterapi)
        {
            // select @@IDENTITY makes the scalar the identity value generated by this insert,
            // which is returned after conversion to int. The shared array also carries @Id, but
            // the INSERT never uses it.
            string strSql = "INSERT INTO [dbo].[ZL_Regsterapi] ([Userid],[Url],[Pageid]) VALUES (@Userid,@Url,@Pageid);select @@IDENTITY";
            SqlParameter[] paras = GetParameters(regsterapi);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, paras));
        }

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="regsterapi">实体类</param>
        /// <returns></returns>
        public bool GetUpdate(EvreTix.Model.M_Regsterapi regsterapi)
        {
			// Replaces Userid, Url and Pageid on the row whose Id equals the model's Id. An Id
			// that matches no row changes nothing.
			string strSql="UPDATE [dbo].[ZL_Regsterapi] SET [Userid] = @Userid,[Url] = @Url,[Pageid] = @Pageid WHERE [Id] = @Id";
			SqlParameter[] paras = GetParameters(regsterapi);
            return SqlHelper.ExecuteSql(strSql, paras);
        }

        /// <summary>
        /// 根据Id删除实体
        /// </summary>
        /// <param name="Id">id</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Id)
        {
            // Deletes by the Id key only, removing at most the one row with that Id.
            string strSql = "DELETE FROM [dbo].[ZL_Regsterapi] WHERE [Id] = @Id ";
            SqlParameter[] paras = { new SqlParameter("@Id", SqlDbType.Int, 4)};
            paras[0].Value = Id;
            return SqlHelper.ExecuteSql(strSql, paras);
        }

        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns></returns>
        public EvreTix.Model.M_Regsterapi GetSelect(int Id)
        {
            string strSql = "SELECT [Id],[Userid],[Url],[Pageid] FROM [dbo].[ZL_Regsterapi] WHERE [Id] = @Id ";
            SqlParameter[] paras = { new SqlParameter("@Id", SqlDbType.Int, 4)};
            paras[0].Value = Id;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, paras))
            {
                // A miss returns a freshly constructed model rather than null, so callers cannot
                // use a null check to detect it.
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_Regsterapi();
            }
        }

        public EvreTix.Model.M_Regsterapi GetSelectBypid(int pageid)
        {
            // Looks up by Pageid with no ORDER BY. If several rows share a Pageid, only one of
            // them is returned, and the database picks which.
            string strSql = "SELECT [Id],[Userid],[Url],[Pageid] FROM [dbo].[ZL_Regsterapi] WHERE [Pageid] = @Pageid ";
            SqlParameter[] paras = { new SqlParameter("@Pageid", SqlDbType.Int, 4)};
            paras[0].Value = pageid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, paras))
            {
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_Regsterapi();
            }
        }
        public EvreTix.Model.M_Regsterapi GetSelectByuid(int userid)
        {
            // Works like GetSelectBypid but filters on Userid, with the same first-row-only rule
            // when a user has several rows.
            string strSql = "SELECT [Id],[Userid],[Url],[Pageid] FROM [dbo].[ZL_Regsterapi] WHERE [Userid] = @Userid ";
            SqlParameter[] paras = { new SqlParameter("@Userid", SqlDbType.Int, 4)};
            paras[0].Value = userid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, paras))
            {
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_Regsterapi();
            }
        }

        public DataTable Select_All()
        {
            // Without an ORDER BY, the row order of the returned table is not fixed. The parameter
            // argument is null because the query takes none.
            string strSql = "SELECT [Id],[Userid],[Url],[Pageid] FROM [dbo].[ZL_Regsterapi] ";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
/*****************Start 自定义函数**********************/

        /// <summary>
        /// 参数列表
        /// </summary>
        /// <param name="Regsterapiinfo">实体类</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Regsterapi Regsterapiinfo)
        {
            // The order here matters, because the assignments below fill the parameters by index,
            // from Id at 0 to Pageid at 3. @Url is declared NVarChar with size 255, which caps how
            // many characters are sent for it.
            SqlParameter[] paras = { 
		                    new SqlParameter("@Id", SqlDbType.Int, 4),                    
		                    new SqlParameter("@Userid", SqlDbType.Int, 4),                    
		                    new SqlParameter("@Url", SqlDbType.NVarChar, 255),                    
		                    new SqlParameter("@Pageid", SqlDbType.Int, 4)};

		    paras[0].Value = Regsterapiinfo.Id;
            paras[1].Value = Regsterapiinfo.Userid;
            paras[2].Value = Regsterapiinfo.Url;
            paras[3].Value = Regsterapiinfo.Pageid;
       
            return paras;
        }
        
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="rdr">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_Regsterapi GetInfoFromReader(SqlDataReader rdr)
        {
			// Reads the row by column name. Url is taken with ToString, and the three integer
			// columns go through DataConverter.CLng from their string form.
			EvreTix.Model.M_Regsterapi Regsterapiinfo = new EvreTix.Model.M_Regsterapi();
			Regsterapiinfo.Id = DataConverter.CLng(rdr["Id"].ToString());
			Regsterapiinfo.Userid = DataConverter.CLng(rdr["Userid"].ToString());
			Regsterapiinfo.Url = rdr["Url"].ToString();
			Regsterapiinfo.Pageid = DataConverter.CLng(rdr["Pageid"].ToString());


            // Closes the caller's reader once the row is mapped, so each lookup reads exactly one
            // row at most.
            rdr.Close();
            rdr.Dispose();
			return Regsterapiinfo;
        }
		
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="Rowsinfo">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_Regsterapi GetInfoFromDataTable(DataTable Rowsinfo)
        {
			EvreTix.Model.M_Regsterapi Regsterapiinfo = new EvreTix.Model.M_Regsterapi();

			// Fills the model from row 0 only. With no rows, the empty model is returned
			// unchanged.
			if (Rowsinfo.Rows.Count > 0)
			{
			Regsterapiinfo.Id = DataConverter.CLng(Rowsinfo.Rows[0]["Id"].ToString());
			Regsterapiinfo.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
			Regsterapiinfo.Url = Rowsinfo.Rows[0]["Url"].ToString();
			Regsterapiinfo.Pageid = DataConverter.CLng(Rowsinfo.Rows[0]["Pageid"].ToString());

			}
			return Regsterapiinfo;
        }

/*****************End 自定义函数**********************/

    }
}
