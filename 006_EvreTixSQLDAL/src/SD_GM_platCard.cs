/*
 * Gives the platform-card table its data access through named stored procedures, one per
 * operation. Insert, update and insert-or-update share GetParameters, so the same five named
 * values reach each of those procedures. Reads go through SqlHelper, and a single row is mapped
 * back to M_GM_platCard by GetInfoFromReader. The where-based delete and select pass caller-built
 * text to their procedures as parameter values instead of building SQL here.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Implements ID_GM_platCard and holds no fields, so each call builds its own parameters and no
	/// state carries over between calls.
	/// </summary>
	public class SD_GM_platCard : ID_GM_platCard
	{
		#region  构造函数
		public SD_GM_platCard()
		{
		}
		#endregion


        #region  成员方法
        ///增加一条数据
        public int GetInsert(M_GM_platCard gmPlatcard)
        {
            string strSql = "PR_GM_platCard_GetInsert";
            SqlParameter[] parameters = GetParameters(gmPlatcard);
            // The new key comes back through an output parameter named @platCardID, handed to
            // Getprretrun next to the input set; the returned object is turned into an int by
            // SqlHelper.ObjectToInt32.
            SqlParameter outParameter = new SqlParameter("@platCardID", SqlDbType.Int);
            outParameter.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(strSql, parameters, outParameter));
        }
        ///更新一条数据
        public bool GetUpdate(M_GM_platCard gmPlatcard)
        {
            string strSql = "PR_GM_platCard_GetUpdate";
            SqlParameter[] parameters = GetParameters(gmPlatcard);
            // All five fields, including platCardID, are sent; which row changes is decided inside
            // the procedure, and ExecuteProc's bool is returned as is.
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        ///增加或更新一条数据
        public bool InsertUpdate(M_GM_platCard gmPlatcard)
        {
            string strSql = "PR_GM_platCard_InsertUpdate";
            SqlParameter[] parameters = GetParameters(gmPlatcard);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        ///删除一条数据
        public bool GetDelete(int GM_platCardID)
        {
            string strSql = "PR_GM_platCard_GetDelete";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@platCardID",SqlDbType.Int,4)			};
            // The key goes in as a 4-byte int under @platCardID, the same name the other
            // procedures use for it.
            parameters[0].Value = GM_platCardID;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        public bool Delete_Where(string strSQL)
        {
            string strSql = "PR_GM_platCard_Delete_Where";
            // The condition text is passed whole as one NVarChar value of size 500; SqlClient cuts
            // longer text to that size when it sends it.
            SqlParameter str = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            str.Value = strSQL;
            SqlParameter[] parameter = { str };
            return SqlHelper.ExecuteProc(strSql, parameter);
        }

        ///根据ID得到一条数据
        public M_GM_platCard GetSelect(int GM_platCardID)
        {
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@platCardID",SqlDbType.Int,4)		};
            parameters[0].Value = GM_platCardID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_GM_platCard_GetSelect", parameters))
            {
                // Only the first row is read; with no row an empty M_GM_platCard is returned
                // rather than null, so callers must inspect its fields.
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_GM_platCard();
            }
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strSql = "PR_GM_platCard_Select_Where";
            SqlParameter str = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            str.Value = strSQL;
            SqlParameter selectstr = new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500);
            selectstr.Value = strSelect;
            // OrderByExpression follows the same pattern as the other two values but is capped at
            // 250 characters.
            SqlParameter orderbystr = new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250);
            orderbystr.Value = Orderby;
            SqlParameter[] parameter ={
										  str,selectstr,orderbystr};
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameter);
        }
        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string strSql = "PR_GM_platCard_Select_All";
            // Passing null sends the procedure no parameters.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
        }
        ///组合SqlParameter[]
        private static SqlParameter[] GetParameters(M_GM_platCard GM_platCardinfo)
        {
            // Positions 0 to 4 are filled by index below, so adding a field means keeping this
            // list and the assignments in step.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@platCardID", SqlDbType.Int,4),
					new SqlParameter("@platClass", SqlDbType.Int,4),
					new SqlParameter("@cardno", SqlDbType.NVarChar,50),
					new SqlParameter("@cardName", SqlDbType.NVarChar,50),
					new SqlParameter("@faceno", SqlDbType.NVarChar,500)};
            parameters[0].Value = GM_platCardinfo.platCardID;
            parameters[1].Value = GM_platCardinfo.platClass;
            parameters[2].Value = GM_platCardinfo.cardno;
            parameters[3].Value = GM_platCardinfo.cardName;
            parameters[4].Value = GM_platCardinfo.faceno;
            return parameters;
        }

        ///从SqlReader读取一条信息
        private static M_GM_platCard GetInfoFromReader(SqlDataReader rdr)
        {
            M_GM_platCard modgmPlatcard = new M_GM_platCard();
            
            // Numeric columns pass their text form to DataConverter.CLng; text columns use
            // ToString, so a DBNull column becomes an empty string.
            modgmPlatcard.platCardID = DataConverter.CLng(rdr["platCardID"].ToString());
            modgmPlatcard.platClass = DataConverter.CLng(rdr["platClass"].ToString());
            modgmPlatcard.cardno = rdr["cardno"].ToString();
            modgmPlatcard.cardName = rdr["cardName"].ToString();
            modgmPlatcard.faceno = rdr["faceno"].ToString();
            
            // The reader is closed here, before GetSelect's using block disposes it again, so no
            // further rows can be read after this call.
            rdr.Close();
            rdr.Dispose();
            return modgmPlatcard;
        }
        ///从DataTable读取一条信息
        private static M_GM_platCard GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_GM_platCard modgmPlatcard = new M_GM_platCard();
            // With no rows the default model comes back, matching GetSelect's result on an empty
            // read.
            if (Rowsinfo.Rows.Count > 0)
            {
                modgmPlatcard.platCardID = DataConverter.CLng(Rowsinfo.Rows[0]["platCardID"].ToString());
                modgmPlatcard.platClass = DataConverter.CLng(Rowsinfo.Rows[0]["platClass"].ToString());
                modgmPlatcard.cardno = Rowsinfo.Rows[0]["cardno"].ToString();
                modgmPlatcard.cardName = Rowsinfo.Rows[0]["cardName"].ToString();
                modgmPlatcard.faceno = Rowsinfo.Rows[0]["faceno"].ToString();
            }
            return modgmPlatcard;
        }
        #endregion  成员方法
    }
}
