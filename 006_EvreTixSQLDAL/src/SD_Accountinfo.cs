/*
 * Reads and writes rows of the ZL_Accountinfo table for the ID_Accountinfo interface, turning
 * M_Accountinfo models into SQL parameters and query rows back into models. Inserts and full
 * updates both take their parameters from GetParameters, which binds one parameter per column.
 * Lookups by id or by user id map their single row through GetInfoFromReader. When no row matches,
 * they return a newly constructed model rather than null. List queries return a DataTable straight
 * from SqlHelper, and every value travels as a bound parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Accountinfo : ID_Accountinfo
    {
        public SD_Accountinfo()
        { }
        #region BasicMethod
        /// <summary>
        /// 增加对应资料
        /// </summary>		
        public int GetInsert(M_Accountinfo accountinfo)
        {
            // The trailing SELECT @@IDENTITY makes the batch's scalar result the identity
            // generated for the new row, and that value becomes the return value. The statement
            // never mentions @id, so the model's id has no effect here even though GetParameters
            // binds it.
            string sql = "INSERT INTO [dbo].[ZL_Accountinfo] ([BankOfDeposit],[NameOfDeposit],[Account],[Name],[CardID],[Lock],[UserId],[payId]) VALUES (@BankOfDeposit,@NameOfDeposit,@Account,@Name,@CardID,@Lock,@UserId,@payid);SELECT @@IDENTITY;";
            SqlParameter[] prams = GetParameters(accountinfo);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
        }
        /// <summary>
        /// 修改一条资料
        /// </summary>		
        public bool GetUpdate(M_Accountinfo accountinfo)
        {
            // The model's id picks the row, and every other listed column is overwritten with
            // whatever the model holds. A model with only some properties filled therefore writes
            // its unset values into the remaining columns.
            string sql = "UPDATE [dbo].[ZL_Accountinfo] SET [BankOfDeposit] = @BankOfDeposit,[NameOfDeposit] = @NameOfDeposit,[Account] = @Account,[Name] = @Name,[CardID] = @CardID,[Lock] = @Lock,[UserId] = @UserId,payid=@payid WHERE [id] = @id";
            SqlParameter[] prams = GetParameters(accountinfo);
            return SqlHelper.ExecuteSql(sql, prams);
        }
        /// <summary>
        /// 修改锁定状态
        /// </summary>		
        public bool GetUpdate(int id, int bind)
        {
            // Only Lock changes. The bind value is written as given, so the caller decides which
            // integer means locked.
            string sql = "UPDATE [dbo].[ZL_Accountinfo] SET [Lock] = @Lock WHERE [id] = @id";
            SqlParameter[] prams ={
					new SqlParameter("@Lock",bind),
					new SqlParameter("@id",id)};
            return SqlHelper.ExecuteSql(sql, prams);
        }
        /// <summary>
        /// 修改锁定状态
        /// </summary>		
        public bool GetUpdate(int id, int locked, string name)
        {
            // This works like the two-argument overload but also replaces Name in the same UPDATE,
            // so both columns change together or not at all.
            string sql = "UPDATE [dbo].[ZL_Accountinfo] SET [Lock] = @Lock,[Name] = @Name WHERE [id] = @id";
            SqlParameter[] prams ={
					new SqlParameter("@Lock",locked),
                    new SqlParameter("@Name",name),
					new SqlParameter("@id",id)};
            return SqlHelper.ExecuteSql(sql, prams);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>		
        public bool DeleteByGroupID(int id)
        {
            string sql = "DELETE FROM [dbo].[ZL_Accountinfo] WHERE [id] = @id";
            SqlParameter[] prams ={
					new SqlParameter("@id", SqlDbType.Int,4)			};
            prams[0].Value = id;
            return SqlHelper.ExecuteSql(sql, prams);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Accountinfo GetSelect(int id)
        {
            string sql = "SELECT [id],[BankOfDeposit],[NameOfDeposit],[Account],[Name],[CardID],[Lock],[UserId],[payid] FROM [dbo].[ZL_Accountinfo] WHERE [id] = @id";
            SqlParameter[] prams ={
					new SqlParameter("@id", SqlDbType.Int,4)			};
            prams[0].Value = id;
            // When no row is found or an exception is thrown, the using block disposes the reader.
            // When a row is found, GetInfoFromReader closes it first.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A miss yields an unfilled model instead of null, so callers must inspect its
                    // fields rather than test for null.
                    return new M_Accountinfo();
                }
            }
        }
        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string sql = "SELECT [id],[BankOfDeposit],[NameOfDeposit],[Account],[Name],[CardID],[Lock],[UserId],[payid] FROM [dbo].[ZL_Accountinfo]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        //通过UserId查询
        public M_Accountinfo GetSelectByuserId(int userId)
        {
            // Only the first row is mapped. If a user has several account rows, which one comes
            // first is not fixed, because the query has no ORDER BY.
            string sql = "SELECT [id],[BankOfDeposit],[NameOfDeposit],[Account],[Name],[CardID],[Lock],[UserId],[payid] FROM [dbo].[ZL_Accountinfo] WHERE userId=@userId";
            SqlParameter[] prams ={
					new SqlParameter("@userId", SqlDbType.Int,4)			};
            prams[0].Value = userId;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Accountinfo();
                }
            }
        }


     /// <summary>
     ///根据用户ID和银行名称查找
     /// </summary>
     /// <param name="userid"></param>
     /// <param name="bank"></param>
     /// <returns></returns>
        public DataTable GetSelectByCondi(int userid,string bank)
        {

            // WHERE 1=1 is always true, so each optional filter below can be appended with a
            // leading AND, whichever filters came before it.
            string sql = "SELECT * FROM ZL_Accountinfo WHERE 1=1";
            List<SqlParameter> sp = new List<SqlParameter>();
            // A userid of zero or less drops the user filter. For example, userid 5 with bank
            // "abc" gives "WHERE 1=1 AND userId=@userid AND BankOfDeposit LIKE @bank" with @bank
            // bound to "%abc%". Userid 0 with an empty bank returns every row.
            if (userid>0)
            {
                 sql+=" AND userId=@userid";
                 sp.Add(new SqlParameter("@userid", userid));
            }
            if (!String.IsNullOrEmpty(bank))
            {
                sql += " AND BankOfDeposit LIKE @bank";
                // The surrounding percent signs make this a substring match anywhere inside
                // BankOfDeposit, not an equality test.
                sp.Add(new SqlParameter("@bank", "%" + bank + "%"));
            }
               return  SqlHelper.ExecuteTable(CommandType.Text,sql,sp.ToArray());
        }






        /// <summary>
        /// 预设Parameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_Accountinfo Accountinfoinfo)
        {
            // GetInsert and GetUpdate share this array, and each statement uses the names it
            // needs. The declared sizes cap what is sent: with NVarChar 50, a 60-character Account
            // is sent as its first 50 characters.
            SqlParameter[] param ={
				new SqlParameter("@id", SqlDbType.Int,4),
				new SqlParameter("@BankOfDeposit", SqlDbType.NVarChar,50),
				new SqlParameter("@NameOfDeposit", SqlDbType.NVarChar,50),
				new SqlParameter("@Account", SqlDbType.NVarChar,50),
				new SqlParameter("@Name", SqlDbType.NVarChar,50),
				new SqlParameter("@CardID", SqlDbType.NVarChar,50),
				new SqlParameter("@Lock", SqlDbType.Int,4),
                new SqlParameter("@UserId", SqlDbType.Int,4),
                new SqlParameter("@payid", SqlDbType.Int, 4)};
            param[0].Value = Accountinfoinfo.id;
            param[1].Value = Accountinfoinfo.BankOfDeposit;
            param[2].Value = Accountinfoinfo.NameOfDeposit;
            param[3].Value = Accountinfoinfo.Account;
            param[4].Value = Accountinfoinfo.Name;
            param[5].Value = Accountinfoinfo.CardID;
            param[6].Value = Accountinfoinfo.Lock;
            param[7].Value = Accountinfoinfo.UserId;
            param[8].Value = Accountinfoinfo.PayId;
            return param;
        }
        /// <summary>
        /// 从SqlDataReader中读取数据到Model类
        /// </summary>
        private static M_Accountinfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_Accountinfo Accountinfoinfo = new M_Accountinfo();
            // Columns are read by name from the current row, so the calling query must select
            // every column named here.
            Accountinfoinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Accountinfoinfo.BankOfDeposit = rdr["BankOfDeposit"].ToString();
            Accountinfoinfo.NameOfDeposit = rdr["NameOfDeposit"].ToString();
            Accountinfoinfo.Account = rdr["Account"].ToString();
            Accountinfoinfo.Name = rdr["Name"].ToString();
            Accountinfoinfo.CardID = rdr["CardID"].ToString();
            Accountinfoinfo.Lock = DataConverter.CLng(rdr["Lock"].ToString());
            Accountinfoinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            Accountinfoinfo.PayId = DataConverter.CLng(rdr["PayId"]);
            // Closing here ends the reader for the caller as well. Mapping must therefore be the
            // last use of the reader, which is why callers return this result directly.
            rdr.Close();
            rdr.Dispose();
            return Accountinfoinfo;
        }
        /// <summary>
        /// 从DataTable中读取数据到Model类
        /// </summary>
        private static M_Accountinfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Accountinfo Accountinfoinfo = new M_Accountinfo();
            // Only the first row is used, and an empty table returns the model exactly as
            // constructed.
            if (Rowsinfo.Rows.Count > 0)
            {
                Accountinfoinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Accountinfoinfo.BankOfDeposit = Rowsinfo.Rows[0]["BankOfDeposit"].ToString();
                Accountinfoinfo.NameOfDeposit = Rowsinfo.Rows[0]["NameOfDeposit"].ToString();
                Accountinfoinfo.Account = Rowsinfo.Rows[0]["Account"].ToString();
                Accountinfoinfo.Name = Rowsinfo.Rows[0]["Name"].ToString();
                Accountinfoinfo.CardID = Rowsinfo.Rows[0]["CardID"].ToString();
                Accountinfoinfo.Lock = DataConverter.CLng(Rowsinfo.Rows[0]["Lock"].ToString());
                Accountinfoinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                Accountinfoinfo.PayId = DataConverter.CLng(Rowsinfo.Rows[0]["PayId"]);
            }
            return Accountinfoinfo;
        }
        #endregion
     
    }
}
