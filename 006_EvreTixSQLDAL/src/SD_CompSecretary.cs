/*
 * Implements ID_CompSecretary against the ZL_CompSecretary table by running parameterized text SQL
 * through SqlHelper. The insert and the full update both bind the eight-value array from
 * GetParameters. The single-record lookup maps one reader row through GetInfoFromReader and
 * DataConverter, and the list queries return raw DataTables. Beyond the interface, the class adds
 * narrow updates of the Times and State columns and a lookup by ShopID, which callers can reach
 * only through SD_CompSecretary itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_CompSecretary : ID_CompSecretary
    {
        public SD_CompSecretary() { }

        #region 插入方法
        public int GetInsert(EvreTix.Model.M_CompSecretary compsecretary)
        {
            // The batch inserts the row and then selects @@IDENTITY, so ExecuteScalar yields the
            // identity value this session just generated, and ObjectToInt32 turns it into the
            // returned int. This statement does not reference the @ID parameter that GetParameters
            // also supplies.
            string strSql = "INSERT INTO [dbo].[ZL_CompSecretary] ([MaxPrice],[Times],[UserID],[UserName],[State],[SetTime],[ShopID]) VALUES (@MaxPrice,@Times,@UserID,@UserName,@State,@SetTime,@ShopID);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(compsecretary);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
        #endregion 插入方法

        #region 更新方法
        public bool GetUpdate(EvreTix.Model.M_CompSecretary compsecretary)
        {
            // All columns except the key are overwritten from the model, and compsecretary.ID
            // selects the row. The model must therefore carry an existing ID; an ID that matches
            // no row changes nothing.
            string strSql = "UPDATE [dbo].[ZL_CompSecretary] SET [MaxPrice] = @MaxPrice,[Times] = @Times,[UserID] = @UserID,[UserName] = @UserName,[State] = @State,[SetTime] = @SetTime,[ShopID]=@ShopID WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(compsecretary);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        #endregion  更新方法

        #region 删除方法
        public bool DeleteByGroupID(Int32 ID)
        {
            // Filters on [ID] alone, with the value bound as a four-byte Int.
            string strSql = "DELETE FROM [dbo].[ZL_CompSecretary] WHERE [ID] = @ID";

            SqlParameter[] parameters =
			{
				new SqlParameter("@ID", SqlDbType.Int,4)
			}; 
            parameters[0].Value = ID;

            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        #endregion 删除方法

        #region 查询方法
        public EvreTix.Model.M_CompSecretary GetSelect(Int32 ID)
        {
            string strSql = "SELECT [ID],[MaxPrice],[Times],[UserID],[UserName],[State],[SetTime],[ShopID] FROM [dbo].[ZL_CompSecretary] WHERE [ID] = @ID";

            SqlParameter[] parameters =
			{
				new SqlParameter("@ID", SqlDbType.Int,4)
			}; 
            parameters[0].Value = ID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, the method returns a freshly constructed model rather
                    // than null, so callers must inspect its fields to tell a miss from a hit.
                    return new EvreTix.Model.M_CompSecretary();
                }
            }
        }

        /// <summary>
        /// 按用户和商品查询，可附加条件
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="shopid">商品ID</param>
        /// <param name="con">附加的查询条件</param>
        public DataTable Select_Conn(int userid, int shopid, string con)
        {
            // The trailing space lets con be appended as is. For con "AND [State]=1" the command
            // ends WHERE [UserID]=@UserID AND [ShopID]=@ShopID AND [State]=1, so con has to begin
            // with a continuation such as AND or ORDER BY to keep the text valid.
            string strSql = "SELECT [ID],[MaxPrice],[Times],[UserID],[UserName],[State],[SetTime],[ShopID] FROM [dbo].[ZL_CompSecretary] WHERE [UserID]=@UserID AND [ShopID]=@ShopID ";
            // A null or empty con keeps only the user and shop filter.
            if (!string.IsNullOrEmpty(con))
            {
                strSql += con;
            }
            SqlParameter[] parameters = 
            {
                new SqlParameter("@UserID",userid),
                new SqlParameter("@ShopID",shopid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns>datatable</returns>
        public DataTable Select_All()
        {
            // null is passed because the statement has no placeholders; all rows come back
            // unfiltered and in no guaranteed order.
            string strSql = "SELECT [ID],[MaxPrice],[Times],[UserID],[UserName],[State],[SetTime],[ShopID] FROM [dbo].[ZL_CompSecretary]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 使用促销数量
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="times">数量（减去使用掉的）</param>
        public bool GetUpdate(int id, int times)
        {
            // Writes only [Times] for the given ID. The caller passes the count that remains after
            // subtracting what was used, e.g. 10 available with 3 used is sent as 7. The interface
            // does not declare this overload.
            string strSql = "UPDATE [dbo].[ZL_CompSecretary] SET [Times]=@Times WHERE ID=@ID";
            SqlParameter[] parameters = 
            {
                new SqlParameter("@Times",times),
                new SqlParameter("@ID",id) 
            };
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 修改促销使用状态
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="state">状态</param>
        public bool GetUpdateState(int id, int state)
        {
            // Writes only [State] for the given ID and leaves the meaning of each state value to
            // callers.
            string strSql = "UPDATE [dbo].[ZL_CompSecretary] SET [State]=@State WHERE ID=@ID";
            SqlParameter[] parameters = 
            {
                new SqlParameter("@State",state),
                new SqlParameter("@ID",id)
            };
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据指定商品查询
        /// </summary>
        /// <param name="cid">ShopID</param>
        public DataTable Select_cid(int cid)
        {
            // SELECT * returns every column the table has, and every record with that ShopID comes
            // back, so the table can hold several rows.
            string strSql = "SELECT * FROM [ZL_CompSecretary] WHERE [ShopID]=@ShopID";
            SqlParameter[] parameters = { 
                new SqlParameter("@ShopID",cid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

      

        #endregion 查询方法

        #region 插入方法
        /// <summary>
        /// Builds the eight parameters in a fixed order, ID first and ShopID last; each index
        /// assignment below must stay aligned with that declaration order.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_CompSecretary CompSecretaryinfo)
        {

            SqlParameter[] parameters =
			{
				new SqlParameter("@ID", SqlDbType.Int,4),
				new SqlParameter("@MaxPrice", SqlDbType.Money),
				new SqlParameter("@Times", SqlDbType.Int,4),
				new SqlParameter("@UserID", SqlDbType.Int,4),
				new SqlParameter("@UserName", SqlDbType.NVarChar,50),
				new SqlParameter("@State", SqlDbType.Int,4),
				new SqlParameter("@SetTime", SqlDbType.DateTime),
				new SqlParameter("@ShopID",SqlDbType.Int,4)
			};

            parameters[0].Value = CompSecretaryinfo.ID;
            parameters[1].Value = CompSecretaryinfo.MaxPrice;
            parameters[2].Value = CompSecretaryinfo.Times;
            parameters[3].Value = CompSecretaryinfo.UserID;
            parameters[4].Value = CompSecretaryinfo.UserName;
            parameters[5].Value = CompSecretaryinfo.State;
            parameters[6].Value = CompSecretaryinfo.SetTime;
            parameters[7].Value = CompSecretaryinfo.ShopID;
            return parameters;
        }
        #endregion 插入方法

        #region 查询方法
        /// <summary>
        /// Copies the reader's current row into a new model, then closes and disposes the reader
        /// itself, so nothing further can be read from it after this returns.
        /// </summary>
        private static EvreTix.Model.M_CompSecretary GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_CompSecretary CompSecretaryinfo = new EvreTix.Model.M_CompSecretary();

            // Every column goes through ToString first, so a DBNull value reaches DataConverter as
            // an empty string, and the converter decides what that becomes.
            CompSecretaryinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            CompSecretaryinfo.MaxPrice = DataConverter.CDouble(rdr["MaxPrice"].ToString());
            CompSecretaryinfo.Times = DataConverter.CLng(rdr["Times"].ToString());
            CompSecretaryinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            CompSecretaryinfo.UserName = rdr["UserName"].ToString();
            CompSecretaryinfo.State = DataConverter.CLng(rdr["State"].ToString());
            CompSecretaryinfo.SetTime = DataConverter.CDate(rdr["SetTime"].ToString());
            CompSecretaryinfo.ShopID = DataConverter.CLng(rdr["ShopID"].ToString());
            rdr.Close();
            rdr.Dispose();
            return CompSecretaryinfo;
        }
        /// <summary>
        /// Uses the same mapping as GetInfoFromReader but reads the first row of a DataTable. Extra
        /// rows are ignored, and an empty table yields an unpopulated new model.
        /// </summary>
        private static EvreTix.Model.M_CompSecretary GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_CompSecretary CompSecretaryinfo = new EvreTix.Model.M_CompSecretary();
            if (Rowsinfo.Rows.Count > 0)
            {
                CompSecretaryinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                CompSecretaryinfo.MaxPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["MaxPrice"].ToString());
                CompSecretaryinfo.Times = DataConverter.CLng(Rowsinfo.Rows[0]["Times"].ToString());
                CompSecretaryinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                CompSecretaryinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                CompSecretaryinfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                CompSecretaryinfo.SetTime = DataConverter.CDate(Rowsinfo.Rows[0]["SetTime"].ToString());
                CompSecretaryinfo.ShopID = DataConverter.CLng(Rowsinfo.Rows[0]["ShopID"].ToString());
            }
            return CompSecretaryinfo;
        }
        #endregion 查询方法

        
    }
}
