/*
 * Stores and reads history rows in the dbo.ZL_UserCaritHis table. Each row holds a user ID, a
 * UserCarit value, a time, an operator ID, a detail text and an operator IP. Insert and full
 * update both take their parameters from GetParameters, so the two SQL texts and that array must
 * keep the same parameter names. Single-row reads go through GetInfoFromReader, which closes the
 * reader it is given, while the full listing returns a raw DataTable. The class keeps no state of
 * its own between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;




namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类
	/// </summary>
	public class SD_UserCaritHis:ID_UserCaritHis
	{
		#region 公共方法部分
		public SD_UserCaritHis()
		{}
		#region  BasicMethod

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public int GetInsert(M_UserCaritHis usercarithis)
		{
			// The trailing select @@IDENTITY returns the last identity value created on this
			// connection. ExecuteScalar hands that value to ObjectToInt32 for the int result. The
			// @ID entry in the array is sent too, but the INSERT text never references it.
			SqlParameter[] parameters = GetParameters(usercarithis);
            string sql = "INSERT INTO [dbo].[ZL_UserCaritHis] ([UserID],[UserCarit],[HisTime],[Operator],[Detail],[OperatorIP]) VALUES (@UserID,@UserCarit,@HisTime,@Operator,@Detail,@OperatorIP);select @@IDENTITY";	
			return  SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_UserCaritHis usercarithis)
		{
			SqlParameter[] parameters = GetParameters(usercarithis);
            // Every column but ID is overwritten from the model, so a caller changing one field
            // must first load the full row, for example through GetSelect. @ID only selects the
            // row.
            string sql = "UPDATE [dbo].[ZL_UserCaritHis] SET [UserID] = @UserID,[UserCarit] = @UserCarit,[HisTime] = @HisTime,[Operator] = @Operator,[Detail] = @Detail,[OperatorIP] = @OperatorIP WHERE [ID] = @ID";
			return SqlHelper.ExecuteSql(sql, parameters);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
		{
            SqlParameter[] sp = 
            {
                new SqlParameter("@ID",SqlDbType.Int,4)
            };
            sp[0].Value = ID;
            // The WHERE clause compares the ID column, not any group column, whatever the method
            // name suggests.
            string sql = "DELETE FROM [dbo].[ZL_UserCaritHis] WHERE [ID] = @ID";
			return SqlHelper.ExecuteSql(sql, sp);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_UserCaritHis GetSelect(int ID)
		{
            SqlParameter[] sp = 
            {
                new SqlParameter("@ID",SqlDbType.Int,4)
            };
            sp[0].Value = ID;
            string sql = "SELECT [ID],[UserID],[UserCarit],[HisTime],[Operator],[Detail],[OperatorIP] FROM [dbo].[ZL_UserCaritHis] WHERE [ID] = @ID";
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, sp))
            {
                // Only the first row is read. When no row matches, a fresh M_UserCaritHis is
                // returned instead of null, so callers always get an object and must judge a miss
                // from its field values.
                if (reader.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself, and the using block
                    // disposes it again as it exits.
                    return GetInfoFromReader(reader);
                }
                return new M_UserCaritHis();
            }
		}
        #endregion
        /// <summary>
        /// 返回所有字段
        /// </summary>
        public DataTable Select_All()
        {
            string sql = "SELECT [ID],[UserID],[UserCarit],[HisTime],[Operator],[Detail],[OperatorIP] FROM [dbo].[ZL_UserCaritHis]";
            // Passing null for the parameter list runs the text with no parameters. The whole
            // table comes back unfiltered and in no stated order.
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 根据ID更新UserCarit
        /// </summary>
        public bool GetUpdate(int id,double usercari)
        {
            // Only UserCarit changes. The double is sent as given, with SqlParameter inferring the
            // type from the value, whereas GetParameters declares UserCarit as Int.
            string str = "UPDATE [dbo].[ZL_UserCaritHis] SET [UserCarit] = @UserCarit WHERE [ID] = @ID";
            SqlParameter[] sp = 
            {
                new SqlParameter("@UserCarit",usercari),
                new SqlParameter("@ID",id)
            };
            return SqlHelper.ExecuteSql(str, sp);
        }
        #endregion
        #region 写重复的方法
        /// <summary>
		/// 更新时所使用的参数方法
		/// </summary>
        private static SqlParameter[] GetParameters(M_UserCaritHis UserCaritHisinfo)
		{
			
		   // Each parameter has an explicit SqlDbType and size. Detail is sized 1000 and
		   // OperatorIP 50 as NVarChar.
		   SqlParameter[] param ={
            new SqlParameter("@ID",SqlDbType.Int,4),
            new SqlParameter("@UserID",SqlDbType.Int,4),
            new SqlParameter("@UserCarit",SqlDbType.Int,4),
            new SqlParameter("@HisTime",SqlDbType.DateTime,8),
            new SqlParameter("@Operator",SqlDbType.Int,4),
            new SqlParameter("@Detail",SqlDbType.NVarChar,1000),
            new SqlParameter("@OperatorIP",SqlDbType.NVarChar,50)
			};
            // Positions 0 to 6 line up with the declarations above. Adding a column therefore
            // means adding both an entry and a matching assignment at the same index.
            param[0].Value = UserCaritHisinfo.ID;
            param[1].Value = UserCaritHisinfo.UserID;
            param[2].Value = UserCaritHisinfo.UserCarit;
            param[3].Value = UserCaritHisinfo.HisTime;
            param[4].Value = UserCaritHisinfo.Operator;
            param[5].Value = UserCaritHisinfo.Detail;
            param[6].Value = UserCaritHisinfo.OperatorIP;
			return param;
        }

        /// <summary>
		/// 对象填充
		/// </summary>
        private static M_UserCaritHis GetInfoFromReader(SqlDataReader rdr)
		{
            M_UserCaritHis UserCaritHisinfo = new M_UserCaritHis();
			
            // Numeric and date fields are read as text and converted through DataConverter. Detail
            // and OperatorIP keep the string directly, so a database NULL becomes an empty string
            // there.
            UserCaritHisinfo.ID=DataConverter.CLng(rdr["ID"].ToString());
            UserCaritHisinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            UserCaritHisinfo.UserCarit = DataConverter.CLng(rdr["UserCarit"].ToString());
            UserCaritHisinfo.HisTime = DataConverter.CDate(rdr["HisTime"].ToString());
            UserCaritHisinfo.Operator = DataConverter.CLng(rdr["Operator"].ToString());
            UserCaritHisinfo.Detail = rdr["Detail"].ToString();
            UserCaritHisinfo.OperatorIP = rdr["OperatorIP"].ToString();
			
			// Closing here ends the reader for the caller as well, so this helper fits only
			// single-row reads such as GetSelect.
			rdr.Close();
			rdr.Dispose();
			return UserCaritHisinfo;
		}

        /// <summary>
		/// DataTable对象填充
		/// </summary>
        private static M_UserCaritHis GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_UserCaritHis UserCaritHisinfo = new M_UserCaritHis();
			// Only the first row is copied. An empty table yields a model with its default field
			// values.
			if(Rowsinfo.Rows.Count > 0){
				
								
								UserCaritHisinfo.ID=DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
								UserCaritHisinfo.UserID=DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
								UserCaritHisinfo.UserCarit=DataConverter.CLng(Rowsinfo.Rows[0]["UserCarit"].ToString());
								UserCaritHisinfo.HisTime=DataConverter.CDate(Rowsinfo.Rows[0]["HisTime"].ToString());
								UserCaritHisinfo.Operator=DataConverter.CLng(Rowsinfo.Rows[0]["Operator"].ToString());
								UserCaritHisinfo.Detail=Rowsinfo.Rows[0]["Detail"].ToString();
								UserCaritHisinfo.OperatorIP=Rowsinfo.Rows[0]["OperatorIP"].ToString();
												}
			return UserCaritHisinfo;
        }
        #endregion
    }
}
