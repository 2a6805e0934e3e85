/*
 * Maps rows of ZL_BBS_Links to M_BBS_Links objects and back through parameterized SQL run by
 * PlugHelper. Insert and update both take their parameters from GetParameters, which binds the
 * model's properties by name to the @-placeholders in each statement. GetSelect reads one row with
 * a data reader and hands it to GetInfoFromReader. Select_All returns every row as a DataTable
 * ordered by SortOrder.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
/**
* 数据层 - 友情链接管理层
* 表名：ZL_BBS_Links
* 说明：数据层
*/
namespace EvreTix.SQLDAL
{
	public class SD_BBS_Links:ID_BBS_Links
	{
		
		
		#region 构造函数
		public SD_BBS_Links()
		{
		
		}
		#endregion

		#region ID_BBS_Links数据层基本接口函数-增删改查

		/// <summary>
		/// 增加记录
		/// </summary>
		public int GetInsert(M_BBS_Links bbslinks)
		{
			string sql="INSERT INTO [dbo].[ZL_BBS_Links] ([Name],[URL],[Logo],[Intro],[SortOrder]) VALUES (@Name,@URL,@Logo,@Intro,@SortOrder)";
			// GetParameters also fills @LinkID from the model, but the INSERT does not reference
			// it, so the model's LinkID has no effect on the new row.
			SqlParameter[] sp = GetParameters(bbslinks);
			return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sql,sp));
		}

		/// <summary>
		/// 更新记录
 		/// </summary>
		public bool GetUpdate(M_BBS_Links bbslinks)
		{
			string sql="UPDATE [dbo].[ZL_BBS_Links] SET [Name] = @Name,[URL] = @URL,[Logo] = @Logo,[Intro] = @Intro,[SortOrder] = @SortOrder WHERE [LinkID] = @LinkID";
			// The same six-parameter array serves here, and @LinkID in the WHERE clause picks the
			// row. The model must therefore carry the LinkID of an existing record; a LinkID that
			// matches no row changes nothing.
			SqlParameter[] sp = GetParameters(bbslinks);
			return PlugHelper.ExecuteSql(sql, sp);
		}	
		
		/// <summary>
		/// 根据主键，删除记录
		/// </summary>
		public bool DeleteByGroupID(int LinkID)
		{
			string sql="DELETE FROM [dbo].[ZL_BBS_Links] WHERE [LinkID] = @LinkID";
			SqlParameter[] ZL_BBS_LinksParm ={
			new SqlParameter("@LinkID",SqlDbType.Int,4)};
			ZL_BBS_LinksParm[0].Value=LinkID;
			return PlugHelper.ExecuteSql(sql, ZL_BBS_LinksParm);
		}

		/// <summary>
		/// 根据主键，返回一条记录
		/// </summary>
		public M_BBS_Links GetSelect(int LinkID)
		{
			string sql="SELECT [LinkID],[Name],[URL],[Logo],[Intro],[SortOrder] FROM [dbo].[ZL_BBS_Links] WHERE [LinkID] = @LinkID";
			SqlParameter[] ZL_BBS_LinksParm ={
			new SqlParameter("@LinkID",SqlDbType.Int,4)};
			ZL_BBS_LinksParm[0].Value=LinkID;
			using(SqlDataReader rdr=PlugHelper.ExecuteReader(CommandType.Text,sql,ZL_BBS_LinksParm))
			{
				// Only the first row is read. When no row matches, a new M_BBS_Links is returned
				// instead of null, so callers get default property values and need no null check.
				if(rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_BBS_Links();
				}
			}
		}		   
		
		/// <summary>
		/// 返回所有记录
		/// </summary>
		public DataTable Select_All()
		{
			// Rows come back ascending by SortOrder. Rows with equal SortOrder have no set order
			// among themselves.
			string sql="SELECT [LinkID],[Name],[URL],[Logo],[Intro],[SortOrder] FROM [dbo].[ZL_BBS_Links] order by SortOrder";
			return PlugHelper.ExecuteTable(CommandType.Text,sql,null);
		}


		#endregion

		#region Parameters

		private static SqlParameter[] GetParameters(M_BBS_Links BBS_Linksinfo)
		{
			SqlParameter[] BBS_LinksParm ={
				new SqlParameter("@LinkID",SqlDbType.Int,4),
				new SqlParameter("@Name",SqlDbType.NVarChar,255),
				new SqlParameter("@URL",SqlDbType.NVarChar,255),
				new SqlParameter("@Logo",SqlDbType.NVarChar,255),
				new SqlParameter("@Intro",SqlDbType.NVarChar,255),
				new SqlParameter("@SortOrder",SqlDbType.Int,4)};
			BBS_LinksParm[0].Value = BBS_Linksinfo.LinkID;
			BBS_LinksParm[1].Value = BBS_Linksinfo.Name;
			BBS_LinksParm[2].Value = BBS_Linksinfo.URL;
			BBS_LinksParm[3].Value = BBS_Linksinfo.Logo;
			BBS_LinksParm[4].Value = BBS_Linksinfo.Intro;
			BBS_LinksParm[5].Value = BBS_Linksinfo.SortOrder;
			return BBS_LinksParm;
		}
		
		private static M_BBS_Links GetInfoFromReader(SqlDataReader rdr)
		{
			M_BBS_Links BBS_Linksinfo = new M_BBS_Links();
			// Numeric columns go to text and back through DataConverter.CLng. String columns use
			// ToString, which turns a DBNull into an empty string.
			BBS_Linksinfo.LinkID = DataConverter.CLng(rdr["LinkID"].ToString());
			BBS_Linksinfo.Name = rdr["Name"].ToString();
			BBS_Linksinfo.URL = rdr["URL"].ToString();
			BBS_Linksinfo.Logo = rdr["Logo"].ToString();
			BBS_Linksinfo.Intro = rdr["Intro"].ToString();
			BBS_Linksinfo.SortOrder = DataConverter.CLng(rdr["SortOrder"].ToString());
			// The reader is closed here, before GetSelect's using block ends, so no further rows
			// can be read after the first one is mapped.
			rdr.Close();
			rdr.Dispose();
			return BBS_Linksinfo;
		}
		
		private static M_BBS_Links GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_BBS_Links BBS_Linksinfo = new M_BBS_Links();
			if (Rowsinfo.Rows.Count > 0)
			{
				BBS_Linksinfo.LinkID = DataConverter.CLng(Rowsinfo.Rows[0]["LinkID"].ToString());
				BBS_Linksinfo.Name = Rowsinfo.Rows[0]["Name"].ToString();
				BBS_Linksinfo.URL = Rowsinfo.Rows[0]["URL"].ToString();
				BBS_Linksinfo.Logo = Rowsinfo.Rows[0]["Logo"].ToString();
				BBS_Linksinfo.Intro = Rowsinfo.Rows[0]["Intro"].ToString();
				BBS_Linksinfo.SortOrder = DataConverter.CLng(Rowsinfo.Rows[0]["SortOrder"].ToString());
			}
			return BBS_Linksinfo;
		}
		#endregion
	}
}
