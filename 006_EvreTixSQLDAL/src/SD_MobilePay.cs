/*
 * Maps M_MobilePay records to and from SQL Server through stored procedures named PR_MobilePay_*,
 * as the implementation of ID_MobilePay. Insert, update and InsertUpdate all build their arguments
 * through GetParameters, so those three procedures receive the same nine parameters in the same
 * order. Delete, select and the where-based methods build their own small lists. Reads come back
 * either as a DataTable handed straight to the caller or, for a single id, as one row copied field
 * by field into a new M_MobilePay by GetInfoFromReader. No state is kept between calls; each
 * method makes its own SqlHelper call.
 */
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_MobilePay : ID_MobilePay
    {
        public SD_MobilePay() { }
        #region BasicMethod
        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int GetInsert(M_MobilePay mobilePay)
        {
            string PrcName = "PR_MobilePay_GetInsert";
            SqlParameter[] parameters = GetParameters(mobilePay);
            // The @Mid output parameter is built apart from the array and handed to Getprretrun as
            // its own argument, while the array from GetParameters also carries an input @Mid
            // taken from mobilePay.Mid.
            SqlParameter outSQL = new SqlParameter("@Mid", SqlDbType.Int);
            outSQL.Direction = ParameterDirection.Output;
            // Whatever Getprretrun returns is turned into the int result by
            // SqlHelper.ObjectToInt32.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(PrcName, parameters, outSQL));
        }
        /// <summary>
        ///修改实例
        /// </summary>
        public bool GetUpdate(M_MobilePay mobilePay)
        {
            string PrcName = "PR_MobilePay_GetUpdate";
            // The procedure receives @Mid from mobilePay.Mid together with every other field, not
            // just the changed ones.
            SqlParameter[] parameters = GetParameters(mobilePay);
            return SqlHelper.ExecuteProc(PrcName, parameters);
        }
        /// <summary>
        /// 修改实例添加数据后执行
        /// </summary>
        public bool InsertUpdate(M_MobilePay mobilePay)
        {
            string PrcName = "PR_MobilePay_InsertUpdate";
            // Same nine-parameter list as GetInsert and GetUpdate; only the procedure name
            // differs.
            SqlParameter[] parameters = GetParameters(mobilePay);
            return SqlHelper.ExecuteProc(PrcName, parameters);
        }
        /// <summary>
        /// 删除一个实例
        /// </summary>
        public bool GetDelete(int MobilePayID)
        {
            string PrcName = "PR_MobilePay_GetDelete";
            SqlParameter[] parameters = new SqlParameter[1];
            // Only the id is sent, with the same Int type and size 4 used for @Mid in
            // GetParameters.
            parameters[0] = new SqlParameter("@Mid", SqlDbType.Int, 4);
            parameters[0].Value = MobilePayID;
            return SqlHelper.ExecuteProc(PrcName, parameters);
        }

        /// <summary>
        /// 按条件删除一个或多个实例
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string strPrcName = "PR_MobilePay_Delete_Where";
            // The whole condition goes to the procedure as one text parameter of at most 500
            // characters.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
				};
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(strPrcName, parameters);
        }
        #endregion BasicMethod

        #region ExtensionMethod

        /// <summary>
        /// 根据条件得到一个实例
        /// </summary>
        public M_MobilePay GetSelect(int MobilePayID)
        {
            string strSQL = "@Mid";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(strSQL, SqlDbType.Int, 4);
            parameters[0].Value = MobilePayID;
            // The reader stays open only while the first row is copied.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MobilePay_GetSelect", parameters))
            {
                // Only the first row is used; any further rows the procedure returns are ignored.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself, before this using
                    // block ends.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing id yields a new M_MobilePay rather than null, so callers cannot
                    // test for null to detect a miss.
                    return new M_MobilePay();
                }
            }
        }
        /// <summary>
        /// 根据条件查询
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {

            string strPrcName = "PR_MobilePay_Select_Where";

            // Where, select-list and order-by text go to the procedure as three separate strings
            // of at most 500, 500 and 250 characters; the index assignments below depend on this
            // order.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                    new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
				};

            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strPrcName, parameters);
        }


        /// <summary>
        /// 查询所有数据
        /// </summary>
        public DataTable Select_All()
        {
            string strPrcName = "PR_MobilePay_Select_All";
            // The procedure takes no arguments, so null is passed in place of a parameter array.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strPrcName,null);
        }
        #endregion ExtensionMethod

        #region private function
        /// <summary>
        ///添加修改执行参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_MobilePay MobilePayinfo)
        {
            // The order is fixed, @Mid at index 0 through @LinkUrl at index 8, and the Value
            // assignments below rely on those positions, so a new field has to be added in both
            // places. Text fields are NVarChar(255) except LinkUrl at 1000.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@Mid",SqlDbType.Int,4),
					new SqlParameter("@Mip",SqlDbType.NVarChar,255),
					new SqlParameter("@Mact1",SqlDbType.NVarChar,255),
					new SqlParameter("@Mact2",SqlDbType.NVarChar,255),
					new SqlParameter("@Mact3",SqlDbType.NVarChar,255),
					new SqlParameter("@MNo1",SqlDbType.NVarChar,255),
					new SqlParameter("@MNo2",SqlDbType.NVarChar,255),
					new SqlParameter("@MNo3",SqlDbType.NVarChar,255),
					new SqlParameter("@LinkUrl",SqlDbType.NVarChar,1000)
					};             
            parameters[0].Value = MobilePayinfo.Mid;
            parameters[1].Value = MobilePayinfo.Mip;
            parameters[2].Value = MobilePayinfo.Mact1;
            parameters[3].Value = MobilePayinfo.Mact2;
            parameters[4].Value = MobilePayinfo.Mact3;
            parameters[5].Value = MobilePayinfo.MNo1;
            parameters[6].Value = MobilePayinfo.MNo2;
            parameters[7].Value = MobilePayinfo.MNo3;
            parameters[8].Value = MobilePayinfo.LinkUrl;
            return parameters;
        }

        /// <summary>
        /// 从SqlDataReader中读取数据
        /// </summary>
        private static M_MobilePay GetInfoFromReader(SqlDataReader rdr)
        {
            M_MobilePay MobilePayinfo = new M_MobilePay();

            // Mid goes through its string form and DataConverter.CLng; the other columns stay
            // strings, and a DBNull column becomes an empty string through ToString.
            MobilePayinfo.Mid = EvreTix.Common.DataConverter.CLng(rdr["Mid"].ToString());
            MobilePayinfo.Mip = rdr["Mip"].ToString();
            MobilePayinfo.Mact1 = rdr["Mact1"].ToString();
            MobilePayinfo.Mact2 = rdr["Mact2"].ToString();
            MobilePayinfo.Mact3 = rdr["Mact3"].ToString();
            MobilePayinfo.MNo1 = rdr["MNo1"].ToString();
            MobilePayinfo.MNo2 = rdr["MNo2"].ToString();
            MobilePayinfo.MNo3 = rdr["MNo3"].ToString();
            MobilePayinfo.LinkUrl = rdr["LinkUrl"].ToString();
            // After this call the reader is closed, so the caller cannot read further rows from
            // it.
            rdr.Close();
            rdr.Dispose();
            return MobilePayinfo;
        }

        /// <summary>
        /// 从DataTable中读取数据
        /// </summary>
        private static M_MobilePay GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MobilePay MobilePayinfo = new M_MobilePay();
            // An empty table gives a new M_MobilePay with no fields copied; otherwise only row 0
            // is read, whatever the row count.
            if (Rowsinfo.Rows.Count > 0)
            {

                MobilePayinfo.Mid = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Mid"].ToString());
                MobilePayinfo.Mip = Rowsinfo.Rows[0]["Mip"].ToString();
                MobilePayinfo.Mact1 = Rowsinfo.Rows[0]["Mact1"].ToString();
                MobilePayinfo.Mact2 = Rowsinfo.Rows[0]["Mact2"].ToString();
                MobilePayinfo.Mact3 = Rowsinfo.Rows[0]["Mact3"].ToString();
                MobilePayinfo.MNo1 = Rowsinfo.Rows[0]["MNo1"].ToString();
                MobilePayinfo.MNo2 = Rowsinfo.Rows[0]["MNo2"].ToString();
                MobilePayinfo.MNo3 = Rowsinfo.Rows[0]["MNo3"].ToString();
                MobilePayinfo.LinkUrl = Rowsinfo.Rows[0]["LinkUrl"].ToString();
            }
            return MobilePayinfo;
        }
        #endregion private function
    }
}
