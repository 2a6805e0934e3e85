/*
 * Gives create, read, update and delete access to ZL_CreateJS rows through SqlHelper, mapping each
 * row to and from M_CreateJS. Insert and update share GetParameters, which binds all seven
 * columns; the update uses id as its key. GetSelect reads one row by id through GetInfoFromReader
 * and returns an empty model on a miss, while Select_All returns the whole table as a DataTable.
 */
namespace EvreTix.SQLDAL
{
	using System.Data;
	using System.Data.SqlClient;
	using EvreTix.Common;
	using EvreTix.IDAL;
	using EvreTix.Model;
	public class SD_CreateJS :ID_CreateJS
	{
		public SD_CreateJS()
		{

		}
        public int GetInsert(M_CreateJS createjs)
		{
            string strSql = "INSERT INTO [dbo].[ZL_CreateJS] ([Jsname],[JsReadme],[ContentType],[JsFileName],[JsType],[JsXmlContent]) VALUES (@Jsname,@JsReadme,@ContentType,@JsFileName,@JsType,@JsXmlContent);select @@IDENTITY";
			// GetParameters also binds @id, which the INSERT does not name, so the model's id is
			// ignored here and the key comes back from the trailing select @@IDENTITY.
			SqlParameter[] sqlParams=GetParameters(createjs);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,strSql,sqlParams));
		}
		/// <summary>
		/// Overwrites all six data columns of the row whose id equals createjs.id, so the model
		/// must carry that key. The result is whatever SqlHelper.ExecuteSql reports.
		/// </summary>
		public bool GetUpdate(M_CreateJS createjs)
		{
            string strSql = "UPDATE [dbo].[ZL_CreateJS] SET [Jsname] = @Jsname,[JsReadme] = @JsReadme,[ContentType] = @ContentType,[JsFileName] = @JsFileName,[JsType] = @JsType,[JsXmlContent] = @JsXmlContent WHERE [id] = @id";
			SqlParameter[] sqlParams=GetParameters(createjs);
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		/// <summary>
		/// Deletes the single row whose id equals the argument.
		/// </summary>
		public bool DeleteByGroupID(int id)
		{
            string strSql = "DELETE FROM [dbo].[ZL_CreateJS] WHERE [id] = @id";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@id", SqlDbType.Int, 4); sqlParams[0].Value = id;
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		public M_CreateJS GetSelect(int id)
		{
            string strSql = "SELECT [id],[Jsname],[JsReadme],[ContentType],[JsFileName],[JsType],[JsXmlContent] FROM [dbo].[ZL_CreateJS] WHERE [id] = @id";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@id", SqlDbType.Int, 4); sqlParams[0].Value = id;
            // The using block disposes the reader on both paths, even though GetInfoFromReader has
            // already closed it on the hit path.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams))
			{
				if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}	
				else
				{
                    // A miss yields a new M_CreateJS rather than null, so callers can only tell a
                    // miss apart by its field values.
                    return new M_CreateJS();
				}			
			}
		}
		public DataTable Select_All()
		{
			string strSql="SELECT [id],[Jsname],[JsReadme],[ContentType],[JsFileName],[JsType],[JsXmlContent] FROM [dbo].[ZL_CreateJS]";
			// Null is passed for the parameters because this query has none and returns every row.
			return SqlHelper.ExecuteTable(CommandType.Text,strSql,null);
		}
		#region GetParameters 设置 SqlParameter参数
		/// <summary>
		/// The declared sizes limit how much of each string is sent: 255 characters for Jsname and
		/// JsFileName, 1000 for JsReadme, and no limit set for the NText JsXmlContent.
		/// </summary>
		private static SqlParameter[] GetParameters(M_CreateJS CreateJSinfo)
		{
			SqlParameter[] sqlParams=new SqlParameter[7];
			sqlParams[0] = new SqlParameter("@id",SqlDbType.Int,4);  sqlParams[0].Value = CreateJSinfo.id;
			sqlParams[1] = new SqlParameter("@Jsname",SqlDbType.NVarChar,255);  sqlParams[1].Value = CreateJSinfo.Jsname;
			sqlParams[2] = new SqlParameter("@JsReadme",SqlDbType.NVarChar,1000);  sqlParams[2].Value = CreateJSinfo.JsReadme;
			sqlParams[3] = new SqlParameter("@ContentType",SqlDbType.Int,4);  sqlParams[3].Value = CreateJSinfo.ContentType;
			sqlParams[4] = new SqlParameter("@JsFileName",SqlDbType.NVarChar,255);  sqlParams[4].Value = CreateJSinfo.JsFileName;
			sqlParams[5] = new SqlParameter("@JsType",SqlDbType.Int,4);  sqlParams[5].Value = CreateJSinfo.JsType;
			sqlParams[6] = new SqlParameter("@JsXmlContent",SqlDbType.NText);  sqlParams[6].Value = CreateJSinfo.JsXmlContent;
			return sqlParams;
		}
		#endregion	
		#region GetInfoFromReader 通过SqlDataReader获得实体
		/// <summary>
		/// Copies the current row into a new model and then closes the reader. Call it once, only
		/// after Read has returned true; nothing can read from the reader afterwards.
		/// </summary>
		private static M_CreateJS GetInfoFromReader(SqlDataReader rdr)
		{
            M_CreateJS info = new M_CreateJS();
			info.id = DataConverter.CLng( rdr["id"].ToString());
			info.Jsname = rdr["Jsname"].ToString();
			info.JsReadme = rdr["JsReadme"].ToString();
			info.ContentType = DataConverter.CLng( rdr["ContentType"].ToString());
			info.JsFileName = rdr["JsFileName"].ToString();
			info.JsType = DataConverter.CLng( rdr["JsType"].ToString());
			info.JsXmlContent = rdr["JsXmlContent"].ToString();
			rdr.Close();
			rdr.Dispose();
			return info;
		}
		#endregion
		#region GetInfoFromDataTable 通过DataTable获得实体
		/// <summary>
		/// Only the first row is used. An empty table gives a model that has only been constructed,
		/// with no column values copied in.
		/// </summary>
		private static M_CreateJS GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_CreateJS info = new M_CreateJS();
			if (Rowsinfo.Rows.Count>0)
			{
				info.id = DataConverter.CLng( Rowsinfo.Rows[0]["id"].ToString());
				info.Jsname = Rowsinfo.Rows[0]["Jsname"].ToString();
				info.JsReadme = Rowsinfo.Rows[0]["JsReadme"].ToString();
				info.ContentType = DataConverter.CLng( Rowsinfo.Rows[0]["ContentType"].ToString());
				info.JsFileName = Rowsinfo.Rows[0]["JsFileName"].ToString();
				info.JsType = DataConverter.CLng( Rowsinfo.Rows[0]["JsType"].ToString());
				info.JsXmlContent = Rowsinfo.Rows[0]["JsXmlContent"].ToString();
			}
			return info;
		}
		#endregion
	}
}
