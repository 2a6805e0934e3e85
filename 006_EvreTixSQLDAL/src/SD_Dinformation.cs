/*
 * Stores and lists ZL_Dinformation settings through two stored procedures called via SqlHelper, so
 * the SQL that touches the table lives in the database. InsertUpdate sends the ten fields of an
 * M_Dinformation as named parameters built by GetParameters. Select_All returns whatever the
 * listing procedure yields as a DataTable. The two private mappers turn a reader row, or the first
 * row of a DataTable, back into an M_Dinformation.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Dinformation
    /// </summary>
    public class SD_Dinformation: ID_Dinformation
    {
        public SD_Dinformation()
        { }
		
		/// <summary>
        /// (SqlHelper)增加一条数据
        /// </summary>
        public bool InsertUpdate(M_Dinformation dinformation)
        {
		    // No key is among the ten parameters sent, so the procedure alone determines which
		    // record it writes; the result is the boolean that ExecuteProc reports.
		    string strSql = "PR_Dinformation_InsertUpdate";
            SqlParameter[] parameters = GetParameters(dinformation);
            return SqlHelper.ExecuteProc(strSql,parameters);
        }

		/// <summary>
        /// 得到所有数据
        /// </summary>
        public DataTable Select_All()
        {
			string strSql = "PR_Dinformation_Select_All";
			// A null parameter array is passed because the listing procedure is called with no
			// arguments.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
        }
		#region 参数和赋值
		/// <summary>
        /// SqlParameter参数赋值
        /// </summary>
        private static SqlParameter[] GetParameters(M_Dinformation Dinformationinfo)
        {
			// The parameter names must match the parameters declared by
			// PR_Dinformation_InsertUpdate, because a stored-procedure command binds by name; the
			// array positions matter only to the index assignments below, which must stay aligned
			// with this order.
			SqlParameter[] parameters = {	
					        new SqlParameter("@Boothstart", SqlDbType.Int,4),
							new SqlParameter("@Boothnum", SqlDbType.Int,4),
							new SqlParameter("@BootNametop", SqlDbType.NVarChar,255),
							new SqlParameter("@ReCreate", SqlDbType.Int,4),
							new SqlParameter("@AutoCreate", SqlDbType.Int,4),
							new SqlParameter("@BootTopTemp", SqlDbType.NVarChar,500),
							new SqlParameter("@BootRightTemp", SqlDbType.NVarChar,500),
							new SqlParameter("@BootBottomTemp", SqlDbType.NVarChar,500),
							new SqlParameter("@BootProinfoTemp", SqlDbType.NVarChar,500),
							new SqlParameter("@BootProlistTemp", SqlDbType.NVarChar,500)};
			    parameters[0].Value = Dinformationinfo.Boothstart;
			    parameters[1].Value = Dinformationinfo.Boothnum;
			    parameters[2].Value = Dinformationinfo.BootNametop;
			    parameters[3].Value = Dinformationinfo.ReCreate;
			    parameters[4].Value = Dinformationinfo.AutoCreate;
			    parameters[5].Value = Dinformationinfo.BootTopTemp;
			    parameters[6].Value = Dinformationinfo.BootRightTemp;
			    parameters[7].Value = Dinformationinfo.BootBottomTemp;
			    parameters[8].Value = Dinformationinfo.BootProinfoTemp;
			    parameters[9].Value = Dinformationinfo.BootProlistTemp;
                return parameters;
        }
		/// <summary>
        /// 实体类ZL_Dinformation 赋值
        /// </summary>
        private static M_Dinformation GetInfoFromReader(SqlDataReader rdr)
        {
            M_Dinformation Dinformationinfo = new M_Dinformation();
		    // Each numeric column goes through its text form into DataConverter.CLng, and a
		    // database NULL in a string column becomes an empty string because DBNull.ToString
		    // returns String.Empty. Unlike the mappers in the sibling classes, this one leaves the
		    // reader open for its caller to close.
		    Dinformationinfo.Boothstart = DataConverter.CLng(rdr["Boothstart"].ToString());
            Dinformationinfo.Boothnum = DataConverter.CLng(rdr["Boothnum"].ToString());
            Dinformationinfo.BootNametop = rdr["BootNametop"].ToString();
            Dinformationinfo.ReCreate = DataConverter.CLng(rdr["ReCreate"].ToString());
            Dinformationinfo.AutoCreate = DataConverter.CLng(rdr["AutoCreate"].ToString());
            Dinformationinfo.BootTopTemp = rdr["BootTopTemp"].ToString();
            Dinformationinfo.BootRightTemp = rdr["BootRightTemp"].ToString();
            Dinformationinfo.BootBottomTemp = rdr["BootBottomTemp"].ToString();
            Dinformationinfo.BootProinfoTemp = rdr["BootProinfoTemp"].ToString();
            Dinformationinfo.BootProlistTemp = rdr["BootProlistTemp"].ToString();
            return Dinformationinfo;
        }
		
		/// <summary>
        /// 实体类ZL_Dinformation 赋值
        /// </summary>
        private static M_Dinformation GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Dinformation Dinformationinfo = new M_Dinformation();
            // Only the first row is read; an empty table yields a default-constructed
            // M_Dinformation rather than null.
            if (Rowsinfo.Rows.Count > 0)
            {
			    Dinformationinfo.Boothstart = DataConverter.CLng(Rowsinfo.Rows[0]["Boothstart"].ToString());
                Dinformationinfo.Boothnum = DataConverter.CLng(Rowsinfo.Rows[0]["Boothnum"].ToString());
                Dinformationinfo.BootNametop = Rowsinfo.Rows[0]["BootNametop"].ToString();
                Dinformationinfo.ReCreate = DataConverter.CLng(Rowsinfo.Rows[0]["ReCreate"].ToString());
                Dinformationinfo.AutoCreate = DataConverter.CLng(Rowsinfo.Rows[0]["AutoCreate"].ToString());
                Dinformationinfo.BootTopTemp = Rowsinfo.Rows[0]["BootTopTemp"].ToString();
                Dinformationinfo.BootRightTemp = Rowsinfo.Rows[0]["BootRightTemp"].ToString();
                Dinformationinfo.BootBottomTemp = Rowsinfo.Rows[0]["BootBottomTemp"].ToString();
                Dinformationinfo.BootProinfoTemp = Rowsinfo.Rows[0]["BootProinfoTemp"].ToString();
                Dinformationinfo.BootProlistTemp = Rowsinfo.Rows[0]["BootProlistTemp"].ToString();
                
            }
            return Dinformationinfo;
        }
		#endregion 赋值
    }
}
