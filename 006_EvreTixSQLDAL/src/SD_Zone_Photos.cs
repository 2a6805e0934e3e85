/*
 * Maps [dbo].[ZL_Zone_Photos] rows to and from M_Zone_Photos using SQL text, mostly through
 * PlugHelper. The insert appends a select of @@IDENTITY so the new row's ID comes back in the same
 * batch, while update and delete return the bool from PlugHelper.ExecuteSql. GetParameters feeds
 * both the insert and the update, and GetInfoFromReader or GetInfoFromDataTable turns a result row
 * back into an entity. SelectWhere builds its statement by concatenating caller-supplied column,
 * condition and ordering text.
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
	/// Zone_Photos 数据库处理类.
	/// </summary>
    public class SD_Zone_Photos : ID_Zone_Photos
	{
		#region Public constructor
		/// <summary>
		/// 构造函数
		/// </summary>
        public SD_Zone_Photos() { }
		#endregion

		#region Insert

    	/// <summary>
    	/// 添加操作
    	/// </summary>
    	/// <param name="zonephotos">对应实体</param>
    	/// <returns>新记录的ID</returns>
        public int GetInsert(M_Zone_Photos zonephotos)
        {
            // The batch ends with select @@IDENTITY, whose value ExecuteScalar returns. For
            // example, if the new row gets ID 42, the scalar is the numeric 42 and ObjectToInt32
            // turns it into the int 42. This statement does not reference the @ID binding from
            // GetParameters.
            const string SQL_QUERY_INSERT = "INSERT INTO [dbo].[ZL_Zone_Photos] ([PhotosTitle],[PhotosAlbumsID],[PhotosUserID],[AddTime],[PhotoContent],[PhotoUrl]) VALUES (@PhotosTitle,@PhotosAlbumsID,@PhotosUserID,@AddTime,@PhotoContent,@PhotoUrl);select @@IDENTITY";
            SqlParameter[] Parameters = GetParameters(zonephotos);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text , SQL_QUERY_INSERT, Parameters));
        }
    #endregion

		#region Update
    	/// <summary>
    	/// 更新操作
    	/// </summary>
    	/// <param name="zonephotos">对应实体</param>
    	/// <returns>是否成功</returns>
        public bool GetUpdate(M_Zone_Photos zonephotos)
        {
            // All six data columns are overwritten from the entity, and the row is chosen by @ID.
            const string SQL_QUERY_UPDATE = "UPDATE [dbo].[ZL_Zone_Photos] SET [PhotosTitle] = @PhotosTitle,[PhotosAlbumsID] = @PhotosAlbumsID,[PhotosUserID] = @PhotosUserID,[AddTime] = @AddTime,[PhotoContent] = @PhotoContent,[PhotoUrl] = @PhotoUrl WHERE [ID] = @ID";
            SqlParameter[] Parameters = GetParameters(zonephotos);
            return PlugHelper.ExecuteSql(SQL_QUERY_UPDATE, Parameters);
        }
    #endregion

		#region Delete

    	/// <summary>
    	/// 删除操作
    	/// </summary>
        /// <param name="ID">ID</param>
    	/// <returns>是否成功</returns>
        public bool DeleteByGroupID(int ID)
        {
            // Deletes by [ID] despite the method name. An ID that matches nothing deletes no row.
            const string SQL_QUERY_DELETE = "DELETE FROM [dbo].[ZL_Zone_Photos] WHERE [ID] = @ID";
            SqlParameter[] Parameters =
                                {
				new SqlParameter("@ID", SqlDbType.Int,4),
		      
				};
            Parameters[0].Value = ID;
            return PlugHelper.ExecuteSql(SQL_QUERY_DELETE, Parameters);
        }

		#endregion

		#region Select
		/// <summary>
		/// 获取数据
		/// </summary>
        /// <param name="ID">ID</param>
        /// <returns>数据实体</returns>
        public M_Zone_Photos GetSelect(int ID)
        {
        M_Zone_Photos tinfo=null;
        const string SQL_QUERY_SELECT="SELECT [ID],[PhotosTitle],[PhotosAlbumsID],[PhotosUserID],[AddTime],[PhotoContent],[PhotoUrl] FROM [dbo].[ZL_Zone_Photos] WHERE [ID] = @ID";
        SqlParameter[] Parameters ={
				new SqlParameter("@ID", SqlDbType.Int,4),
		     };
         Parameters[0].Value = ID;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, SQL_QUERY_SELECT, Parameters))
            {
                // When a row is found, GetInfoFromReader fills tinfo and closes the reader before
                // the using block ends. Otherwise tinfo becomes an empty entity, so this method
                // never returns null.
                if (rdr.Read())
                {
                    tinfo = GetInfoFromReader(rdr);
                }
                else 
                {
                tinfo = new M_Zone_Photos();
                }
            }
            return tinfo;
        }

    	/// <summary>
    	/// 获取数据
    	/// </summary>
    	/// <returns>包含数据的 System.Data.DataTable</returns>
        public DataTable Select_All()
        {
        const string SQL_QUERY_SELECT = "SELECT [ID],[PhotosTitle],[PhotosAlbumsID],[PhotosUserID],[AddTime],[PhotoContent],[PhotoUrl] FROM [dbo].[ZL_Zone_Photos]";
            // This query goes through SqlHelper, while the other queries in this class use
            // PlugHelper.
            return SqlHelper.ExecuteTable(CommandType.Text, SQL_QUERY_SELECT);
        }
		#endregion	

		#region Extend
        public DataTable SelectWhere(string select, string @where, string order)
        {
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Zone_Photos] ";
            if (!string.IsNullOrEmpty(where))
            {
                strSql += " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {

                strSql += " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }
		#endregion

		#region ParSeter
		private static SqlParameter[] GetParameters(M_Zone_Photos Zone_Photosinfo) 
        {
		    // The index order here must match the Value assignments below. PhotoContent and
		    // PhotoUrl are declared at 2000 characters, and PhotosAlbumsID and PhotosUserID as
		    // int.
		    SqlParameter[] Parameters = {
				new SqlParameter("@ID", SqlDbType.Int,4),
				new SqlParameter("@PhotosTitle", SqlDbType.NVarChar,255),
				new SqlParameter("@PhotosAlbumsID", SqlDbType.Int,4),
				new SqlParameter("@PhotosUserID", SqlDbType.Int,4),
				new SqlParameter("@AddTime", SqlDbType.DateTime,8),
				new SqlParameter("@PhotoContent", SqlDbType.NVarChar,2000),
				new SqlParameter("@PhotoUrl", SqlDbType.NVarChar,2000),
		                        };
            
		   Parameters[0].Value = Zone_Photosinfo.ID;
		   Parameters[1].Value = Zone_Photosinfo.PhotosTitle;
		   Parameters[2].Value = Zone_Photosinfo.PhotosAlbumsID;
		   Parameters[3].Value = Zone_Photosinfo.PhotosUserID;
		   Parameters[4].Value = Zone_Photosinfo.AddTime;
		   Parameters[5].Value = Zone_Photosinfo.PhotoContent;
		   Parameters[6].Value = Zone_Photosinfo.PhotoUrl;

			return Parameters;
		}
		#endregion	

		#region LoadInfo
        private static M_Zone_Photos GetInfoFromReader(SqlDataReader rdr)
        {
		    M_Zone_Photos Zone_Photosinfo = new M_Zone_Photos();
		      // NULL text columns come through as "" via DBNull.ToString(). For NULL IDs or dates,
		      // "" is what CLng and CDate receive.
		      Zone_Photosinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
		      Zone_Photosinfo.PhotosTitle = rdr["PhotosTitle"].ToString();
		      Zone_Photosinfo.PhotosAlbumsID = DataConverter.CLng(rdr["PhotosAlbumsID"].ToString());
		      Zone_Photosinfo.PhotosUserID = DataConverter.CLng(rdr["PhotosUserID"].ToString());
		      Zone_Photosinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
		      Zone_Photosinfo.PhotoContent = rdr["PhotoContent"].ToString();
		      Zone_Photosinfo.PhotoUrl = rdr["PhotoUrl"].ToString();
			// The reader is closed here, so the caller must not read from it after this returns.
			rdr.Close();
	        rdr.Dispose();
			return Zone_Photosinfo;
            }
        private static M_Zone_Photos GetInfoFromDataTable(DataTable Rowsinfo)
        {
		    M_Zone_Photos Zone_Photosinfo = new M_Zone_Photos();
		     // Only Rows[0] is mapped. With no rows, the returned entity is left unset.
		     if(Rowsinfo.Rows.Count>0){
		      Zone_Photosinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
		      Zone_Photosinfo.PhotosTitle = Rowsinfo.Rows[0]["PhotosTitle"].ToString();
		      Zone_Photosinfo.PhotosAlbumsID = DataConverter.CLng(Rowsinfo.Rows[0]["PhotosAlbumsID"].ToString());
		      Zone_Photosinfo.PhotosUserID = DataConverter.CLng(Rowsinfo.Rows[0]["PhotosUserID"].ToString());
		      Zone_Photosinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
		      Zone_Photosinfo.PhotoContent = Rowsinfo.Rows[0]["PhotoContent"].ToString();
		      Zone_Photosinfo.PhotoUrl = Rowsinfo.Rows[0]["PhotoUrl"].ToString();
			}
			return Zone_Photosinfo;
            }
		#endregion

	}
}
