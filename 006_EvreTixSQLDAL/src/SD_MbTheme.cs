/*
 * Reads and writes rows of the ZL_MbTheme table as M_MbTheme models, running every statement
 * through SqlHelper. Inserts and full updates share one parameter array from GetParameters.
 * Single-row reads map the first reader row through GetInfoFromReader and return a fresh empty
 * model, not null, when nothing matches. Narrower updates change only the isUse flag or TopicNum
 * of one row by id. List queries return DataTables ordered by CreateTime or by Attention, some
 * built by appending caller text or numbers to the SQL.
 */
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 类名：SD_MbTheme
	/// </summary>
	public class SD_MbTheme : EvreTix.IDAL.ID_MbTheme
	{
		#region 构造函数
		public SD_MbTheme()
		{
		}
		#endregion

		#region 添加数据

		public int GetInsert(EvreTix.Model.M_MbTheme mbtheme)
		{
			string strSql = "INSERT INTO [dbo].[ZL_MbTheme] ([ThemeCon],[ClassId],[Attention],[Recommon],[Hot],[CreateTime],[TopicNum],[Creater],[isUse],[Title],[imgUrl]) VALUES (@ThemeCon,@ClassId,@Attention,@Recommon,@Hot,@CreateTime,@TopicNum,@Creater,@isUse,@Title,@imgUrl);select @@IDENTITY";
			System.Data.SqlClient.SqlParameter[] parameters = GetParameters(mbtheme);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(System.Data.CommandType.Text, strSql, parameters));
		}

		#endregion

		#region 更新数据

		/// <summary>
		/// Overwrites all eleven data columns of the row whose Id equals mbtheme.Id, using the same
		/// parameter array as GetInsert; the boolean comes straight from SqlHelper.ExecuteSql.
		/// </summary>
		public bool GetUpdate(EvreTix.Model.M_MbTheme mbtheme)
		{
			string strSql = "UPDATE [dbo].[ZL_MbTheme] SET [ThemeCon] = @ThemeCon,[ClassId] = @ClassId,[Attention] = @Attention,[Recommon] = @Recommon,[Hot] = @Hot,[CreateTime] = @CreateTime,[TopicNum] = @TopicNum,[Creater] = @Creater,[isUse]=@isUse,[Title]=@Title,[imgUrl]=@imgUrl WHERE [Id] = @Id";
			System.Data.SqlClient.SqlParameter[] parameters = GetParameters(mbtheme);
			return SqlHelper.ExecuteSql(strSql, parameters);
		}
		/// <summary>
		/// Changes only the isUse column of the row with this id and leaves its other columns as
		/// stored.
		/// </summary>
		public bool GetUpdate(int id, int val)
		{
			string strSql = "UPDATE [dbo].[ZL_MbTheme] SET [isUse]=@isUse WHERE [id] = @id";
			System.Data.SqlClient.SqlParameter[] parameters = { new System.Data.SqlClient.SqlParameter("isUse", val), new System.Data.SqlClient.SqlParameter("id", id) };
			return SqlHelper.ExecuteSql(strSql, parameters);
		}
		/// <summary>
		/// Sets TopicNum to num as given rather than adding to the stored count, so callers must
		/// pass the final total.
		/// </summary>
		public bool GetUpdateNum(int id, int num)
		{
			string strSql = "UPDATE [dbo].[ZL_MbTheme] SET [TopicNum]=@TopicNum WHERE [id] = @id";
			System.Data.SqlClient.SqlParameter[] parameters = { new System.Data.SqlClient.SqlParameter("TopicNum", num), new System.Data.SqlClient.SqlParameter("id", id) };
			return SqlHelper.ExecuteSql(strSql, parameters);
		}
		#endregion

		#region 删除数据

		/// <summary>
		/// Deletes the single row whose Id equals the argument.
		/// </summary>
		public bool DeleteByGroupID(int Id)
		{
			string strSql = "DELETE FROM [dbo].[ZL_MbTheme] WHERE [Id] = @Id";
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = Id;
			return SqlHelper.ExecuteSql(strSql, parameters);
		}

		#endregion

		#region 绑定数据
		/// <summary>
		/// Returns the model for the matching row, or a new M_MbTheme with default field values
		/// when no row has this Id. Callers therefore never get null and must test the fields to
		/// see whether a row was found.
		/// </summary>
		public EvreTix.Model.M_MbTheme GetSelect(int Id)
		{
			string strSql = "SELECT [Id],[ThemeCon],[ClassId],[Attention],[Recommon],[Hot],[CreateTime],[TopicNum],[Creater],[isUse],[Title],[imgUrl] FROM [dbo].[ZL_MbTheme] WHERE [Id] = @Id";
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = Id;
			using (System.Data.SqlClient.SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, strSql, parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new EvreTix.Model.M_MbTheme();
				}
			}

		}
		/// <summary>
		/// Same lookup keyed on ThemeCon, sent as NVarChar(50); if several rows share the text,
		/// only the first row the reader returns is mapped.
		/// </summary>
		public EvreTix.Model.M_MbTheme GetSelect(string themeCon)
		{
			string strSql = "SELECT [Id],[ThemeCon],[ClassId],[Attention],[Recommon],[Hot],[CreateTime],[TopicNum],[Creater],[isUse],[Title],[imgUrl] FROM [dbo].[ZL_MbTheme] WHERE [ThemeCon] = @ThemeCon";
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@ThemeCon", System.Data.SqlDbType.NVarChar, 50);
			parameters[0].Value = themeCon;
			using (System.Data.SqlClient.SqlDataReader rdr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, strSql, parameters))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new EvreTix.Model.M_MbTheme();
				}
			}
		}
		#endregion

		#region 获取DataTable
		public System.Data.DataTable Select_All()
		{
			// Passes null parameters because the statement has no placeholders; rows come newest
			// CreateTime first.
			string strSql = "SELECT [Id],[ThemeCon],[ClassId],[Attention],[Recommon],[Hot],[CreateTime],[TopicNum],[Creater],[isUse],[Title],[imgUrl] FROM [dbo].[ZL_MbTheme] ORDER BY [CreateTime] DESC";
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, strSql, null);
		}
		/// <summary>
		/// where_con is pasted directly before ORDER BY, so it must carry its own WHERE keyword and
		/// a trailing space. order_con follows the fixed sort key, so it should begin with a comma;
		/// for example, "WHERE ClassId=3 " and ",Id DESC" give SELECT * FROM ZL_MbTheme WHERE
		/// ClassId=3 ORDER BY [CreateTime] DESC ,Id DESC.
		/// </summary>
		public System.Data.DataTable Select_con(string where_con, string order_con)
		{
			string strSql = "SELECT * FROM ZL_MbTheme " + where_con + "ORDER BY [CreateTime] DESC " + order_con;
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, strSql, null);
		}
		/// <summary>
		/// A count of zero or less means no TOP limit, and Hot or Recommon of -1 or less leaves
		/// that column unfiltered. The constant 1=1 lets each filter be appended with AND whichever
		/// ones apply. Example: count 5, Hot 1, Recommon -1 yields SELECT TOP 5 * FROM ZL_MbTheme
		/// WHERE 1=1 AND Hot=1 ORDER BY [Attention] DESC,[CreateTime] DESC.
		/// </summary>
		public System.Data.DataTable SelectOrderAtten(int count, int Hot, int Recommon)
		{
			string strSql = "";
			if (count > 0)
			{
				strSql = "SELECT TOP " + count + " * FROM ZL_MbTheme WHERE 1=1 ";
				if (Hot > -1)
				{
					strSql += " AND Hot=" + Hot;
				}
				if (Recommon > -1)
				{
					strSql += " AND Recommon=" + Recommon;
				}
				strSql += " ORDER BY [Attention] DESC,[CreateTime] DESC";
			}
			else
			{
				strSql = "SELECT * FROM ZL_MbTheme WHERE 1=1 ";
				if (Hot > -1)
				{
					strSql += " AND Hot=" + Hot;
				}
				if (Recommon > -1)
				{
					strSql += " AND Recommon=" + Recommon;
				}
				strSql += " ORDER BY [Attention] DESC,[CreateTime] DESC";
			}
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, strSql, null);

		}
		public System.Data.DataTable SelectCity(string Cityname, int num)
		{
			string tops = "";
			// A num of -1 or less returns every match; any other value becomes a TOP clause, so
			// num 0 yields no rows and num 3 yields "top 3 ".
			if (num > -1)
			{
				tops = "top " + num + " ";
			}
			// Joins each theme to its creator's ZL_UserBase row through Creater = UserID and keeps
			// themes whose creator's County equals the parameter. County and Province are added to
			// the theme columns, and the newest themes come first.
			string sqlstr = "SELECT " + tops + " ZL_MbTheme.*, ZL_UserBase.County, ZL_UserBase.Province " +
				" FROM ZL_UserBase INNER JOIN " +
				" ZL_MbTheme ON ZL_UserBase.UserID = ZL_MbTheme.Creater " +
				" WHERE ZL_UserBase.County = @cityname order by ZL_MbTheme.CreateTime desc ";
			System.Data.SqlClient.SqlParameter[] param ={ new System.Data.SqlClient.SqlParameter("@cityname", System.Data.SqlDbType.NVarChar) };
			param[0].Value = Cityname;
			return SqlHelper.ExecuteTable(System.Data.CommandType.Text, sqlstr, param);
		}
		#endregion

		#region 参数赋值

		/// <summary>
		/// Builds the twelve parameters in fixed order with Id first, for both GetInsert and
		/// GetUpdate. A column added to either statement needs a matching parameter here; NVarChar
		/// sizes are 50 for ThemeCon and 255 for Title and imgUrl.
		/// </summary>
		private static System.Data.SqlClient.SqlParameter[] GetParameters(EvreTix.Model.M_MbTheme MbThemeinfo)
		{
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[12];
			parameters[0] = new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int, 4);
			parameters[0].Value = MbThemeinfo.Id;
			parameters[1] = new System.Data.SqlClient.SqlParameter("@ThemeCon", System.Data.SqlDbType.NVarChar, 50);
			parameters[1].Value = MbThemeinfo.ThemeCon;
			parameters[2] = new System.Data.SqlClient.SqlParameter("@ClassId", System.Data.SqlDbType.Int, 4);
			parameters[2].Value = MbThemeinfo.ClassId;
			parameters[3] = new System.Data.SqlClient.SqlParameter("@Attention", System.Data.SqlDbType.Int, 4);
			parameters[3].Value = MbThemeinfo.Attention;
			parameters[4] = new System.Data.SqlClient.SqlParameter("@Recommon", System.Data.SqlDbType.Int, 4);
			parameters[4].Value = MbThemeinfo.Recommon;
			parameters[5] = new System.Data.SqlClient.SqlParameter("@Hot", System.Data.SqlDbType.Int, 4);
			parameters[5].Value = MbThemeinfo.Hot;
			parameters[6] = new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 8);
			parameters[6].Value = MbThemeinfo.CreateTime;
			parameters[7] = new System.Data.SqlClient.SqlParameter("@TopicNum", System.Data.SqlDbType.Int, 4);
			parameters[7].Value = MbThemeinfo.TopicNum;
			parameters[8] = new System.Data.SqlClient.SqlParameter("@Creater", System.Data.SqlDbType.Int, 4);
			parameters[8].Value = MbThemeinfo.Creater;
			parameters[9] = new System.Data.SqlClient.SqlParameter("@isUse", System.Data.SqlDbType.Int, 4);
			parameters[9].Value = MbThemeinfo.IsUse;
			parameters[10] = new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 255);
			parameters[10].Value = MbThemeinfo.Title;
			parameters[11] = new System.Data.SqlClient.SqlParameter("@imgUrl", System.Data.SqlDbType.NVarChar, 255);
			parameters[11].Value = MbThemeinfo.imgUrl;
			return parameters;
		}

		#endregion

		#region 获取对像

		/// <summary>
		/// Maps the reader's current row, so the caller must already have called Read and got true.
		/// The method then closes and disposes the reader itself, so no further rows can be read
		/// after it returns. Numeric columns go through ToString and DataConverter.CLng, and
		/// CreateTime through DataConverter.CDate.
		/// </summary>
		private static EvreTix.Model.M_MbTheme GetInfoFromReader(System.Data.SqlClient.SqlDataReader rdr)
		{
			EvreTix.Model.M_MbTheme InfoMbTheme = new EvreTix.Model.M_MbTheme();
			InfoMbTheme.Id = EvreTix.Common.DataConverter.CLng(rdr["Id"].ToString());
			InfoMbTheme.ThemeCon = rdr["ThemeCon"].ToString();
			InfoMbTheme.ClassId = EvreTix.Common.DataConverter.CLng(rdr["ClassId"].ToString());
			InfoMbTheme.Attention = EvreTix.Common.DataConverter.CLng(rdr["Attention"].ToString());
			InfoMbTheme.Recommon = EvreTix.Common.DataConverter.CLng(rdr["Recommon"].ToString());
			InfoMbTheme.Hot = EvreTix.Common.DataConverter.CLng(rdr["Hot"].ToString());
			InfoMbTheme.CreateTime = EvreTix.Common.DataConverter.CDate(rdr["CreateTime"].ToString());
			InfoMbTheme.TopicNum = EvreTix.Common.DataConverter.CLng(rdr["TopicNum"].ToString());
			InfoMbTheme.Creater = EvreTix.Common.DataConverter.CLng(rdr["Creater"].ToString());
			InfoMbTheme.IsUse = EvreTix.Common.DataConverter.CLng(rdr["IsUse"].ToString());
			InfoMbTheme.Title = rdr["Title"].ToString();
			InfoMbTheme.imgUrl = rdr["imgUrl"].ToString();
			rdr.Close();
			rdr.Dispose();
			return InfoMbTheme;
		}

		/// <summary>
		/// Maps only the first row of the table; an empty table gives a new model with default
		/// values.
		/// </summary>
		private static EvreTix.Model.M_MbTheme GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
		{
			EvreTix.Model.M_MbTheme InfoMbTheme = new EvreTix.Model.M_MbTheme();
			if (Rowsinfo.Rows.Count> 0)
			{
				InfoMbTheme.Id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Id"].ToString());
				InfoMbTheme.ThemeCon = Rowsinfo.Rows[0]["ThemeCon"].ToString();
				InfoMbTheme.ClassId = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ClassId"].ToString());
				InfoMbTheme.Attention = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Attention"].ToString());
				InfoMbTheme.Recommon = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Recommon"].ToString());
				InfoMbTheme.Hot = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Hot"].ToString());
				InfoMbTheme.CreateTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
				InfoMbTheme.TopicNum = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["TopicNum"].ToString());
				InfoMbTheme.Creater = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Creater"].ToString());
				InfoMbTheme.IsUse = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["IsUse"].ToString());
				InfoMbTheme.Title = Rowsinfo.Rows[0]["Title"].ToString();
				InfoMbTheme.imgUrl = Rowsinfo.Rows[0]["imgUrl"].ToString();
			}
			 return InfoMbTheme;
		}

		#endregion

	}

}
