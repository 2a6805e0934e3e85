/*
 * Reads and writes rows of the ZL_Duser table through SQL Server, partly by stored procedures and
 * partly by inline parameterized SQL text. Insert, update and insert-or-update all share one
 * 22-parameter array built by GetParameters, so those three procedures receive the same parameter
 * names. Single-record reads turn the first row of a reader or DataTable into an M_Duser through
 * GetInfoFromReader or GetInfoFromDataTable, and return a fresh, unfilled M_Duser instead of null
 * when nothing matches. List queries return DataTables straight from SqlHelper. The class holds no
 * state, and each call builds the parameters it needs.
 */
using System;
using System.Data;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.SQLDAL;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 传媒通讯录表:存储注册的传媒记者收费信息.
	/// <br />生成日期:2012/7/16 15:23:35  创建
	/// </summary>
	public class SD_Duser: ID_Duser
	{
		/// <summary>
		/// 传媒通讯录表:存储注册的传媒记者收费信息.
		/// <br />生成日期:2012/7/16 15:23:35  创建
		/// </summary>
		public SD_Duser()
		{}


		#region 增加、修改、删除 操作及相关私有方法

		
		public bool GetInsert(M_Duser duser)
		{
			string spName = "PR_Duser_GetInsert";
			// Every field of duser is sent, so a field left unset on the model still goes to the
			// procedure with whatever value it currently holds.
			SqlParameter[] parameters = GetParameters(duser);
			return SqlHelper.ExecuteProc(spName,parameters);
		}

		public bool GetUpdate(M_Duser duser)
		{
			string spName = "PR_Duser_GetUpdate";
			// Takes the same 22 parameters as GetInsert, and only the procedure name differs, so
			// the procedure itself picks the row to change from these values.
			SqlParameter[] parameters = GetParameters(duser);
			return SqlHelper.ExecuteProc(spName,parameters);
		}

		public bool InsertUpdate(M_Duser duser)
		{
			string spName = "PR_Duser_InsertUpdate";
			SqlParameter[] parameters = GetParameters(duser);
			return SqlHelper.ExecuteProc(spName,parameters);
		}

		/// <summary>
		/// 删除一条传媒通讯录表:存储注册的传媒记者收费信息.记录
		/// <br />生成日期:2012/7/16 15:24:50  修改
		/// </summary>
		/// <param name="DuserID">Duserid</param>
		public bool GetDelete(int DuserID)
		{
			string spName = "PR_Duser_GetDelete";
			// The key is bound as @Duserid, unlike GetDeleteDuid, which matches on the Duid
			// column.
			SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@Duserid", SqlDbType.Int,4)
			};
			parameters[0].Value = DuserID;
            return SqlHelper.ExecuteProc(spName, parameters);
		}

        /// <summary>
        /// 按用户名获取用户所操作的展厅
        /// </summary>
        /// <param name="Username">用户名</param>
        /// <returns></returns>
        public DataTable GetDbooth(string Username)
        {
            // Follows the user's DuShow value to the ZL_Dbooth row with that id and returns its id
            // and name. If no zl_user has this username, the subquery yields NULL, Duid = NULL
            // matches nothing, and the table comes back empty.
            string sql = "select ZL_Dbooth.dboothid,ZL_Dbooth.dboothName from zl_duser inner join ZL_Dbooth on zl_duser.dushow=ZL_Dbooth.Dboothid where zl_duser.Duid=(select userid from zl_user where username=@Username)";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@Username", SqlDbType.NVarChar,200)
			};
            // The name is sent as a parameter rather than spliced into the SQL text, with a
            // declared size of 200.
            parameters[0].Value = Username;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }
        public DataTable GetViewUser(int type)
        {
            string sql="";
               // A type of 0 lists users whose Dislogin is 0. A type of 1 and every other value
               // list those whose Dislogin is 1, so GetViewUser(7) returns the same rows as
               // GetViewUser(1).
               switch(type)
                {
                    case 0:
                         sql = "select * from ZL_user inner join ZL_duser on ZL_user.userid=ZL_Duser.duid where ZL_Duser.dislogin=0";
                        break;
                    case 1:
                         sql = "select * from ZL_user inner join ZL_duser on ZL_user.userid=ZL_Duser.duid where ZL_Duser.dislogin=1";
                        break;
                    default:
                        sql = "select * from ZL_user inner join ZL_duser on ZL_user.userid=ZL_Duser.duid where ZL_Duser.dislogin=1";
                        break;
                }
             
            // The filter value is written into the literal SQL, so null is passed for the
            // parameter list.
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// 获取duser个数
        /// </summary>
        public int getnum()
        {
            string sql ="select count(*) from ZL_Duser";
            // ExecuteScalar returns the count(*) result as an object, and DataConverter.CLng turns
            // it into the int result, so a table of 42 rows gives 42.
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sql));
        }

        /// <summary>
        /// 删除一条传媒通讯录表
        /// </summary>
        /// <param name="Duid"></param>
        public int GetDeleteDuid(int Duid)
        {
            // Matches on Duid, so every ZL_Duser row carrying that Duid is removed, not one row
            // picked by its Duserid key.
            string sql = "delete from ZL_Duser where Duid=@Duid";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@Duid", SqlDbType.Int,4)
			};
            parameters[0].Value = Duid;
            // The int returned is whatever SqlHelper.ExecuteNonQuery reports for the delete, not a
            // bool as in GetDelete.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }


         
        /// <summary>
		/// 按照where条件删除传媒通讯录表:存储注册的传媒记者收费信息.记录
		/// <br />生成日期:2012/7/16 15:24:50  修改
		/// </summary>
		/// <param name="strSQL">str</param>
		public bool Delete_Where(string strSQL)
		{
			string spName = "PR_Duser_Delete_Where";
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
			// The caller's string goes to PR_Duser_Delete_Where as @WhereCondition, and with a
			// declared size of 500, ADO.NET sends at most 500 characters of it.
			parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(spName, parameters);
		}

		#endregion

		#region 选择一条记录

		/// <summary>
		/// 选择一条传媒通讯录表:存储注册的传媒记者收费信息.记录
		/// <br />生成日期:2012/7/16 15:26:10  修改
		/// </summary>
		/// <param name="DuserID">Duserid</param>
        public M_Duser GetSelect(int DuserID)
		{
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@Duserid", SqlDbType.Int,4)
			};
            parameters[0].Value = DuserID;
            // Reads at most one row. The reader is closed inside GetInfoFromReader, and the using
            // block then disposes it again, which a SqlDataReader allows.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Duser_GetSelect", parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                // An id with no match gives a new M_Duser holding its default values, so callers
                // must inspect its fields rather than test for null.
                return new M_Duser();
                
            }
		}
        public M_Duser GetSelectname(int DuserID)
        {
            // Selects by Duid rather than Duserid. Because it uses select *, the row must carry
            // every column that GetInfoFromReader reads by name.
            string sql = "select * from ZL_Duser where Duid=@DuserID";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@Duserid", SqlDbType.Int,4)
			};
            parameters[0].Value = DuserID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                // As in GetSelect, no match yields an empty M_Duser rather than null.
                return new M_Duser();

            }
        }
		#endregion
		#region 选择列表

        /// <summary>
        /// 按照条件返回传媒通讯录表:存储注册的传媒记者收费信息.记录 With out Order
        /// <br />生成日期:2012/7/16 15:26:10  修改
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // The three strings reach the procedure as where, select and order-by text, and the
            // sizes 500, 500 and 250 cap how much of each is sent.
            string spName = "PR_Duser_Select_Where";
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                    new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),	
                    new SqlParameter ("@OrderByExpression", SqlDbType.NVarChar, 250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName, parameters);
        }
	    #endregion
		#region 根据条件选择多行

		/// <summary>
		/// 返回所有传媒通讯录表:存储注册的传媒记者收费信息.记录
		/// <br />生成日期:2012/7/16 15:26:10  修改
		/// </summary>
		public DataTable Select_All()
		{
			// Runs with no parameters and returns every row the procedure yields as one DataTable.
			string spName = "PR_Duser_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName);
		}

		#endregion

		#region 选择记录，构造对象集合返回

		private static SqlParameter[] GetParameters(M_Duser Duserinfo)
		{
			// The order here is fixed: index i in the assignments below must match position i in
			// this array, so index 19 is @Duid. A new field has to be added in both places, at the
			// same index. @DNewInfo is NText and is given no size.
			SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@Duserid", SqlDbType.Int,4),
				new SqlParameter("@DuShow", SqlDbType.Int,4),
				new SqlParameter("@Dbooth", SqlDbType.NVarChar,255),
				new SqlParameter("@Dmetier", SqlDbType.NVarChar,255),
				new SqlParameter("@Dcorp", SqlDbType.NVarChar,255),
				new SqlParameter("@Daddress", SqlDbType.NVarChar,255),
				new SqlParameter("@Dphone", SqlDbType.NVarChar,50),
				new SqlParameter("@Dmobile", SqlDbType.NVarChar,50),
				new SqlParameter("@Dfax", SqlDbType.NVarChar,50),
				new SqlParameter("@DEmail", SqlDbType.NVarChar,50),
				new SqlParameter("@Dmessage", SqlDbType.Int,4),
				new SqlParameter("@Dexpiry", SqlDbType.DateTime,8),
				new SqlParameter("@Dactiva", SqlDbType.Int,4),
				new SqlParameter("@Dscene", SqlDbType.Int,4),
				new SqlParameter("@Dislogin", SqlDbType.Int,4),
				new SqlParameter("@DtopicTime", SqlDbType.DateTime,8),
				new SqlParameter("@Dutype", SqlDbType.Int,4),
				new SqlParameter("@Dupicnum", SqlDbType.Int,4),
				new SqlParameter("@DendLogtime", SqlDbType.DateTime,8),
				new SqlParameter("@Duid", SqlDbType.Int,4),
				new SqlParameter("@DNewInfo", SqlDbType.NText),
				new SqlParameter("@Dlogo", SqlDbType.NVarChar,255)	};
			// Values are copied straight from the model in the same order as the array above.
			parameters[0].Value = Duserinfo.Duserid;
			parameters[1].Value = Duserinfo.DuShow;
			parameters[2].Value = Duserinfo.Dbooth;
			parameters[3].Value = Duserinfo.Dmetier;
			parameters[4].Value = Duserinfo.Dcorp;
			parameters[5].Value = Duserinfo.Daddress;
			parameters[6].Value = Duserinfo.Dphone;
			parameters[7].Value = Duserinfo.Dmobile;
			parameters[8].Value = Duserinfo.Dfax;
			parameters[9].Value = Duserinfo.DEmail;
			parameters[10].Value = Duserinfo.Dmessage;
			parameters[11].Value = Duserinfo.Dexpiry;
			parameters[12].Value = Duserinfo.Dactiva;
			parameters[13].Value = Duserinfo.Dscene;
			parameters[14].Value = Duserinfo.Dislogin;
			parameters[15].Value = Duserinfo.DtopicTime;
			parameters[16].Value = Duserinfo.Dutype;
			parameters[17].Value = Duserinfo.Dupicnum;
			parameters[18].Value = Duserinfo.DendLogtime;
			parameters[19].Value = Duserinfo.Duid;
			parameters[20].Value = Duserinfo.DNewInfo;
			parameters[21].Value = Duserinfo.Dlogo;
			return parameters;
		}
		
		/// <summary>
		/// 从DataReader中读取数据,构造传媒通讯录表:存储注册的传媒记者收费信息.对象
		/// <br />生成日期:2012/7/16 15:26:10  修改
		/// </summary>
		/// <param name="rdr">or</param>
		/// <returns>传媒通讯录表:存储注册的传媒记者收费信息.对象</returns>
		private static M_Duser GetInfoFromReader(SqlDataReader rdr)
		{
			// Each column is read by name, so a renamed or missing column throws here instead of
			// being skipped.
			M_Duser post = new M_Duser();

			// Numeric and date columns go through ToString and then DataConverter. A NULL column
			// arrives as DBNull, whose ToString is an empty string, so its final value depends on
			// DataConverter.CLng or CDate.
			post.Duserid = DataConverter.CLng(rdr["Duserid"].ToString());
			post.DuShow = DataConverter.CLng(rdr["DuShow"].ToString());
			post.Dbooth = rdr["Dbooth"].ToString();
			post.Dmetier = rdr["Dmetier"].ToString();
			post.Dcorp = rdr["Dcorp"].ToString();
			post.Daddress = rdr["Daddress"].ToString();
			post.Dphone = rdr["Dphone"].ToString();
			post.Dmobile = rdr["Dmobile"].ToString();
			post.Dfax = rdr["Dfax"].ToString();
			post.DEmail = rdr["DEmail"].ToString();
			post.Dmessage = DataConverter.CLng(rdr["Dmessage"].ToString());
			post.Dexpiry = DataConverter.CDate(rdr["Dexpiry"].ToString());
			post.Dactiva = DataConverter.CLng(rdr["Dactiva"].ToString());
			post.Dscene = DataConverter.CLng(rdr["Dscene"].ToString());
			post.Dislogin = DataConverter.CLng(rdr["Dislogin"].ToString());
			post.DtopicTime = DataConverter.CDate(rdr["DtopicTime"].ToString());
			post.Dutype = DataConverter.CLng(rdr["Dutype"].ToString());
			post.Dupicnum = DataConverter.CLng(rdr["Dupicnum"].ToString());
			post.DendLogtime = DataConverter.CDate(rdr["DendLogtime"].ToString());
			post.Duid = DataConverter.CLng(rdr["Duid"].ToString());
			post.DNewInfo = rdr["DNewInfo"].ToString();
			post.Dlogo = rdr["Dlogo"].ToString();
			// Closing the reader here means only the current row is ever consumed, and the caller
			// cannot read further rows afterward.
			rdr.Close();
			rdr.Dispose();
			
			return post;
		}

		/// <summary>
		/// 从DataTable中读取数据,构造传媒通讯录表:存储注册的传媒记者收费信息.对象
		/// <br />生成日期:2012/7/16 15:26:10  修改
		/// </summary>
		/// <param name="Rowsinfo">or</param>
		/// <returns>传媒通讯录表:存储注册的传媒记者收费信息.对象</returns>
		private static M_Duser GetInfoFromDataTable(DataTable Rowsinfo)
		{
			// Only the first row is read. With zero rows the new M_Duser is returned unfilled, and
			// any extra rows are ignored.
			M_Duser post = new M_Duser();
			if (Rowsinfo.Rows.Count>0)
			{
				// Uses the same per-column conversion as GetInfoFromReader, but reads from a
				// DataRow and leaves the table untouched.
				post.Duserid = DataConverter.CLng(Rowsinfo.Rows[0]["Duserid"].ToString());
				post.DuShow = DataConverter.CLng(Rowsinfo.Rows[0]["DuShow"].ToString());
				post.Dbooth = Rowsinfo.Rows[0]["Dbooth"].ToString();
				post.Dmetier = Rowsinfo.Rows[0]["Dmetier"].ToString();
				post.Dcorp = Rowsinfo.Rows[0]["Dcorp"].ToString();
				post.Daddress = Rowsinfo.Rows[0]["Daddress"].ToString();
				post.Dphone = Rowsinfo.Rows[0]["Dphone"].ToString();
				post.Dmobile = Rowsinfo.Rows[0]["Dmobile"].ToString();
				post.Dfax = Rowsinfo.Rows[0]["Dfax"].ToString();
				post.DEmail = Rowsinfo.Rows[0]["DEmail"].ToString();
				post.Dmessage = DataConverter.CLng(Rowsinfo.Rows[0]["Dmessage"].ToString());
				post.Dexpiry = DataConverter.CDate(Rowsinfo.Rows[0]["Dexpiry"].ToString());
				post.Dactiva = DataConverter.CLng(Rowsinfo.Rows[0]["Dactiva"].ToString());
				post.Dscene = DataConverter.CLng(Rowsinfo.Rows[0]["Dscene"].ToString());
				post.Dislogin = DataConverter.CLng(Rowsinfo.Rows[0]["Dislogin"].ToString());
				post.DtopicTime = DataConverter.CDate(Rowsinfo.Rows[0]["DtopicTime"].ToString());
				post.Dutype = DataConverter.CLng(Rowsinfo.Rows[0]["Dutype"].ToString());
				post.Dupicnum = DataConverter.CLng(Rowsinfo.Rows[0]["Dupicnum"].ToString());
				post.DendLogtime = DataConverter.CDate(Rowsinfo.Rows[0]["DendLogtime"].ToString());
				post.Duid = DataConverter.CLng(Rowsinfo.Rows[0]["Duid"].ToString());
				post.DNewInfo = Rowsinfo.Rows[0]["DNewInfo"].ToString();
				post.Dlogo = Rowsinfo.Rows[0]["Dlogo"].ToString();
			}
			return post;
		}


		


		#endregion


        /// <summary>
        /// Public entry for callers that already hold a DataTable whose columns include every name
        /// read by GetInfoFromDataTable, such as the result of Select_All.
        /// </summary>
        public EvreTix.Model.M_Duser ConvertMD(DataTable dt)
        {
            return GetInfoFromDataTable(dt);
        }
    }
}
