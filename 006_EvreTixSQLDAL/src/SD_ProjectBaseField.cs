/*
 * Manages the ZL_ProjectBaseField table of field definitions, each keyed by FieldID and positioned
 * by OrderId, through SqlHelper text commands. Insert and update share the twelve parameters from
 * GetParameters. A FieldID lookup maps a reader row into an M_ProjectBaseField via
 * GetInfoFromReader, and Select_All lists all rows in OrderId order. GetPreID and GetNextID walk
 * that same OrderId sequence to find a neighbouring FieldID, while GetMaxID asks SqlHelper for the
 * highest FieldID.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_ProjectBaseField
    /// </summary>
    public class SD_ProjectBaseField: ID_ProjectBaseField
    {
        public SD_ProjectBaseField()
        { }
		
		/// <summary>
        /// (SqlHelper)增加一条数据
        /// </summary>
        public int GetInsert(M_ProjectBaseField projectbasefield)
        {
		    // Eleven columns are inserted and the statement does not reference @FieldID, so the
		    // database assigns the identity; the trailing select @@IDENTITY returns it through
		    // ObjectToInt32.
		    string strSql = "INSERT INTO [dbo].[ZL_ProjectBaseField] ([FieldName],[FieldAlias],[FieldTips],[Description],[IsNotNull],[FieldType],[Content],[OrderId],[ShowList],[ShowWidth],[NoEdit]) VALUES (@FieldName,@FieldAlias,@FieldTips,@Description,@IsNotNull,@FieldType,@Content,@OrderId,@ShowList,@ShowWidth,@NoEdit);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(projectbasefield);
            return SqlHelper.ObjectToInt32( SqlHelper.ExecuteScalar(CommandType.Text, strSql,parameters) );
        }
		
		/// <summary>
        /// (SqlHelper)修改一条数据
        /// </summary>
        public bool GetUpdate(M_ProjectBaseField projectbasefield)
        {
		    // Every editable column is overwritten from the entity, so any property left unset
		    // writes its default value; the target row is selected by FieldID.
		    string strSql = "UPDATE [dbo].[ZL_ProjectBaseField] SET [FieldName] = @FieldName,[FieldAlias] = @FieldAlias,[FieldTips] = @FieldTips,[Description] = @Description,[IsNotNull] = @IsNotNull,[FieldType] = @FieldType,[Content] = @Content,[OrderId] = @OrderId,[ShowList] = @ShowList,[ShowWidth] = @ShowWidth,[NoEdit] = @NoEdit WHERE [FieldID] = @FieldID";
            SqlParameter[] parameters = GetParameters(projectbasefield);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

		/// <summary>
        /// (SqlHelper)删除一条数据
        /// </summary>
		public bool DeleteByGroupID(int FieldID)
        {	
	        // Removal is by FieldID alone, and the remaining OrderId values are not renumbered;
	        // GetPreID and GetNextID step over the resulting gap because they use strict
	        // comparisons.
	        string strSql = "DELETE FROM [dbo].[ZL_ProjectBaseField] WHERE [FieldID] = @FieldID";
            SqlParameter[] parameters = {
					new SqlParameter("@FieldID", SqlDbType.Int,4)};
			parameters[0].Value = FieldID;		
		    return SqlHelper.ExecuteSql(strSql, parameters);
        }
		
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_ProjectBaseField GetSelect(int FieldID)
        {
			string strSql = "SELECT [FieldID],[FieldName],[FieldAlias],[FieldTips],[Description],[IsNotNull],[FieldType],[Content],[OrderId],[ShowList],[ShowWidth],[NoEdit] FROM [dbo].[ZL_ProjectBaseField] WHERE [FieldID] = @FieldID";
			SqlParameter[] parameters = {
					new SqlParameter("@FieldID", SqlDbType.Int,4)};
			parameters[0].Value = FieldID;
			
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing FieldID yields a default-constructed entity instead of null; on a
                    // hit, GetInfoFromReader closes the reader and the using block disposes it
                    // again harmlessly.
                    return new M_ProjectBaseField();
                }
            }
        }
        /// <summary>
        /// (SqlHelper)实体:得到最大的一个ID
        /// </summary>
        public int GetMaxID()
        {
	        // The table and key column are passed by name, so the maximum is taken over FieldID,
	        // not OrderId.
	        return SqlHelper.GetMaxId("ZL_ProjectBaseField", "FieldID");
        }
		/// <summary>
        /// （SqlHelper)实体得到上一个ID
        /// </summary>
        public int GetPreID(int CurrentID)
        {
	        int PreID = 0;
	        // CurrentID is compared with OrderId while the returned value is a FieldID, so the
	        // caller passes a position and gets a key back. With rows (FieldID 7, OrderId 10), (3,
	        // 20) and (9, 30), an argument of 30 gives 3, the row with the largest OrderId below
	        // 30. A row whose OrderId equals the argument is excluded by the strict comparison,
	        // and when several rows below it share an OrderId, the query does not fix which one is
	        // chosen.
	        string strSql =" select top 1 FieldID from ZL_ProjectBaseField where OrderId<@CurrentID order by OrderId desc";
	        SqlParameter[] parameters = {
					new SqlParameter("@CurrentID", SqlDbType.Int,4)};
			parameters[0].Value = CurrentID;
			PreID = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, strSql,parameters));
			return PreID;
        }
        /// <summary>
        /// (SqlHelper)实体:得到下一个ID
        /// </summary>
        public  int GetNextID(int CurrentID)
        {
            int NextID = 0;
            // This mirrors GetPreID: the smallest OrderId strictly above CurrentID wins, so with
            // the same rows an argument of 10 gives FieldID 3 and an argument of 30 finds no row.
            string strSql = "select Top 1 FieldID from ZL_ProjectBaseField where OrderId>@CurrentID order by OrderId Asc";
			SqlParameter[] parameters = {
					new SqlParameter("@CurrentID", SqlDbType.Int,4)};
			parameters[0].Value = CurrentID;
			NextID = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
			return NextID;
		}
		/// <summary>
        /// 得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
			// Sorting by OrderId gives the same sequence that GetPreID and GetNextID step through.
			string strSql = "SELECT [FieldID],[FieldName],[FieldAlias],[FieldTips],[Description],[IsNotNull],[FieldType],[Content],[OrderId],[ShowList],[ShowWidth],[NoEdit] FROM [dbo].[ZL_ProjectBaseField] order by OrderId";
			return SqlHelper.ExecuteTable(CommandType.Text, strSql,null);
        }
		#region 参数和赋值
		/// <summary>
        /// SqlParameter参数赋值
        /// </summary>
        private static SqlParameter[] GetParameters(M_ProjectBaseField ProjectBaseFieldinfo)
        {
			SqlParameter[] parameters = {	
					        new SqlParameter("@FieldID", SqlDbType.Int,4),
							new SqlParameter("@FieldName", SqlDbType.NVarChar,50),
							new SqlParameter("@FieldAlias", SqlDbType.NVarChar,50),
							new SqlParameter("@FieldTips", SqlDbType.NVarChar,50),
							new SqlParameter("@Description", SqlDbType.NVarChar,255),
							new SqlParameter("@IsNotNull", SqlDbType.Bit),
							new SqlParameter("@FieldType", SqlDbType.NVarChar,50),
							new SqlParameter("@Content", SqlDbType.NText),
							new SqlParameter("@OrderId", SqlDbType.Int,4),
							new SqlParameter("@ShowList", SqlDbType.Bit),
							new SqlParameter("@ShowWidth", SqlDbType.Int,4),
							new SqlParameter("@NoEdit", SqlDbType.Int,4)};
			    // These indices must match the declaration order above; the first slot carries
			    // FieldID, which only the UPDATE uses.
			    parameters[0].Value = ProjectBaseFieldinfo.FieldID;
			    parameters[1].Value = ProjectBaseFieldinfo.FieldName;
			    parameters[2].Value = ProjectBaseFieldinfo.FieldAlias;
			    parameters[3].Value = ProjectBaseFieldinfo.FieldTips;
			    parameters[4].Value = ProjectBaseFieldinfo.Description;
			    parameters[5].Value = ProjectBaseFieldinfo.IsNotNull;
			    parameters[6].Value = ProjectBaseFieldinfo.FieldType;
			    parameters[7].Value = ProjectBaseFieldinfo.Content;
			    parameters[8].Value = ProjectBaseFieldinfo.OrderId;
			    parameters[9].Value = ProjectBaseFieldinfo.ShowList;
			    parameters[10].Value = ProjectBaseFieldinfo.ShowWidth;
			    parameters[11].Value = ProjectBaseFieldinfo.NoEdit;
                return parameters;
        }
		/// <summary>
        /// 实体类ZL_ProjectBaseField 赋值
        /// </summary>
        private static M_ProjectBaseField GetInfoFromReader(SqlDataReader rdr)
        {
            M_ProjectBaseField ProjectBaseFieldinfo = new M_ProjectBaseField();
		    // String fields take the text form of each column, so a NULL becomes an empty string
		    // through DBNull.ToString; bit columns stringify as True or False before
		    // DataConverter.CBool converts them.
		    ProjectBaseFieldinfo.FieldID = DataConverter.CLng(rdr["FieldID"].ToString());
            ProjectBaseFieldinfo.FieldName = rdr["FieldName"].ToString();
            ProjectBaseFieldinfo.FieldAlias = rdr["FieldAlias"].ToString();
            ProjectBaseFieldinfo.FieldTips = rdr["FieldTips"].ToString();
            ProjectBaseFieldinfo.Description = rdr["Description"].ToString();
            ProjectBaseFieldinfo.IsNotNull = DataConverter.CBool(rdr["IsNotNull"].ToString());
            ProjectBaseFieldinfo.FieldType = rdr["FieldType"].ToString();
            ProjectBaseFieldinfo.Content = rdr["Content"].ToString();
            ProjectBaseFieldinfo.OrderId = DataConverter.CLng(rdr["OrderId"].ToString());
            ProjectBaseFieldinfo.ShowList = DataConverter.CBool(rdr["ShowList"].ToString());
            ProjectBaseFieldinfo.ShowWidth = DataConverter.CLng(rdr["ShowWidth"].ToString());
            ProjectBaseFieldinfo.NoEdit = DataConverter.CLng(rdr["NoEdit"].ToString());
            
	        // The reader is closed here, so it cannot be read again after this call, even though
	        // GetSelect still holds it in its using block.
	        rdr.Close();
            rdr.Dispose();
            return ProjectBaseFieldinfo;
        }
		
		/// <summary>
        /// 实体类ZL_ProjectBaseField 赋值
        /// </summary>
        private static M_ProjectBaseField GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_ProjectBaseField ProjectBaseFieldinfo = new M_ProjectBaseField();
            // Only row 0 is mapped; an empty table returns a default-constructed entity.
            if (Rowsinfo.Rows.Count > 0)
            {
			    ProjectBaseFieldinfo.FieldID = DataConverter.CLng(Rowsinfo.Rows[0]["FieldID"].ToString());
                ProjectBaseFieldinfo.FieldName = Rowsinfo.Rows[0]["FieldName"].ToString();
                ProjectBaseFieldinfo.FieldAlias = Rowsinfo.Rows[0]["FieldAlias"].ToString();
                ProjectBaseFieldinfo.FieldTips = Rowsinfo.Rows[0]["FieldTips"].ToString();
                ProjectBaseFieldinfo.Description = Rowsinfo.Rows[0]["Description"].ToString();
                ProjectBaseFieldinfo.IsNotNull = DataConverter.CBool(Rowsinfo.Rows[0]["IsNotNull"].ToString());
                ProjectBaseFieldinfo.FieldType = Rowsinfo.Rows[0]["FieldType"].ToString();
                ProjectBaseFieldinfo.Content = Rowsinfo.Rows[0]["Content"].ToString();
                ProjectBaseFieldinfo.OrderId = DataConverter.CLng(Rowsinfo.Rows[0]["OrderId"].ToString());
                ProjectBaseFieldinfo.ShowList = DataConverter.CBool(Rowsinfo.Rows[0]["ShowList"].ToString());
                ProjectBaseFieldinfo.ShowWidth = DataConverter.CLng(Rowsinfo.Rows[0]["ShowWidth"].ToString());
                ProjectBaseFieldinfo.NoEdit = DataConverter.CLng(Rowsinfo.Rows[0]["NoEdit"].ToString());
                
            }
            return ProjectBaseFieldinfo;
        }
		#endregion 赋值
    }
}
