/*
 * Maps M_SUser entities to and from SQL Server through stored procedures named PR_SUser_*, and the
 * code builds no SQL text of its own. Insert, update and insert-or-update all send the same
 * seventeen parameters from GetParameters, and each procedure decides which of them it uses.
 * Filtered reads and deletes pass condition text written by the caller to the procedures as
 * ordinary parameter values. Single-entity reads go through a data reader that the mapping helper
 * closes, and table reads return a DataTable. Every call goes through SqlHelper, and the class
 * keeps no fields.
 */
using System;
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
	public class SD_SUser : ID_SUser
    {
	    public SD_SUser(){}
	
	
	    ///<summary>
	    ///新增
	    ///</summary>
	    ///<param name="sUser">数据实体</param>
	    public int GetInsert(EvreTix.Model.M_SUser sUser)
	    {
		    const string sql= @"PR_SUser_GetInsert";
		    SqlParameter[] parameters = GetParameters(sUser);
		    // A separate Int output parameter named @su_id is created and handed to Getprretrun
		    // along with the entity parameters; whatever that helper returns is converted by
		    // ObjectToInt32 and becomes the result.
		    SqlParameter optSP = new SqlParameter("@su_id", SqlDbType.Int); optSP.Direction = ParameterDirection.Output; 
		    return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, parameters, optSP));
	    }
	    ///<summary>
	    ///修改
	    ///</summary>
	    ///<param name="sUser">数据实体</param>
	    public bool GetUpdate(EvreTix.Model.M_SUser sUser)
        {
		    const string sql= @"PR_SUser_GetUpdate";
		    SqlParameter[] parameters = GetParameters(sUser);
		    // The procedure receives every entity field, su_id included, so PR_SUser_GetUpdate
		    // alone decides which row changes and which columns are written.
		    return SqlHelper.ExecuteProc(sql, parameters);
	    }
	
	    ///<summary>
	    ///新增或修改
	    ///</summary>
	    ///<param name="sUser">数据实体</param>
	    public bool InsertUpdate(EvreTix.Model.M_SUser sUser)
        {
		    const string sql= @"PR_SUser_InsertUpdate";
		    SqlParameter[] parameters = GetParameters(sUser);
		    // PR_SUser_InsertUpdate gets the same seventeen parameters as insert and update and
		    // chooses for itself whether to insert or update.
		    return SqlHelper.ExecuteProc(sql, parameters);
	    }
	
	    ///<summary>
	    ///删除 
	    ///</summary>
	    public bool GetDelete(int SUserID)
        {
		    const string sql= @"PR_SUser_GetDelete";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@su_id", SqlDbType.Int,4){Value = SUserID }
					};
		    return SqlHelper.ExecuteProc(sql, parameters);
	    }
	
	    ///<summary>
	    ///删除 
	    ///</summary>
	    public bool Delete_Where(string strSQL)
        {
		    const string sql= @"PR_SUser_Delete_Where";
		    // strSQL travels as the value of @WhereCondition, and the Size of 500 limits it to 500
		    // characters, so a longer condition is cut short before it reaches the procedure.
		    SqlParameter[] parameters = { 
		            new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500) { Value = strSQL }
					};
		    return SqlHelper.ExecuteProc(sql, parameters);
	    }
	    ///<summary>
	    ///得到一个SUser实体
	    ///</summary>
	    public EvreTix.Model.M_SUser GetSelect(int SUserID)
        {
		    const string sql= @"PR_SUser_GetSelect";
		    SqlParameter[] parameters = { 
                                new SqlParameter("@su_id", SqlDbType.Int,4) {Value=SUserID }
					};
		    using (SqlDataReader rdr=SqlHelper.ExecuteReader(CommandType.StoredProcedure,sql, parameters))
            {
                // If PR_SUser_GetSelect returns no row, a new empty M_SUser comes back instead of
                // null, so callers must check its fields to spot a miss.
                if (rdr.Read())
                {
                    // The helper closes the reader once it has mapped this one row, so any further
                    // rows the procedure returns are never read.
                    return GetInfoFromReader(rdr);
                }
                return new M_SUser();
            }
	    }
	    ///<summary>
	    ///从DataTable得到SUser实体DataTable Where_DataTable()
	    ///</summary>
	    public DataTable Select_Where(string strSQL,string strSelect,string Orderby)
        {
			const string sql= @"PR_SUser_Select_Where";
			// The three strings reach PR_SUser_Select_Where as the values of @WhereCondition,
			// @SelectCondition and @OrderByExpression; how they shape the query is up to the
			// procedure, and each is limited by its Size of 500, 500 or 250 characters.
			SqlParameter[] parameters = { 
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500) { Value = strSQL },
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500) { Value = strSelect },
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250) { Value = Orderby }
				};
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql, parameters);
	    }
	    ///<summary>
	    ///从DataTable得到SUser实体DataTable ALL_DataTable()
	    ///</summary>
	    public DataTable Select_All()
        {
			const string sql= @"PR_SUser_Select_All";
			// No parameters are passed, so the procedure alone decides which rows and columns come
			// back.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql, null);
	    }

        /// <summary>
        /// 参数
        /// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_SUser SUserinfo)
        {
				// Stored-procedure parameters are matched by name, so their order here doesn't
				// matter, but every procedure that receives this array must declare all seventeen
				// names, because SQL Server rejects arguments a procedure doesn't declare.
				return new SqlParameter[]{
					new SqlParameter("@su_id",SqlDbType.Int,4) { Value = SUserinfo.su_id},
					new SqlParameter("@SNID",SqlDbType.Int,4) { Value = SUserinfo.SNID},
					new SqlParameter("@Uname",SqlDbType.NVarChar,255) { Value = SUserinfo.Uname},
					new SqlParameter("@IDType",SqlDbType.Int,4) { Value = SUserinfo.IDType},
					new SqlParameter("@IDnum",SqlDbType.NVarChar,255) { Value = SUserinfo.IDnum},
					new SqlParameter("@VinNum",SqlDbType.NVarChar,255) { Value = SUserinfo.VinNum},
					new SqlParameter("@Invoice",SqlDbType.Int,4) { Value = SUserinfo.Invoice},
					new SqlParameter("@InvoiceTime",SqlDbType.DateTime,8) { Value = SUserinfo.InvoiceTime},
					new SqlParameter("@jinkou",SqlDbType.Int,4) { Value = SUserinfo.jinkou},
					new SqlParameter("@LivingNum",SqlDbType.NVarChar,255) { Value = SUserinfo.LivingNum},
					new SqlParameter("@tel",SqlDbType.NVarChar,255) { Value = SUserinfo.tel},
					new SqlParameter("@motel",SqlDbType.NVarChar,255) { Value = SUserinfo.motel},
					new SqlParameter("@adress",SqlDbType.NVarChar,500) { Value = SUserinfo.adress},
					new SqlParameter("@adressgo",SqlDbType.NVarChar,500) { Value = SUserinfo.adressgo},
					new SqlParameter("@postcode",SqlDbType.NVarChar,255) { Value = SUserinfo.postcode},
					new SqlParameter("@addtime",SqlDbType.DateTime,8) { Value = SUserinfo.addtime},
					new SqlParameter("@endtime",SqlDbType.DateTime,8) { Value = SUserinfo.endtime}};
		}
		
		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private static EvreTix.Model.M_SUser GetInfoFromReader(SqlDataReader rdr)
        {
			
        	// Integer fields go through CLng and date fields through CDate on each column's string
        	// form; a NULL column arrives as an empty string, so those helpers decide what a NULL
        	// becomes.
        	EvreTix.Model.M_SUser SUserinfo=new EvreTix.Model.M_SUser();
        	SUserinfo.su_id=DataConverter.CLng(rdr["su_id"].ToString());
			SUserinfo.SNID=DataConverter.CLng(rdr["SNID"].ToString());
        	SUserinfo.Uname=rdr["Uname"].ToString();
			SUserinfo.IDType=DataConverter.CLng(rdr["IDType"].ToString());
        	SUserinfo.IDnum=rdr["IDnum"].ToString();
        	SUserinfo.VinNum=rdr["VinNum"].ToString();
			SUserinfo.Invoice=DataConverter.CLng(rdr["Invoice"].ToString());
			SUserinfo.InvoiceTime=DataConverter.CDate(rdr["InvoiceTime"].ToString());
			SUserinfo.jinkou=DataConverter.CLng(rdr["jinkou"].ToString());
        	SUserinfo.LivingNum=rdr["LivingNum"].ToString();
        	SUserinfo.tel=rdr["tel"].ToString();
        	SUserinfo.motel=rdr["motel"].ToString();
        	SUserinfo.adress=rdr["adress"].ToString();
        	SUserinfo.adressgo=rdr["adressgo"].ToString();
        	SUserinfo.postcode=rdr["postcode"].ToString();
			SUserinfo.addtime=DataConverter.CDate(rdr["addtime"].ToString());
			SUserinfo.endtime=DataConverter.CDate(rdr["endtime"].ToString());
        	// Closing here means the caller's reader can't move on to further rows once this
        	// entity is built.
        	rdr.Close();
            rdr.Dispose();
        	return SUserinfo;
		}
		/// <summary>
		/// 对象实体绑定数据 从DataTable中
		/// </summary>
		private static EvreTix.Model.M_SUser GetInfoFromDataTable(DataTable Rowsinfo)
        {
			
        	EvreTix.Model.M_SUser SUserinfo=new EvreTix.Model.M_SUser();
        	// Only row 0 is mapped; with no rows, the new entity comes back unchanged.
        	if(Rowsinfo.Rows.Count>0)
        	{
			    SUserinfo.su_id=DataConverter.CLng(Rowsinfo.Rows[0]["su_id"].ToString());
				SUserinfo.SNID=DataConverter.CLng(Rowsinfo.Rows[0]["SNID"].ToString());
				SUserinfo.Uname=Rowsinfo.Rows[0]["Uname"].ToString();
				SUserinfo.IDType=DataConverter.CLng(Rowsinfo.Rows[0]["IDType"].ToString());
				SUserinfo.IDnum=Rowsinfo.Rows[0]["IDnum"].ToString();
				SUserinfo.VinNum=Rowsinfo.Rows[0]["VinNum"].ToString();
				SUserinfo.Invoice=DataConverter.CLng(Rowsinfo.Rows[0]["Invoice"].ToString());
				SUserinfo.InvoiceTime=DataConverter.CDate(Rowsinfo.Rows[0]["InvoiceTime"].ToString());
				SUserinfo.jinkou=DataConverter.CLng(Rowsinfo.Rows[0]["jinkou"].ToString());
				SUserinfo.LivingNum=Rowsinfo.Rows[0]["LivingNum"].ToString();
				SUserinfo.tel=Rowsinfo.Rows[0]["tel"].ToString();
				SUserinfo.motel=Rowsinfo.Rows[0]["motel"].ToString();
				SUserinfo.adress=Rowsinfo.Rows[0]["adress"].ToString();
				SUserinfo.adressgo=Rowsinfo.Rows[0]["adressgo"].ToString();
				SUserinfo.postcode=Rowsinfo.Rows[0]["postcode"].ToString();
				SUserinfo.addtime=DataConverter.CDate(Rowsinfo.Rows[0]["addtime"].ToString());
				SUserinfo.endtime=DataConverter.CDate(Rowsinfo.Rows[0]["endtime"].ToString());
			}
        	return SUserinfo;
		}
	}
}
