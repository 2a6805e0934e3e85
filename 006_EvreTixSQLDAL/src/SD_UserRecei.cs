/*
 * Stores users' receiving addresses in ZL_UserRecei with inline SQL and maps rows to M_UserRecei
 * entities. The generic insert, full update, delete and single-row read follow one pattern: a
 * shared parameter builder for writes and a reader-based mapper for reads. On top of that, a
 * user's addresses can be listed in descending ID order, optionally filtered by the isDefault
 * flag; the flag can be set on one address or on all of that user's other addresses; and the
 * addresses can be counted. All access goes through SqlHelper, and the class keeps no fields.
 */
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问层
	/// </summary>
	public class SD_UserRecei: ID_UserRecei
    {
	    public SD_UserRecei(){}
	
	
	    ///<summary>
	    ///新增
	    ///</summary>
	    ///<param name="userrecei">数据实体</param>
	    public int GetInsert(EvreTix.Model.M_UserRecei userrecei)
	    {
		    // The new row's identity comes back from SELECT @@IDENTITY in the same batch and is
		    // converted to int as the result; the @ID parameter from GetParameters isn't
		    // referenced by this INSERT.
		    const string sql= @"INSERT INTO [dbo].[ZL_UserRecei] ([ReceivName],[Street],[Zipcode],[phone],[MobileNum],[isDefault],[UserID],[Provinces],[Email]) VALUES (@ReceivName,@Street,@Zipcode,@phone,@MobileNum,@isDefault,@UserID,@Provinces,@Email);select @@IDENTITY";
		    SqlParameter[] parameters = GetParameters(userrecei);
		    return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
	    }
	    ///<summary>
	    ///修改
	    ///</summary>
	    ///<param name="userrecei">数据实体</param>
	    public bool GetUpdate(EvreTix.Model.M_UserRecei userrecei)
        {
		    // All nine data columns, including UserID and isDefault, are replaced from the entity,
		    // so it must hold the row's full current values or unset fields are overwritten.
		    const string sql= @"UPDATE [dbo].[ZL_UserRecei] SET [ReceivName] = @ReceivName,[Street] = @Street,[Zipcode] = @Zipcode,[phone] = @phone,[MobileNum] = @MobileNum,[isDefault] = @isDefault,[UserID] = @UserID,[Provinces]=@Provinces,[Email]=@Email WHERE [ID] = @ID";
		    SqlParameter[] parameters = GetParameters(userrecei);
		    return SqlHelper.ExecuteSql(sql, parameters);
	    }
	
	    ///<summary>
	    ///删除 
	    ///</summary>
	    public bool DeleteByGroupID(int ID)
        {
		    const string sql= @"DELETE FROM [dbo].[ZL_UserRecei] WHERE [ID] = @ID";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@ID", SqlDbType.Int,4){Value = ID }
					};
		    return SqlHelper.ExecuteSql(sql, parameters);
	    }
	    ///<summary>
	    ///得到一个UserRecei实体
	    ///</summary>
	    public EvreTix.Model.M_UserRecei GetSelect(int ID)
        {
		    const string sql= @"SELECT [ID],[ReceivName],[Street],[Zipcode],[phone],[MobileNum],[isDefault],[UserID],[Provinces],[Email] FROM [dbo].[ZL_UserRecei] WHERE [ID] = @ID";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@ID", SqlDbType.Int,4) {Value=ID }
					};
		    using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // No match returns an empty M_UserRecei rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_UserRecei();
            }
	    }
	    ///<summary>
	    ///从DataTable得到UserRecei实体DataTable ALL_DataTable()
	    ///</summary>
	    public DataTable Select_All()
        {
			const string sql= @"SELECT [ID],[ReceivName],[Street],[Zipcode],[phone],[MobileNum],[isDefault],[UserID],[Provinces],[Email] FROM [dbo].[ZL_UserRecei]";
			return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
	    }

        /// <summary>
        /// 查询用户地址
        /// </summary>
        public DataTable Select_userID(int userid, int isDefault)
        {
            // The int values are appended as decimal text, so only digits and a possible minus
            // sign enter the SQL; for example, userid 7 gives "WHERE UserID=7".
            string sql = @"SELECT * FROM [dbo].[ZL_UserRecei]  WHERE UserID=" + userid;
            // Any negative isDefault skips the filter, while 0 or above adds it; for example,
            // userid 7 with isDefault 1 gives "WHERE UserID=7 AND [isDefault]=1 ORDER BY ID DESC".
            if (isDefault >= 0) sql = sql + " AND [isDefault]=" + isDefault;
            // Rows come back with the highest ID first.
            sql += " ORDER BY ID DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// type 0 sets the flag on the row with this ID only; any other type sets it on every row
        /// except that ID among the addresses of the user who owns that ID.
        /// </summary>
        public bool GetUpdate(int ids, int isDefault, int type)
        {
            string sql = "";
            if (type == 0)
            {
                sql = @"UPDATE [dbo].[ZL_UserRecei] SET [isDefault]=@isDefault WHERE ID=@ID";
            }
            else {
                // The subquery finds the owner of @ID; if no row has that ID it yields NULL,
                // "UserID = NULL" matches nothing, and no row changes. For example, setting
                // isDefault 1 on ID 12 with type 0 and then 0 with type 1 leaves 12 as that user's
                // only flagged row.
                sql = @"UPDATE [dbo].[ZL_UserRecei] SET [isDefault]=@isDefault WHERE ID != @ID AND UserID = (SELECT UserID FROM [dbo].[ZL_UserRecei] WHERE ID=@ID)";
            }
            // These constructors infer SqlDbType.Int from the int values, so no explicit type or
            // size is needed.
            SqlParameter[] parameters ={
                new SqlParameter("@isDefault",isDefault),
                new SqlParameter("@ID",ids)
            };
            return SqlHelper.ExecuteSql(sql, parameters);
        }
       
        /// <summary>
        /// Counts the user's address rows; COUNT gives 0 when the user has none, so the result is
        /// never negative.
        /// </summary>
        public int SelecCount(int userid)
        {
            string sql = @"SELECT count(1) FROM [dbo].[ZL_UserRecei] WHERE UserID=@UserID";
            SqlParameter[] parameters ={
                new SqlParameter("@UserID",userid)
            };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
        }
        /// <summary>
        /// 参数
        /// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_UserRecei UserReceiinfo)
        {
				// @ID is in the array for the WHERE clause of the full update, and the INSERT
				// ignores it; the Size values cap Street at 1000 characters and every other string
				// at 50.
				return new SqlParameter[]{
					new SqlParameter("@ID",SqlDbType.Int,4) { Value = UserReceiinfo.ID},
					new SqlParameter("@ReceivName",SqlDbType.NVarChar,50) { Value = UserReceiinfo.ReceivName},
					new SqlParameter("@Street",SqlDbType.NVarChar,1000) { Value = UserReceiinfo.Street},
					new SqlParameter("@Zipcode",SqlDbType.NVarChar,50) { Value = UserReceiinfo.Zipcode},
					new SqlParameter("@phone",SqlDbType.NVarChar,50) { Value = UserReceiinfo.phone},
					new SqlParameter("@MobileNum",SqlDbType.NVarChar,50) { Value = UserReceiinfo.MobileNum},
					new SqlParameter("@isDefault",SqlDbType.Int,4) { Value = UserReceiinfo.isDefault},
					new SqlParameter("@UserID",SqlDbType.Int,4) { Value = UserReceiinfo.UserID},
					new SqlParameter("@Provinces",SqlDbType.NVarChar,50) { Value = UserReceiinfo.Provinces},
					new SqlParameter("@Email",SqlDbType.NVarChar,50) { Value = UserReceiinfo.Email}};
		}
		
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private static EvreTix.Model.M_UserRecei GetInfoFromReader(SqlDataReader rdr)
        {
			
        	// Integer columns pass through CLng on their string form, and NULL text columns become
        	// empty strings because DBNull.ToString returns an empty string.
        	EvreTix.Model.M_UserRecei UserReceiinfo=new EvreTix.Model.M_UserRecei();
        	UserReceiinfo.ID=DataConverter.CLng(rdr["ID"].ToString());
        	UserReceiinfo.ReceivName=rdr["ReceivName"].ToString();
        	UserReceiinfo.Street=rdr["Street"].ToString();
        	UserReceiinfo.Zipcode=rdr["Zipcode"].ToString();
        	UserReceiinfo.phone=rdr["phone"].ToString();
        	UserReceiinfo.MobileNum=rdr["MobileNum"].ToString();
			UserReceiinfo.isDefault=DataConverter.CLng(rdr["isDefault"].ToString());
			UserReceiinfo.UserID=DataConverter.CLng(rdr["UserID"].ToString());
        	UserReceiinfo.Provinces=rdr["Provinces"].ToString();
        	UserReceiinfo.Email=rdr["Email"].ToString();
        	// The reader is closed here, so this helper maps exactly one row and the caller can't
        	// read further.
        	rdr.Close();
            rdr.Dispose();
        	return UserReceiinfo;
		}
		/// <summary>
		/// 对象实体绑定数据 从DataTable中
		/// </summary>
		private static EvreTix.Model.M_UserRecei GetInfoFromDataTable(DataTable Rowsinfo)
        {
			
        	EvreTix.Model.M_UserRecei UserReceiinfo=new EvreTix.Model.M_UserRecei();
        	// Only the first row is mapped; an empty table returns the new entity as it was
        	// created.
        	if(Rowsinfo.Rows.Count>0)
        	{
			    UserReceiinfo.ID=DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				UserReceiinfo.ReceivName=Rowsinfo.Rows[0]["ReceivName"].ToString();
				UserReceiinfo.Street=Rowsinfo.Rows[0]["Street"].ToString();
				UserReceiinfo.Zipcode=Rowsinfo.Rows[0]["Zipcode"].ToString();
				UserReceiinfo.phone=Rowsinfo.Rows[0]["phone"].ToString();
				UserReceiinfo.MobileNum=Rowsinfo.Rows[0]["MobileNum"].ToString();
				UserReceiinfo.isDefault=DataConverter.CLng(Rowsinfo.Rows[0]["isDefault"].ToString());
				UserReceiinfo.UserID=DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
				UserReceiinfo.Provinces=Rowsinfo.Rows[0]["Provinces"].ToString();
				UserReceiinfo.Email=Rowsinfo.Rows[0]["Email"].ToString();
			}
        	return UserReceiinfo;
		}
	}
}
