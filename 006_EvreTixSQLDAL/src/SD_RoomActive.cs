/*
 * Reads and writes room activity records in SQL Server through SqlHelper. Insert, update and the
 * combined insert-or-update all send the same nine-parameter list built from the model to their
 * own stored procedures and return the ExecuteProc result. Delete and the filtered queries pass an
 * ID or caller-supplied condition text to other procedures. Single-record reads map the first
 * returned row into a model and fall back to an empty model when nothing is found. Select_ByValue
 * instead assembles a plain text query against ZL_RoomActive from caller fragments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_RoomActive : IDAL.ID_RoomActive
    {
        public SD_RoomActive()
        { }

        /// <summary>
        /// 增加
        /// </summary>
        public bool GetInsert(Model.M_RoomActive roomActive)
        {
            // The three write methods differ only in procedure name; each sends all nine
            // parameters from GetParameters, including @AID even for an insert.
            string SQLServer = "PR_RoomActive_GetInsert";
             SqlParameter[] prams = GetParameters(roomActive);
            return SqlHelper.ExecuteProc(SQLServer, prams);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool GetUpdate(Model.M_RoomActive roomActive)
        {
            string SQLServer = "PR_RoomActive_GetUpdate";
            SqlParameter[] prams = GetParameters(roomActive);
            return SqlHelper.ExecuteProc(SQLServer, prams);
        }
        /// <summary>
        /// 修改添加一体化
        /// </summary>
        public bool InsertUpdate(Model.M_RoomActive roomActive)
        {
           
            // Gets the same parameter set as insert and update, so the procedure alone chooses
            // between adding and changing a row.
            string SQLServer = "PR_RoomActive_InsertUpdate";
            SqlParameter[] prams = GetParameters(roomActive);
            return SqlHelper.ExecuteProc(SQLServer, prams);
        }
        /// <summary>
        /// 根据ID删除一条记录
        /// </summary>
        public bool GetDelete(int RoomActiveID)
        {
            string SQLServer = "PR_RoomActive_GetDelete";
            SqlParameter[] prams ={
								  new SqlParameter("@AID",SqlDbType.Int,4)
								  };
            // The ID goes to the procedure unchanged; zero or negative values are not filtered
            // here.
            prams[0].Value = RoomActiveID;
            return SqlHelper.ExecuteProc(SQLServer, prams);     
        }
        /// <summary>
        /// 按条件来删除信息
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string SQLServer = "PR_RoomActive_Delete_Where";
            SqlParameter[] prams ={
								  new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
								 };
            // The condition is sent as text in one NVarChar(500) parameter rather than as separate
            // values.
            prams[0].Value = strSQL;
            return SqlHelper.ExecuteProc(SQLServer, prams);
        }
        /// <summary>
        /// 得到一条记录
        /// </summary>
        public Model.M_RoomActive GetSelect(int RoomActiveID)
        {
            SqlParameter[] prams ={
								  new SqlParameter("@AID",SqlDbType.Int,4)
					  };
            prams[0].Value = RoomActiveID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_RoomActive_GetSelect", prams))
            {
                // Only the first row is read; when none comes back a new default model is returned
                // rather than null, so callers cannot detect a missing ID with a null check.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself, and the using block
                    // disposes it again on exit.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_RoomActive();
                }
            }
        }
        /// <summary>
        /// 按条件查询得到DataTable结果集
        /// </summary>
        public DataTable Select_Where(string strSQL, string Orderby)
        {
            string SQLServer = "PR_RoomActive_Select_Where";
            SqlParameter[] prams ={
								  new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
								  new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
								  };
            prams[0].Value = strSQL;
            // The where and order-by texts fill NVarChar parameters of 500 and 250 characters.
            prams[1].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SQLServer, prams);
        }
        /// <summary>
        /// 无条件查询得到DataTable结果集
        /// </summary>
        public DataTable Select_All()
        {
            string SQLServer = "PR_RoomActive_Select_All";
            // The procedure is called with no parameters, so null is passed for the parameter
            // array.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, SQLServer, null);
        }
        /// <summary>
        /// 根据条件分页显示
        /// </summary>
        public DataTable Select_ByValue(string Selectstr, string strSQL, string Orderby)
        {
            // Builds "select [columns or *] from ZL_RoomActive [where ...] [Order by ...]",
            // dropping any null or empty piece; for example Selectstr "AID,ActiveTitle", strSQL
            // "RoomID=3" and Orderby "AID desc" give "select AID,ActiveTitle from ZL_RoomActive
            // where RoomID=3 Order by AID desc". No row limit or paging clause is added.
            string SQLServer = "select ";
            if (!string.IsNullOrEmpty(Selectstr))
            {
                SQLServer += Selectstr + " from ";
            }
            else
            {
                SQLServer += "* from ";
            }
            SQLServer += "ZL_RoomActive";
            if (!string.IsNullOrEmpty(strSQL))
            {
                SQLServer += " where " + strSQL;
            }
            if (!string.IsNullOrEmpty(Orderby))
            {
                SQLServer += " Order by " + Orderby;
            }
            // The fragments are part of the command text itself and no parameters are sent.
            return SqlHelper.ExecuteTable(CommandType.Text, SQLServer, null);
            
        }
        /// <summary>
        ///  公用的赋值方法设定参数
        /// </summary>
        private static SqlParameter[] GetParameters(Model.M_RoomActive RoomActiveinfo)
        {
            // The index assignments below rely on this order, @AID at 0 through @RoomID at 8, and
            // the same array serves all three write procedures.
            SqlParameter[] prams = {
								   new SqlParameter("@AID",SqlDbType.Int,4),
								   new SqlParameter("@ActiveUserID",SqlDbType.Int,4),
								   new SqlParameter("@ActiveTitle",SqlDbType.NVarChar,225),
								   new SqlParameter("@ActiveContext",SqlDbType.NVarChar,4000),
								   new SqlParameter("@ActiveStateTime",SqlDbType.DateTime,8),
								   new SqlParameter("@ActiveEndTime",SqlDbType.DateTime,8),
								   new SqlParameter("@ActiveAddTime",SqlDbType.DateTime,8),
								   new SqlParameter("@ActivePic",SqlDbType.NVarChar,200),
								   new SqlParameter("@RoomID",SqlDbType.Int,4)
								   };
            prams[0].Value = RoomActiveinfo.AID;
            prams[1].Value = RoomActiveinfo.ActiveUserID;
            prams[2].Value = RoomActiveinfo.ActiveTitle;
            prams[3].Value = RoomActiveinfo.ActiveContext;
            prams[4].Value = RoomActiveinfo.ActiveStateTime;
            prams[5].Value = RoomActiveinfo.ActiveEndTime;
            prams[6].Value = RoomActiveinfo.ActiveAddTime;
            prams[7].Value = RoomActiveinfo.ActivePic;
            prams[8].Value = RoomActiveinfo.RoomID;
            return prams;
        }

        /// <summary>
        /// 内部方法表示从datareader中返回数据的构造
        /// </summary>
        private static Model.M_RoomActive GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_RoomActive RoomActiveinfo = new Model.M_RoomActive();
            // Each column goes through ToString before conversion, so a database NULL reaches
            // DataConverter.CLng or CDate as an empty string.
            RoomActiveinfo.AID = DataConverter.CLng(rdr["AID"].ToString());
            RoomActiveinfo.ActiveUserID = DataConverter.CLng(rdr["ActiveUserID"].ToString());
            RoomActiveinfo.ActiveTitle = rdr["ActiveTitle"].ToString();
            RoomActiveinfo.ActiveContext = rdr["ActiveContext"].ToString();
            RoomActiveinfo.ActiveStateTime = DataConverter.CDate(rdr["ActiveStateTime"].ToString());
            RoomActiveinfo.ActiveEndTime = DataConverter.CDate(rdr["ActiveEndTime"].ToString());
            RoomActiveinfo.ActiveAddTime = DataConverter.CDate(rdr["ActiveAddTime"].ToString());
            RoomActiveinfo.ActivePic = rdr["ActivePic"].ToString();
            RoomActiveinfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());
            // The reader is closed here, so the caller cannot read further rows after this call.
            rdr.Close();
            rdr.Dispose();
            return RoomActiveinfo;
        }
        /// <summary>
        /// Maps only the first row of the table in the same way as the reader version; an empty
        /// table yields a default model.
        /// </summary>
        private static Model.M_RoomActive GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_RoomActive RoomActiveinfo = new Model.M_RoomActive();
            if (Rowsinfo.Rows.Count > 0)
            {
                RoomActiveinfo.AID = DataConverter.CLng(Rowsinfo.Rows[0]["AID"].ToString());
                RoomActiveinfo.ActiveUserID = DataConverter.CLng(Rowsinfo.Rows[0]["ActiveUserID"].ToString());
                RoomActiveinfo.ActiveTitle = Rowsinfo.Rows[0]["ActiveTitle"].ToString();
                RoomActiveinfo.ActiveContext = Rowsinfo.Rows[0]["ActiveContext"].ToString();
                RoomActiveinfo.ActiveStateTime = DataConverter.CDate(Rowsinfo.Rows[0]["ActiveStateTime"].ToString());
                RoomActiveinfo.ActiveEndTime = DataConverter.CDate(Rowsinfo.Rows[0]["ActiveEndTime"].ToString());
                RoomActiveinfo.ActiveAddTime = DataConverter.CDate(Rowsinfo.Rows[0]["ActiveAddTime"].ToString());
                RoomActiveinfo.ActivePic = Rowsinfo.Rows[0]["ActivePic"].ToString();
                RoomActiveinfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString());
            }
            return RoomActiveinfo;
        }
    }
}
