/*
 * Reads and writes M_AddRessList records only through stored procedures named PR_AddRessList_*,
 * for the ID_AddRessList interface. The insert, update and insert-or-update calls all use the
 * array from GetParameters, so each of those procedures receives the same @ID, @UserID and
 * @AddRessContext set. The two condition-based calls pass caller text to their procedure as
 * NVarChar parameter values. A single-record read goes through a SqlDataReader and
 * GetInfoFromReader, and a lookup that finds no row returns a new empty M_AddRessList rather than
 * null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_AddRessList : ID_AddRessList
    {

        #region 添加一条记录
        public bool GetInsert(M_AddRessList addRessList)
        {

            string Sql = "PR_AddRessList_GetInsert";

            SqlParameter[] param = GetParameters(addRessList);

            return SqlHelper.ExecuteProc(Sql, param);

        }
        #endregion

        #region 修改一条记录

        public bool GetUpdate(M_AddRessList addRessList)
        {

            string Sql = "PR_AddRessList_GetUpdate";

            SqlParameter[] param = GetParameters(addRessList);

            return SqlHelper.ExecuteProc(Sql, param);
        }
        #endregion

        #region 添加或更新一条记录

        /// <summary>
        /// Whether this inserts or updates is decided inside the procedure; this method only sends
        /// the shared parameter set.
        /// </summary>
        public bool InsertUpdate(M_AddRessList addRessList)
        {
            string Sql = "PR_AddRessList_InsertUpdate";

            SqlParameter[] param = GetParameters(addRessList);

            return SqlHelper.ExecuteProc(Sql, param);
        }
        #endregion

        #region 删除一条记录
        public bool GetDelete(int AddRessListID)
        {
            string Sql = "PR_AddRessList_GetDelete";

            SqlParameter[] param ={
                                   new SqlParameter("@ID",SqlDbType.Int,4)
                               };

            // The procedure receives only the key, so it decides which rows match.
            param[0].Value = AddRessListID;

            return SqlHelper.ExecuteProc(Sql, param);

        }

        public bool Delete_Where(string strSQL)
        {
            string Sql = "PR_AddRessList_Delete_Where";

            SqlParameter[] param ={
                                   new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
                               };

            // The parameter is declared as NVarChar(500), so SqlClient sends at most 500
            // characters of the condition text.
            param[0].Value = strSQL;

            return SqlHelper.ExecuteProc(Sql, param);
        }
        #endregion

        #region 根据ID检查记录是否存在
        /// <summary>
        /// 根据ID检查记录是否存在
        /// </summary>
        public M_AddRessList GetSelect(int AddRessListID)
        {
            SqlParameter[] param ={
                                      new SqlParameter("@ID",SqlDbType.Int,4)
                                  };
            param[0].Value = AddRessListID;
            // The using block disposes the reader on every path, including the path where no row
            // was read.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_AddRessList_GetSelect", param))
            {
                if (rdr.Read())
                {
                    // Only the first row is converted. GetInfoFromReader closes and disposes the
                    // reader itself before the using block disposes it again.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // Callers get an object with default field values, not null, so they have to
                    // check its ID to tell "not found" from a real record.
                    return new M_AddRessList();
                }
            }

        }
        #endregion

        #region 根据当前条件返回记录
        /// <summary>
        /// 返回记录
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string Sql = "PR_AddRessList_Select_Where";

            // The where text, the select-list text and the order-by text are sent as separate
            // NVarChar values of sizes 500, 500 and 250.
            SqlParameter[] param = {
                                       new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                                       new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                                       new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
                                   };

            param[0].Value = strSQL;
            param[1].Value = strSelect;
            param[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Sql, param);

        }
        #endregion

        #region 根据当前条件返回记录
        /// <summary>
        /// 返回记录
        /// </summary>
        public DataTable Select_All()
        {
            string Sql = "PR_AddRessList_Select_All";

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Sql);

        }
        #endregion

        #region SqlParameter数组
        /// <summary>
        /// The three write procedures all receive this array, so each of them has to declare
        /// exactly these parameter names.
        /// </summary>
        private static SqlParameter[] GetParameters(M_AddRessList AddRessListinfo)
        {
            SqlParameter[] sp ={
                                   new SqlParameter("@ID",SqlDbType.Int,4),
                                   new SqlParameter("@UserID",SqlDbType.Int,4),
                                   new SqlParameter("@AddRessContext",SqlDbType.NVarChar,4000)
                               };

            sp[0].Value = AddRessListinfo.ID;
            sp[1].Value = AddRessListinfo.UserID;
            sp[2].Value = AddRessListinfo.AddRessContext;

            return sp;
        }
        #endregion

        #region 增加一个对象FromReader
        /// <summary>
        /// Reads the reader's current row, so it may only be called after Read() has returned true.
        /// ID and UserID are parsed from their text form by DataConverter.CLng.
        /// </summary>
        private static M_AddRessList GetInfoFromReader(SqlDataReader rdr)
        {
            M_AddRessList AddRessList = new M_AddRessList();
            AddRessList.ID = DataConverter.CLng(rdr["ID"].ToString());
            AddRessList.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            AddRessList.AddRessContext = rdr["AddRessContext"].ToString();
            rdr.Close();
            rdr.Dispose();
            return AddRessList;
        }
        #endregion

        #region 增加一个对象FromDataTable
        /// <summary>
        /// Only the first row is used; if the table has no rows, the result is an empty model.
        /// </summary>
        private static M_AddRessList GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_AddRessList AddRessList = new M_AddRessList();
            if (Rowsinfo.Rows.Count > 0)
            {
                AddRessList.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                AddRessList.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                AddRessList.AddRessContext = Rowsinfo.Rows[0]["AddRessContext"].ToString();
            }
            return AddRessList;
        }
        #endregion

    }
}
