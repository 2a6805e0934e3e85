/*
 * Maps M_WapOrder records, keyed by O_ID, to PR_WapOrder_* stored procedures. GetParameters turns
 * a model into a twelve-entry parameter array shared by GetInsert, GetUpdate and InsertUpdate.
 * GetInfoFromReader and GetInfoFromDataTable turn a result row back into a model. Each record ties
 * a MainNode and a Nodeid to position, ordering, picture and content fields. List reads return
 * SqlHelper's DataTable unchanged, and the single-record read closes its reader after copying one
 * row.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_WapOrder:ID_WapOrder
    {
        public SD_WapOrder()
		{}

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_WapOrder wapOrder)
        {
            string prcName = "PR_WapOrder_GetInsert";
            SqlParameter[] parameters = GetParameters(wapOrder);
            // The output @O_ID is given to Getprretrun apart from the input array, whose own @O_ID
            // carries the model's current O_ID. The returned object is converted with
            // ObjectToInt32.
            SqlParameter opReturnValue = new SqlParameter("@O_ID", SqlDbType.Int);
            opReturnValue.Direction = System.Data.ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prcName, parameters, opReturnValue));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_WapOrder wapOrder)
        {
            string prcName = "PR_WapOrder_GetUpdate";
            SqlParameter[] parameters = GetParameters(wapOrder);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        /// <summary>
        /// 更新存储过程
        /// </summary>
        public bool InsertUpdate(M_WapOrder wapOrder)
        {
            string prcName = "PR_WapOrder_InsertUpdate";
            // Sends the same twelve parameters as GetUpdate. Whether a row is inserted or updated
            // is left to PR_WapOrder_InsertUpdate.
            SqlParameter[] parameters = GetParameters(wapOrder);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int WapOrderID)
        {

            string prcName = "PR_WapOrder_GetDelete";
            // Only the key @O_ID is sent; no other field of the record is passed.
            SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4)};
            parameters[0].Value = WapOrderID;


            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        /// <summary>
        /// 据条件删除记录
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string prcName = "PR_WapOrder_Delete_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
            // strSQL is passed as the value of @WhereCondition, not spliced into a command here.
            // As an NVarChar(500) parameter it carries at most 500 characters.
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(prcName, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_WapOrder GetSelect(int WapOrderID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4)};
            parameters[0].Value = WapOrderID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_WapOrder_GetSelect", parameters))
            {
                // On a miss this returns a new blank M_WapOrder instead of null, so callers must
                // inspect fields such as O_ID to detect it.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_WapOrder();
                }
            }
        }
        /// <summary>
        /// 据条件返回一个数据集
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string prcName = "PR_WapOrder_Select_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
            // The where, select and order-by texts are limited to 500, 500 and 250 characters.
            // PR_WapOrder_Select_Where decides how they are combined.
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, parameters);
        }

        /// <summary>
        /// 返回所有记录
        /// </summary>
        public DataTable Select_All()
        {
            // Passes null for the parameters, since PR_WapOrder_Select_All takes no arguments.
            string prcName = "PR_WapOrder_Select_All";

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, null);
        }

        #endregion  BasicMethod





        #region 内部专用程序

        /// <summary>
        /// 内部程序:取得参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_WapOrder WapOrderinfo)
        {
            // Positions matter because the assignments below use indexes: 0 is @O_ID, 5 is
            // @OrderID and 11 is @OMore2. @OrderID is a separate column from the O_ID key.
            // @firstStr and @UbbContent are NText without a size, @pic is capped at 255 characters
            // and @OMore at 1000.
            SqlParameter[] parameters = {
					new SqlParameter("@O_ID", SqlDbType.Int,4),
					new SqlParameter("@MainNode", SqlDbType.Int,4),
					new SqlParameter("@Nodeid", SqlDbType.Int,4),
					new SqlParameter("@Postion", SqlDbType.Int,4),
					new SqlParameter("@NBR", SqlDbType.Int,4),
					new SqlParameter("@OrderID", SqlDbType.Int,4),
					new SqlParameter("@pic", SqlDbType.NVarChar,255),
					new SqlParameter("@UbbType", SqlDbType.Int,4),
					new SqlParameter("@firstStr", SqlDbType.NText),
					new SqlParameter("@UbbContent", SqlDbType.NText),
					new SqlParameter("@OMore", SqlDbType.NVarChar,1000),
					new SqlParameter("@OMore2", SqlDbType.Int,4)};
            parameters[0].Value = WapOrderinfo.O_ID;
            parameters[1].Value = WapOrderinfo.MainNode;
            parameters[2].Value = WapOrderinfo.Nodeid;
            parameters[3].Value = WapOrderinfo.Postion;
            parameters[4].Value = WapOrderinfo.NBR;
            parameters[5].Value = WapOrderinfo.OrderID;
            parameters[6].Value = WapOrderinfo.pic;
            parameters[7].Value = WapOrderinfo.UbbType;
            parameters[8].Value = WapOrderinfo.firstStr;
            parameters[9].Value = WapOrderinfo.UbbContent;
            parameters[10].Value = WapOrderinfo.OMore;
            parameters[11].Value = WapOrderinfo.OMore2;
            

            return parameters;
        }

        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_WapOrder GetInfoFromReader(SqlDataReader rdr)
        {
            M_WapOrder wapOrder = new M_WapOrder();
            // Columns are read as text, so a DBNull turns into an empty string. The integer
            // columns are then converted with DataConverter.CLng, and pic, firstStr, UbbContent
            // and OMore are kept as strings.
            wapOrder.O_ID = DataConverter.CLng(rdr["O_ID"].ToString());
            wapOrder.MainNode = DataConverter.CLng(rdr["MainNode"].ToString());
            wapOrder.Nodeid = DataConverter.CLng(rdr["Nodeid"].ToString());
            wapOrder.Postion = DataConverter.CLng(rdr["Postion"].ToString());
            wapOrder.NBR = DataConverter.CLng(rdr["NBR"].ToString());
            wapOrder.OrderID = DataConverter.CLng(rdr["OrderID"].ToString());
            wapOrder.pic = rdr["pic"].ToString();
            wapOrder.UbbType = DataConverter.CLng(rdr["UbbType"].ToString());
            wapOrder.firstStr = rdr["firstStr"].ToString();
            wapOrder.UbbContent = rdr["UbbContent"].ToString();
            wapOrder.OMore = rdr["OMore"].ToString();
            wapOrder.OMore2 = DataConverter.CLng(rdr["OMore2"].ToString());


            // Closes the reader after one row, so this must be the last use of the reader.
            rdr.Close();
            rdr.Dispose();
            return wapOrder;
        }
        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_WapOrder GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_WapOrder wapOrder = new M_WapOrder();
            // Only Rows[0] is read. An empty table returns a model with default values, and any
            // extra rows are ignored.
            if (Rowsinfo.Rows.Count > 0)
            {
                wapOrder.O_ID = DataConverter.CLng(Rowsinfo.Rows[0]["O_ID"].ToString());
                wapOrder.MainNode = DataConverter.CLng(Rowsinfo.Rows[0]["MainNode"].ToString());
                wapOrder.Nodeid = DataConverter.CLng(Rowsinfo.Rows[0]["Nodeid"].ToString());
                wapOrder.Postion = DataConverter.CLng(Rowsinfo.Rows[0]["Postion"].ToString());
                wapOrder.NBR = DataConverter.CLng(Rowsinfo.Rows[0]["NBR"].ToString());
                wapOrder.OrderID = DataConverter.CLng(Rowsinfo.Rows[0]["OrderID"].ToString());
                wapOrder.pic = Rowsinfo.Rows[0]["pic"].ToString();
                wapOrder.UbbType = DataConverter.CLng(Rowsinfo.Rows[0]["UbbType"].ToString());
                wapOrder.firstStr = Rowsinfo.Rows[0]["firstStr"].ToString();
                wapOrder.UbbContent = Rowsinfo.Rows[0]["UbbContent"].ToString();
                wapOrder.OMore = Rowsinfo.Rows[0]["OMore"].ToString();
                wapOrder.OMore2 = DataConverter.CLng(Rowsinfo.Rows[0]["OMore2"].ToString());
                
            }

            return wapOrder;
        }


        #endregion  内部专用程序
    }

}
