/*
 * Reads and writes ZL_Keyword rows with inline parameterized SQL, for the ID_Keyword interface.
 * Each row holds a tag, a count, three timestamps and free text. Insert and update share
 * GetParameters, and the insert returns the new identity. The lookups by id or by exact Tag
 * convert the first reader row with GetInfoFromReader and otherwise return an empty M_Keyword.
 * GetDelect builds a DELETE that gets a filter only for each argument given, while GetCount and
 * Select_All cover the whole table.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Keyword:ID_Keyword
    {

        #region 添加一条记录
        public int GetInsert(M_Keyword keyword)
        {

            string strSql =@"INSERT INTO [dbo].[ZL_Keyword] ([Tag],[count],[SeachData],[StorageData],[otherinfo],[UpdateTime]) 
	                                VALUES (@Tag,@count,@SeachData,@StorageData,@otherinfo,@UpdateTime);select @@IDENTITY";

                      SqlParameter[] param = GetParameters(keyword);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param)); 

        }
        #endregion

        #region 修改一条记录

        /// <summary>
        /// All six data columns are overwritten from the model for the row whose id matches.
        /// </summary>
        public  bool GetUpdate(M_Keyword keyword)
        {

            string strSql=@"UPDATE [dbo].[ZL_Keyword] 
         SET [Tag] = @Tag,[count] = @count,[SeachData] = @SeachData,[StorageData] = @StorageData,[otherinfo] = @otherinfo,[UpdateTime] = @UpdateTime  WHERE [id] = @id";

            SqlParameter[] param = GetParameters(keyword);
            return SqlHelper.ExecuteSql(strSql, param);
      
        }
        #endregion
        
        #region 删除一条记录

         /// <summary>
         /// Despite its name, the method deletes by the [id] column.
         /// </summary>
         public bool DeleteByGroupID(int id)
        {
            
            string strSql=@"DELETE FROM [dbo].[ZL_Keyword] WHERE [id] = @id";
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
        public M_Keyword GetSelect(int id)
        {
             
	        string strSql=@"SELECT [id],[Tag],[count],[SeachData],[StorageData],[otherinfo],[UpdateTime] 
			        FROM [dbo].[ZL_Keyword] WHERE [id] = @id";
      
                    SqlParameter[] param = {
											   new SqlParameter("@id",SqlDbType.Int,4)
										
										   }; 
			param[0].Value = id; 
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text,strSql,param))
			{
			if (rdr.Read())
                {
                   return  GetInfoFromReader(rdr);
                } 
                   return new M_Keyword();
			}
        }
        #endregion

        #region 根据热词关键字返回记录
        /// <summary>
        /// 根据热词关键字返回记录
        /// </summary>
        public M_Keyword GetSelect(string keyword)
        {
            
	        // This overload matches Tag exactly as NVarChar(50). If several rows share a tag, only
	        // the first row returned is converted.
	        string strSql=@"SELECT [id],[Tag],[count],[SeachData],[StorageData],[otherinfo],[UpdateTime] 
              FROM [dbo].[ZL_Keyword] WHERE [Tag] = @Tag";

                    SqlParameter[] param = {
											   new SqlParameter("@Tag",SqlDbType.NVarChar,50)
										
										   }; 
			param[0].Value = keyword;
			// The reader is disposed by the using block on both return paths.
			using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text,strSql,param))
			{
			if (rdr.Read())
                {
                   return  GetInfoFromReader(rdr);
                } 
                   return new M_Keyword();
			}
        }
        #endregion

        #region 根据当前条件返回记录
        /// <summary>
        /// 根据当前条件返回记录
        /// </summary>
        public  DataTable Select_All()
        {
            string strSql=@"SELECT [id],[Tag],[count],[SeachData],[StorageData],[otherinfo],[UpdateTime] FROM [dbo].[ZL_Keyword]";

           // Returns the unconverted table with the same seven columns the single-row lookups
           // read.
           return SqlHelper.ExecuteTable(CommandType.Text,strSql);
   
        }
        #endregion

        /// <summary>
        /// 返回总数
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // COUNT(1) counts every row, so the result is the table's total size.
            string sql="SELECT COUNT(1) FROM ZL_Keyword";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,sql));
        }
        /// <summary>
        /// 删除关键字
        /// </summary>
        /// <returns></returns>
        public bool GetDelect(int count,string StorageData,string Updatetime)
        {
            // "WHERE 1=1" lets each optional filter be appended with " AND". When count <= 0 and
            // both strings are null or empty, no filter is added and every row is deleted.
            string str = "DELETE FROM ZL_Keyword WHERE 1=1";
            List<SqlParameter> param = new List<SqlParameter>();
            // Only a positive count adds a bound. For example, count = 5 limits the delete to rows
            // whose count is 5 or less.
            if (count>0){ 
                str+=" AND count<=@count";
                param.Add(new SqlParameter("@count", count));
   	        }
            if (!string.IsNullOrEmpty(StorageData))
            {
                str += " AND StorageData <=@StorageData";
                // The date text is converted with DataConverter.CDate before it is bound, so the
                // comparison runs on a date value.
                param.Add(new SqlParameter("@StorageData", DataConverter.CDate(StorageData)));
            }
            if (!string.IsNullOrEmpty(Updatetime))
            {
                str += " AND UpdateTime<=@UpdateTime";
                param.Add(new SqlParameter("@UpdateTime", DataConverter.CDate(Updatetime)));
            }
            // The filters are joined with AND, so a row is deleted only when it is within every
            // bound that was given.
            return SqlHelper.ExecuteSql(str, param.ToArray());
        }

        #region SqlParameter数组
        private static SqlParameter[] GetParameters(M_Keyword Keywordinfo)
        {
           // The three timestamps are declared as DateTime with size 8, and otherinfo is limited
           // to 255 characters.
           SqlParameter[] sp={
                              new SqlParameter("@id",SqlDbType.Int,4),
                              new SqlParameter("@Tag",SqlDbType.NVarChar,50),
                              new SqlParameter("@count",SqlDbType.Int,4),
                              new SqlParameter("@SeachData",SqlDbType.DateTime,8),
                              new SqlParameter("@StorageData",SqlDbType.DateTime,8),
                              new SqlParameter("@otherinfo",SqlDbType.NVarChar,255),
                              new SqlParameter("@UpdateTime",SqlDbType.DateTime,8)
                              };
                                                     
                   sp[0].Value = Keywordinfo.id;
                   sp[1].Value = Keywordinfo.Tag;
                   sp[2].Value = Keywordinfo.count;
                   sp[3].Value = Keywordinfo.SeachData;
                   sp[4].Value = Keywordinfo.StorageData;
                   sp[5].Value = Keywordinfo.otherinfo;
                   sp[6].Value = Keywordinfo.UpdateTime;

      return sp;
        }
        #endregion

        #region 增加一个对象FromReader

        /// <summary>
        /// Must be called on a reader positioned on a row. Numbers and dates are parsed from the
        /// column's text, so a DBNull reaches DataConverter as an empty string.
        /// </summary>
        private static M_Keyword GetInfoFromReader(SqlDataReader rdr)
        {

                  M_Keyword Keyword=new  M_Keyword();

                                                                       
                        Keyword.id = DataConverter.CLng(rdr["id"].ToString());
                                                                          
                        Keyword.Tag = rdr["Tag"].ToString();
                                                                          
                        Keyword.count = DataConverter.CLng(rdr["count"].ToString());
                                                                          
                        Keyword.SeachData = DataConverter.CDate(rdr["SeachData"].ToString());
                                                                          
                        Keyword.StorageData = DataConverter.CDate(rdr["StorageData"].ToString());
                                                                          
                        Keyword.otherinfo = rdr["otherinfo"].ToString();
                                                                          
                        Keyword.UpdateTime = DataConverter.CDate(rdr["UpdateTime"].ToString());
                 
                 // The reader is closed inside the caller's using block, so it is finished once
                 // this returns.
                 rdr.Close();
                 rdr.Dispose();
                 return Keyword;
            }
        #endregion

        #region 增加一个对象FromDataTable

        /// <summary>
        /// Only the first row is mapped; an empty table gives a model with default values.
        /// </summary>
        private static M_Keyword GetInfoFromDataTable(DataTable Rowsinfo)
        {

            M_Keyword Keyword = new M_Keyword(); 
             if(Rowsinfo.Rows.Count>0)
             {

                 Keyword.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());

                 Keyword.Tag = Rowsinfo.Rows[0]["Tag"].ToString();

                 Keyword.count = DataConverter.CLng(Rowsinfo.Rows[0]["count"].ToString());

                 Keyword.SeachData = DataConverter.CDate(Rowsinfo.Rows[0]["SeachData"].ToString());

                 Keyword.StorageData = DataConverter.CDate(Rowsinfo.Rows[0]["StorageData"].ToString());

                 Keyword.otherinfo = Rowsinfo.Rows[0]["otherinfo"].ToString();

                 Keyword.UpdateTime = DataConverter.CDate(Rowsinfo.Rows[0]["UpdateTime"].ToString());

             }
            return Keyword;
        }
        #endregion
    }
}
