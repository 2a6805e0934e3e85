/*
 * Performs insert, update, delete, single-row lookup and full listing on ZL_Room_Decorative, which
 * ties an ID-keyed row to a Userid, a UserName and a ConfigXML text. Every statement runs through
 * PlugHelper rather than SqlHelper. Writes take their values from GetParameters, and lookups turn
 * a reader row into an M_Room_Decorative with GetInfoFromReader. A missing row comes back as a new
 * default entity instead of null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Room_Decorative
    /// </summary>
    public class SD_Room_Decorative: ID_Room_Decorative
    {
        public SD_Room_Decorative()
        { }
		
		/// <summary>
        /// (PlugHelper)增加一条数据
        /// </summary>
        public int GetInsert(M_Room_Decorative roomdecorative)
        {
		    // The statement does not reference @ID, so the database assigns the identity, which
		    // select @@IDENTITY returns and PlugHelper.ObjectToInt32 converts.
		    string strSql = "INSERT INTO [dbo].[ZL_Room_Decorative] ([Userid],[UserName],[ConfigXML]) VALUES (@Userid,@UserName,@ConfigXML);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(roomdecorative);
            return PlugHelper.ObjectToInt32( PlugHelper.ExecuteScalar(CommandType.Text, strSql,parameters) );
        }
		
		/// <summary>
        /// (PlugHelper)修改一条数据
        /// </summary>
        public bool GetUpdate(M_Room_Decorative roomdecorative)
        {
		    // Userid, UserName and ConfigXML are all overwritten on the row whose ID matches
		    // roomdecorative.ID, so the entity must be fully populated and carry its key.
		    string strSql = "UPDATE [dbo].[ZL_Room_Decorative] SET [Userid] = @Userid,[UserName] = @UserName,[ConfigXML] = @ConfigXML WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(roomdecorative);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

		/// <summary>
        /// (PlugHelper)删除一条数据
        /// </summary>
		public bool DeleteByGroupID(int ID)
        {	
	        string strSql = "DELETE FROM [dbo].[ZL_Room_Decorative] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;		
		    return PlugHelper.ExecuteSql(strSql, parameters);
        }
		
		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Room_Decorative GetSelect(int ID)
        {
			string strSql = "SELECT [ID],[Userid],[UserName],[ConfigXML] FROM [dbo].[ZL_Room_Decorative] WHERE [ID] = @ID";
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;
			
			// GetInfoFromReader closes the reader before returning, and this using block disposes
			// it again, which SqlDataReader accepts.
			using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Room_Decorative();
                }
            }
        }

		/// <summary>
        /// 得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
			string strSql = "SELECT [ID],[Userid],[UserName],[ConfigXML] FROM [dbo].[ZL_Room_Decorative]";
			return PlugHelper.ExecuteTable(CommandType.Text, strSql,null);
        }
		#region 参数和赋值
		/// <summary>
        /// SqlParameter参数赋值
        /// </summary>
        private static SqlParameter[] GetParameters(M_Room_Decorative Room_Decorativeinfo)
        {
			SqlParameter[] parameters = {	
					        new SqlParameter("@ID", SqlDbType.Int,4),
							new SqlParameter("@Userid", SqlDbType.Int,4),
							new SqlParameter("@UserName", SqlDbType.NVarChar,255),
							new SqlParameter("@ConfigXML", SqlDbType.NText)};
			    parameters[0].Value = Room_Decorativeinfo.ID;
			    parameters[1].Value = Room_Decorativeinfo.Userid;
			    parameters[2].Value = Room_Decorativeinfo.UserName;
			    parameters[3].Value = Room_Decorativeinfo.ConfigXML;
                return parameters;
        }
		/// <summary>
        /// 实体类ZL_Room_Decorative 赋值
        /// </summary>
        private static M_Room_Decorative GetInfoFromReader(SqlDataReader rdr)
        {
            M_Room_Decorative Room_Decorativeinfo = new M_Room_Decorative();
		    // Numeric columns pass through their text form into DataConverter.CLng; a NULL in
		    // UserName or ConfigXML becomes an empty string because DBNull.ToString returns
		    // String.Empty.
		    Room_Decorativeinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Room_Decorativeinfo.Userid = DataConverter.CLng(rdr["Userid"].ToString());
            Room_Decorativeinfo.UserName = rdr["UserName"].ToString();
            Room_Decorativeinfo.ConfigXML = rdr["ConfigXML"].ToString();

	        rdr.Close();
            rdr.Dispose();
            return Room_Decorativeinfo;
        }
		
		/// <summary>
        /// 实体类ZL_Room_Decorative 赋值
        /// </summary>
        private static M_Room_Decorative GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Room_Decorative Room_Decorativeinfo = new M_Room_Decorative();
            // Only the first row is mapped, and an empty table produces a default-constructed
            // M_Room_Decorative.
            if (Rowsinfo.Rows.Count > 0)
            {
			    Room_Decorativeinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Room_Decorativeinfo.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
                Room_Decorativeinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                Room_Decorativeinfo.ConfigXML = Rowsinfo.Rows[0]["ConfigXML"].ToString();
                
            }
            return Room_Decorativeinfo;
        }
		#endregion 赋值
    }
}
