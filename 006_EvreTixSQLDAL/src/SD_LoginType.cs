/*
 * Reads and writes the two-column ZL_LoginType table (ID, Type) as M_LoginType objects through
 * SqlHelper. Insert and update share the parameter pair from GetParameters. GetSelect reads one
 * row via GetInfoFromReader, and Select_All returns the whole table as a DataTable.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	public class SD_LoginType: EvreTix.IDAL.ID_LoginType
	{
		public SD_LoginType()
		{}
		/// <summary>增加一条数据
		/// </summary>
		public int GetInsert(M_LoginType logintype)
		{
            // Unlike the other tables here, the ID is written from the object. The returned number
            // is whatever @@IDENTITY holds after the insert, converted by ObjectToInt32.
            const string strSql = @"INSERT INTO [dbo].[ZL_LoginType] ([ID],[Type]) VALUES (@ID,@Type);select @@IDENTITY";
			SqlParameter[] parm=GetParameters(logintype);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
		}

		/// <summary>修改一条数据
		/// </summary>
		public bool GetUpdate(M_LoginType logintype)
		{
            // Only Type changes, and ID selects the row to update.
            const string strSql = @"UPDATE [dbo].[ZL_LoginType] SET [Type] = @Type WHERE [ID] = @ID";
			SqlParameter[] parm=GetParameters(logintype);
            return SqlHelper.ExecuteSql(strSql, parm);
		}

		/// <summary>删除一条数据
		/// </summary>
		public bool DeleteByGroupID(int ID)
		{
            const string strSql = @"DELETE FROM [dbo].[ZL_LoginType] WHERE [ID] = @ID";
			SqlParameter[] parm= new SqlParameter[]{
						new SqlParameter("@ID",SqlDbType.Int,4)};
			// The row is matched on its primary key ID.
			parm[0].Value=ID; return SqlHelper.ExecuteSql(strSql,parm);
		}
		/// <summary>得到一个实体
		/// </summary>
		public M_LoginType GetSelect(int ID)
		{
           const string strSql = "SELECT [ID],[Type] FROM [dbo].[ZL_LoginType] WHERE [ID] = @ID";
		   SqlParameter[] parm = {
		 new SqlParameter("@ID", SqlDbType.Int,4)};parm[0].Value=ID;
		   using(SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // An ID with no row yields a default-valued M_LoginType, never null.
                    return new M_LoginType();
                }
            }
		}
	
		/// <summary>得到全部列表
		/// </summary>
		public DataTable Select_All()
		{
		  const string strSql = "SELECT [ID],[Type] FROM [dbo].[ZL_LoginType]";
		  return  SqlHelper.ExecuteTable(CommandType.Text, strSql,null);
		}
		private static SqlParameter[] GetParameters(M_LoginType  LoginTypeinfo)
        {
           SqlParameter[] prams = { 
									   new SqlParameter("@ID",SqlDbType.Int,4),
									    new SqlParameter("@Type",SqlDbType.NVarChar,50)};
              prams[0].Value=LoginTypeinfo.ID;
              prams[1].Value=LoginTypeinfo.Type;
            return prams;
        }
		/// <summary>
		/// The reader is closed here, so GetSelect's using block disposes an already-closed reader.
		/// </summary>
		private static M_LoginType GetInfoFromReader(SqlDataReader rdr)
        {
            M_LoginType LoginTypeinfo = new M_LoginType();
            LoginTypeinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            LoginTypeinfo.Type = rdr["Type"].ToString();
            rdr.Close();rdr.Dispose();
            return LoginTypeinfo;
        }
		/// <summary>
		/// Only the first row is mapped, and an empty table gives a default-valued object.
		/// </summary>
		private static M_LoginType GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_LoginType LoginTypeinfo = new M_LoginType();
			if (Rowsinfo.Rows.Count>0)
			{
				LoginTypeinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				LoginTypeinfo.Type = Rowsinfo.Rows[0]["Type"].ToString();
			}
			return LoginTypeinfo;
		}
	}
}
