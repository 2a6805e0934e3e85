/*
 * Stores and loads page style records in the ZL_PageSkins table for the ID_PageSkins interface.
 * GetParameters turns an M_PageSkins model into the parameters used by both insert and update.
 * GetInfoFromReader fills a model from the current reader row for GetSelect. The IsDefault flag is
 * coordinated by callers: GetUpdateDefault clears it on every row, and SelectDefaultSkins lists
 * the rows where it equals 1.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	public class SD_PageSkins:ID_PageSkins
	{
		public SD_PageSkins()
		{}
		#region BasicMethod
		/// <summary>
		/// 增加一条样式信息
		/// </summary>		
		public int GetInsert(M_PageSkins pageskins)
        {
            // The batch's scalar result is the identity of the inserted row, which is converted to
            // int and returned. @id is bound but not referenced, so the model's id does not affect
            // the insert.
            string sql = "INSERT INTO [dbo].[ZL_PageSkins] ([Stylename],[ShowImg],[StyleUrl],[IsDefault],[DefaultTemplate],[NodeTemplate]) VALUES (@Stylename,@ShowImg,@StyleUrl,@IsDefault,@DefaultTemplate,@NodeTemplate);select @@IDENTITY";
            SqlParameter[] prams = GetParameters(pageskins);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		/// <summary>
		/// 修改一条样式信息
		/// </summary>		
		public bool GetUpdate(M_PageSkins pageskins)
		{
            // The model's id selects the row, and all six other columns are replaced from the
            // model, IsDefault included.
            string sql = "UPDATE [dbo].[ZL_PageSkins] SET [Stylename] = @Stylename,[ShowImg] = @ShowImg,[StyleUrl] = @StyleUrl,[IsDefault] = @IsDefault,[DefaultTemplate]=@DefaultTemplate,[NodeTemplate]=@NodeTemplate WHERE [id] = @id";
            SqlParameter[] prams = GetParameters(pageskins);
			return SqlHelper.ExecuteSql(sql, prams);
		}
        /// <summary>
        /// 将所有样式设为非默认
        /// </summary>
        public bool GetUpdateDefault()
        {
            // With no WHERE clause, every row becomes non-default. To leave exactly one default,
            // call this first and then save the chosen skin with IsDefault = 1. Doing it the other
            // way round would clear the new default as well.
            string sql = "UPDATE [dbo].[ZL_PageSkins] SET [IsDefault] = 0";

            return SqlHelper.ExecuteSql(sql, null);
        }
		/// <summary>
		/// 删除一条样式信息
		/// </summary>		
		public bool DeleteByGroupID(int id)
		{
            string sql = "DELETE FROM [dbo].[ZL_PageSkins] WHERE [id] = @id";
			SqlParameter[] prams = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			prams[0].Value = id;
			return SqlHelper.ExecuteSql(sql,prams);
		}
		/// <summary>
		/// 得到一个样式对象实体
		/// </summary>
		public M_PageSkins GetSelect(int id)
        {
            string sql = "SELECT [id],[Stylename],[ShowImg],[StyleUrl],[IsDefault],[DefaultTemplate],[NodeTemplate] FROM [dbo].[ZL_PageSkins] WHERE [id] = @id";
			SqlParameter[] prams = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			prams[0].Value = id;
            // The using block disposes the reader on the no-row path and on exceptions. When a row
            // is found, GetInfoFromReader closes it itself.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // No match gives an unfilled model, not null, so callers check its fields
                    // instead.
                    return new M_PageSkins();
                }
            }
		}
        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string sql = "SELECT [id],[Stylename],[ShowImg],[StyleUrl],[IsDefault],[DefaultTemplate],[NodeTemplate] FROM [dbo].[ZL_PageSkins]";

            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);

        }

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable SelectDefaultSkins()
        {
            // Nothing limits this to one row. It returns every row with IsDefault = 1, which may
            // be none or several unless callers first clear defaults through GetUpdateDefault.
            string sql = "SELECT [id],[Stylename],[ShowImg],[StyleUrl],[IsDefault],[DefaultTemplate],[NodeTemplate] FROM [dbo].[ZL_PageSkins] where IsDefault=1";

            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);

        }


		/// <summary>
		/// 预设Parameters
		/// </summary>
        private static SqlParameter[] GetParameters(M_PageSkins PageSkinsinfo)
        {
            // The Value assignments below index this array by position, so a new column must be
            // added at the same position in both places. The declared sizes cap strings sent: a
            // StyleUrl longer than 500 characters is sent as its first 500.
            SqlParameter[] param ={
				new SqlParameter("@id", SqlDbType.Int,4),
				new SqlParameter("@Stylename", SqlDbType.NVarChar,255),
				new SqlParameter("@ShowImg", SqlDbType.NVarChar,255),
				new SqlParameter("@StyleUrl", SqlDbType.NVarChar,500),
				new SqlParameter("@IsDefault", SqlDbType.Int,4),
                new SqlParameter("@DefaultTemplate", SqlDbType.NVarChar, 255),
                new SqlParameter("@NodeTemplate", SqlDbType.NVarChar, 255)
                };
            param[0].Value = PageSkinsinfo.id;
            param[1].Value = PageSkinsinfo.Stylename;
            param[2].Value = PageSkinsinfo.ShowImg;
            param[3].Value = PageSkinsinfo.StyleUrl;
            param[4].Value = PageSkinsinfo.IsDefault;
            param[5].Value = PageSkinsinfo.DefaultTemplate;
            param[6].Value = PageSkinsinfo.NodeTemplate;
			return param;
		}
		/// <summary>
		/// 从SqlDataReader中读取数据到Model类
		/// </summary>
        private static M_PageSkins GetInfoFromReader(SqlDataReader rdr)
        {
            M_PageSkins PageSkinsinfo = new M_PageSkins();
            PageSkinsinfo.id = DataConverter.CLng(rdr["id"].ToString());
            PageSkinsinfo.Stylename = rdr["Stylename"].ToString();
            PageSkinsinfo.ShowImg = rdr["ShowImg"].ToString();
            PageSkinsinfo.StyleUrl = rdr["StyleUrl"].ToString();
            // IsDefault is kept as an integer, and 1 marks the default skin, which is the value
            // SelectDefaultSkins filters on.
            PageSkinsinfo.IsDefault = DataConverter.CLng(rdr["IsDefault"].ToString());
            PageSkinsinfo.NodeTemplate = rdr["NodeTemplate"].ToString();
            PageSkinsinfo.DefaultTemplate = rdr["DefaultTemplate"].ToString();
            // After this close, the caller cannot read further rows from the reader.
            rdr.Close();
            rdr.Dispose();
            return PageSkinsinfo;
        }
		/// <summary>
		/// 从DataTable中读取数据到Model类
		/// </summary>
        private static M_PageSkins GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_PageSkins PageSkinsinfo = new M_PageSkins();
            // Only the first row is mapped. An empty table returns the model with its constructor
            // values.
            if (Rowsinfo.Rows.Count > 0)
            {
                PageSkinsinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                PageSkinsinfo.Stylename = Rowsinfo.Rows[0]["Stylename"].ToString();
                PageSkinsinfo.ShowImg = Rowsinfo.Rows[0]["ShowImg"].ToString();
                PageSkinsinfo.StyleUrl = Rowsinfo.Rows[0]["StyleUrl"].ToString();
                PageSkinsinfo.IsDefault = DataConverter.CLng(Rowsinfo.Rows[0]["IsDefault"].ToString());
                PageSkinsinfo.NodeTemplate = Rowsinfo.Rows[0]["NodeTemplate"].ToString();
                PageSkinsinfo.DefaultTemplate = Rowsinfo.Rows[0]["DefaultTemplate"].ToString();
            }
            return PageSkinsinfo;
        }
		#endregion
	}
}
