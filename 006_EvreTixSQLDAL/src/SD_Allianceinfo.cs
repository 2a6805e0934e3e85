/*
 * Reads and writes ZL_Allianceinfo rows with inline parameterized SQL, for the ID_Allianceinfo
 * interface. Insert and update both take their parameters from GetParameters, which always
 * supplies all five columns. The INSERT text leaves @id unreferenced and returns the new key
 * through SELECT @@IDENTITY. The lookups by id, by alanceName and by pass share one pattern: run a
 * reader, convert the first row with GetInfoFromReader, or return an empty M_Allianceinfo when
 * nothing matches. Select_All returns the raw table without converting it.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:M_Allianceinfo
    /// </summary>
    public class SD_Allianceinfo: ID_Allianceinfo
    {
                
        #region 添加一条记录
        public int GetInsert(M_Allianceinfo allianceinfo)
        {

            string strSql =@"INSERT INTO [dbo].[ZL_Allianceinfo] ([alanceName],[uid],[pass],[wid]) 
	                                VALUES (@alanceName,@uid,@pass,@wid);select @@IDENTITY";

            SqlParameter[] param = GetParameters(allianceinfo);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param)); 

        }
        #endregion

        #region 修改一条记录

        /// <summary>
        /// All four data columns are overwritten from the model, so the caller must pass a fully
        /// populated object. Any field left empty is written as empty.
        /// </summary>
        public  bool GetUpdate(M_Allianceinfo allianceinfo)
        {

            string strSql=@"UPDATE [dbo].[ZL_Allianceinfo] 
         SET [alanceName] = @alanceName,[uid] = @uid,[pass] = @pass,[wid] = @wid  WHERE [id] = @id";

            SqlParameter[] param = GetParameters(allianceinfo);
            return SqlHelper.ExecuteSql(strSql, param);
      
        }
        #endregion
        
        #region 删除一条记录

         /// <summary>
         /// The method name mentions a group, but the statement filters on the [id] primary column.
         /// </summary>
         public bool DeleteByGroupID(int id)
        {
            
            string strSql=@"DELETE FROM [dbo].[ZL_Allianceinfo] WHERE [id] = @id";
                    SqlParameter[] param = {
											   new SqlParameter("@id",SqlDbType.Int,4)
										
										   }; 
			param[0].Value = id;

			return SqlHelper.ExecuteSql( strSql, param);
                
        }
        #endregion

        #region 根据ID检查记录是否存在
        /// <summary>
        /// 根据ID检查记录是否存在
        /// </summary>
        public M_Allianceinfo GetSelect(int id)
        {
             
	        string strSql=@"SELECT [id],[alanceName],[uid],[pass],[wid] 
			        FROM [dbo].[ZL_Allianceinfo] WHERE [id] = @id";
      
                    SqlParameter[] param = {
											   new SqlParameter("@id",SqlDbType.Int,4)
										
										   }; 
			param[0].Value = id; 
			// The reader is disposed by the using block whichever branch returns.
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text,strSql,param))
			{
			if (rdr.Read())
                {
                   return  GetInfoFromReader(rdr);
                } 
                   // When no row matches, an empty model is returned instead of null, so callers
                   // must inspect its id.
                   return new M_Allianceinfo();
			}
        }
        #endregion

        #region 根据名称检查记录是否存在
        /// <summary>
        /// 根据名称检查记录是否存在
        /// </summary>
        public M_Allianceinfo GetSelByname(string name)
        {
            
	        // If several rows share the same name, only the first row the server returns is used.
	        // The query has no ORDER BY, so which row that is, is not fixed.
	        string strSql=@"SELECT [id],[alanceName],[uid],[pass],[wid] 
			        FROM [dbo].[ZL_Allianceinfo] WHERE [alanceName] = @alanceName";

                    SqlParameter[] param = {
											   new SqlParameter("@alanceName",SqlDbType.NVarChar,50)
										
										   }; 
			param[0].Value = name;
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text,strSql,param))
			{
			if (rdr.Read())
                {
                   return  GetInfoFromReader(rdr);
                } 
                   return new M_Allianceinfo();
			}
        }
        #endregion

         #region 根据密码检查记录
        /// <summary>
        /// 根据密码检查记录
        /// </summary>
        public M_Allianceinfo GetSelBypass(string pass)
        {
            
	        // The lookup is an exact match on the pass column, declared as NVarChar(50). Only the
	        // first matching row is returned.
	        string strSql=@"SELECT [id],[alanceName],[uid],[pass],[wid] 
			        FROM [dbo].[ZL_Allianceinfo] WHERE [pass] = @pass";

                    SqlParameter[] param = {
											   new SqlParameter("@pass",SqlDbType.NVarChar,50)
										
										   }; 
			param[0].Value = pass;  
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text,strSql,param))
			{
			if (rdr.Read())
                {
                   return  GetInfoFromReader(rdr);
                } 
                 return new M_Allianceinfo();
			}
        }
        #endregion

        #region 根据当前条件返回记录
        /// <summary>
        /// 返回记录
        /// </summary>
        public  DataTable Select_All()
        {
            // The whole table is returned unconverted, so callers read its columns by these names.
            string strSql=@"SELECT [id],[alanceName],[uid],[pass],[wid] FROM [dbo].[ZL_Allianceinfo]";

           return SqlHelper.ExecuteTable(CommandType.Text,strSql);
   
        }
        #endregion

        #region SqlParameter数组
        private static SqlParameter[] GetParameters(M_Allianceinfo Allianceinfoinfo)
        {
           SqlParameter[] sp={
                              new SqlParameter("@id",SqlDbType.Int,4),
                              new SqlParameter("@alanceName",SqlDbType.NVarChar,50),
                              new SqlParameter("@uid",SqlDbType.NVarChar,50),
                              new SqlParameter("@pass",SqlDbType.NVarChar,50),
                              new SqlParameter("@wid",SqlDbType.NVarChar,50)
                              };
                                                     
                   sp[0].Value = Allianceinfoinfo.id;
                   sp[1].Value = Allianceinfoinfo.alanceName;
                   sp[2].Value = Allianceinfoinfo.uid;
                   sp[3].Value = Allianceinfoinfo.pass;
                   sp[4].Value = Allianceinfoinfo.wid;

      return sp;
        }
        #endregion

        #region 增加一个对象FromReader

        /// <summary>
        /// Must be called on a reader positioned on a row. id is parsed through DataConverter.CLng.
        /// The other four columns are copied as text, so a DBNull becomes an empty string through
        /// ToString().
        /// </summary>
        private static M_Allianceinfo GetInfoFromReader(SqlDataReader rdr)
        {

                  M_Allianceinfo Allianceinfo=new  M_Allianceinfo();

                                                                       
                        Allianceinfo.id = DataConverter.CLng(rdr["id"].ToString());
                                                                          
                        Allianceinfo.alanceName = rdr["alanceName"].ToString();
                                                                          
                        Allianceinfo.uid = rdr["uid"].ToString();
                                                                          
                        Allianceinfo.pass = rdr["pass"].ToString();
                                                                          
                        Allianceinfo.wid = rdr["wid"].ToString();
                 
                 // The reader is closed here, inside the caller's using block, so nothing can read
                 // from it after this helper returns.
                 rdr.Close();
                 rdr.Dispose();
                 return Allianceinfo;
            }
        #endregion

        #region 增加一个对象FromDataTable

        /// <summary>
        /// Only the first row is mapped; if the table has no rows, the result is a model with
        /// default values.
        /// </summary>
        private static M_Allianceinfo GetInfoFromDataTable(DataTable Rowsinfo)
        {

            M_Allianceinfo Allianceinfo = new M_Allianceinfo(); 
             if(Rowsinfo.Rows.Count>0)
             {

                 Allianceinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());

                 Allianceinfo.alanceName = Rowsinfo.Rows[0]["alanceName"].ToString();

                 Allianceinfo.uid = Rowsinfo.Rows[0]["uid"].ToString();

                 Allianceinfo.pass = Rowsinfo.Rows[0]["pass"].ToString();

                 Allianceinfo.wid = Rowsinfo.Rows[0]["wid"].ToString();

             }
            return Allianceinfo;
        }
        #endregion
    }
}
