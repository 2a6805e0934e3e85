/*
 * Persists M_WapNode records in table ZL_WapNode. Basic create, update, delete and select go
 * through PR_WapNode_* stored procedures, and tree queries use inline parameterized SQL. Each row
 * holds a parent id (PNodeid), an ordering value (Orderid) and a Child counter. SetChild moves
 * that counter by one, and GetNodeList, GetNodeListContain and GetNodeListCount read rows back by
 * parent. GetParameters builds a seventeen-parameter array shared by insert, update and
 * insert-or-update. Single-record reads go through GetInfoFromReader, which copies one row and
 * closes the reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_WapNode : ID_WapNode
    {
        public SD_WapNode()
        { }
        #region  BasicMethod
        public int GetInsert(M_WapNode wapNode)
        {
            string prcName = "PR_WapNode_GetInsert";
            SqlParameter[] parameters = GetParameters(wapNode);
            // The output @N_ID is passed to SqlHelper.Getprretrun apart from the input array, and
            // the result is converted with ObjectToInt32. The input array also contains @N_ID,
            // which carries the model's current N_ID.
            SqlParameter opReturnValue = new SqlParameter("@N_ID", SqlDbType.Int);
            opReturnValue.Direction = System.Data.ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prcName, parameters, opReturnValue));
        }
        public bool GetUpdate(M_WapNode wapNode)
        {
            string prcName = "PR_WapNode_GetUpdate";
            SqlParameter[] parameters = GetParameters(wapNode);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }

        public bool InsertUpdate(M_WapNode wapNode)
        {
            string prcName = "PR_WapNode_InsertUpdate";
            // Sends the same array as GetUpdate. PR_WapNode_InsertUpdate itself chooses between
            // inserting and updating.
            SqlParameter[] parameters = GetParameters(wapNode);

            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        public bool GetDelete(int WapNodeID)
        {
            string prcName = "PR_WapNode_GetDelete";
            SqlParameter[] parameters = {
					new SqlParameter("@N_ID", SqlDbType.Int,4)};
            parameters[0].Value = WapNodeID;


            return SqlHelper.ExecuteProc(prcName, parameters);
        }
        public int SetChild(int N_id,int type) {
            string strSql = "update ZL_WapNode set ";
            switch (type)
            {
                case 1:
                    strSql+=" Child=Child+1 ";
                    break;
                case 2:
                    strSql += " Child=Child-1 ";
                    break;
                default:
                    strSql += " Child=Child ";
                    break;
            }
            // The spaces around each fragment keep the pieces apart, giving for example "update
            // ZL_WapNode set  Child=Child+1  where N_id=@N_id".
            strSql += " where N_id=@N_id";
            SqlParameter[] parameters = {
					new SqlParameter("@N_id", SqlDbType.Int,4)};
            parameters[0].Value = N_id;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// Returns all columns of the direct children of ParentID only, with no deeper descendants,
        /// sorted by OrderID ascending. GetNodeList uses the same filter but sorts descending.
        /// </summary>
        public DataSet GetNodeListContain(int ParentID) {
            string strSel = "select * from ZL_WapNode where PNodeid=@ParentID  Order by OrderID";
            SqlParameter[] parameters = new SqlParameter[]{
                          new SqlParameter("@ParentID",SqlDbType.Int,4)  
                      };
            parameters[0].Value = ParentID;
            return SqlHelper.ExecuteDataSet(CommandType.Text, strSel, parameters);
        }
        public bool Delete_Where(string strSQL)
        {
            string prcName = "PR_WapNode_Delete_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
            parameters[0].Value = strSQL;

            return SqlHelper.ExecuteProc(prcName, parameters);
        }

        public M_WapNode GetSelect(int WapNodeID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@N_ID", SqlDbType.Int,4)};
            parameters[0].Value = WapNodeID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_WapNode_GetSelect", parameters))
            {
                // A missing id yields a new blank M_WapNode rather than null, so callers must tell
                // a miss from a hit by its field values.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_WapNode();
                }
            }

        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string prcName = "PR_WapNode_Select_Where";
            // Fills the where, select and order-by texts, limited to 500, 500 and 250 characters.
            // PR_WapNode_Select_Where decides how they form a query.
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, parameters);
        }

        public DataTable Select_All()
        {
            string prcName = "PR_WapNode_Select_All";

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prcName, null);
        }
        #endregion  BasicMethod
        public DataSet GetNodeList(int ParentID)
        {
            // Uses the same parent filter as GetNodeListContain, but Orderid descending puts the
            // highest ordering value first.
            string strSql = "select * from ZL_WapNode where PNodeid=@ParentID Order by Orderid desc";
            SqlParameter[] parameters = new SqlParameter[]{
                          new SqlParameter("@ParentID",SqlDbType.Int,4)  
                      };
            parameters[0].Value = ParentID;
            return SqlHelper.ExecuteDataSet(CommandType.Text, strSql, parameters);
        }
        public int GetNodeListCount(int ParentID)
        {
            // Counts the rows whose PNodeid equals ParentID directly in the table. It does not
            // read the stored Child column that SetChild maintains.
            string strSql = "select count(*) from ZL_WapNode where PNodeid=@ParentID";
            SqlParameter[] parameters = new SqlParameter[]{
                          new SqlParameter("@ParentID",SqlDbType.Int,4)  
                      };
            parameters[0].Value = ParentID;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,strSql,parameters));
        }
        public int GetMinNode()
        {
            // Takes the smallest N_ID across the whole table, whatever the parent. On an empty
            // table SQL MIN yields NULL, and the int returned is whatever ObjectToInt32 makes of
            // that.
            string strSql = "select min(N_ID) from ZL_WapNode";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, null));
        }
        #region 内部专用程序

        /// <summary>
        /// 内部程序:取得参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_WapNode WapNodeinfo)
        {
            // The assignments below rely on positions, for example 0 is @N_ID, 2 is @PNodeid, 11
            // is @Child and 16 is @addtime. @NodeInfo is NText with no size, so its text is not
            // capped here, while @NodeUrl is capped at 300 characters and @Nmore at 1000.
            SqlParameter[] parameters = {
					new SqlParameter("@N_ID", SqlDbType.Int,4),
					new SqlParameter("@NodeName", SqlDbType.NVarChar,255),
					new SqlParameter("@PNodeid", SqlDbType.Int,4),
					new SqlParameter("@NodeType", SqlDbType.Int,4),
					new SqlParameter("@NodeInfo", SqlDbType.NText),
					new SqlParameter("@Orderid", SqlDbType.Int,4),
					new SqlParameter("@limit", SqlDbType.Int,4),
					new SqlParameter("@Points", SqlDbType.Int,4),
					new SqlParameter("@UbbType", SqlDbType.Int,4),
					new SqlParameter("@Modeid", SqlDbType.Int,4),
					new SqlParameter("@NodeUrl", SqlDbType.NVarChar,300),
					new SqlParameter("@Child", SqlDbType.Int,4),
					new SqlParameter("@Depth", SqlDbType.Int,4),
					new SqlParameter("@showNum", SqlDbType.Int,4),
					new SqlParameter("@program", SqlDbType.Int,4),
					new SqlParameter("@Nmore", SqlDbType.NVarChar,1000),
					new SqlParameter("@addtime", SqlDbType.DateTime,8)};
            parameters[0].Value = WapNodeinfo.N_ID;
            parameters[1].Value = WapNodeinfo.NodeName;
            parameters[2].Value = WapNodeinfo.PNodeid;
            parameters[3].Value = WapNodeinfo.NodeType;
            parameters[4].Value = WapNodeinfo.NodeInfo;
            parameters[5].Value = WapNodeinfo.Orderid;
            parameters[6].Value = WapNodeinfo.limit;
            parameters[7].Value = WapNodeinfo.Points;
            parameters[8].Value = WapNodeinfo.UbbType;
            parameters[9].Value = WapNodeinfo.Modeid;
            parameters[10].Value = WapNodeinfo.NodeUrl;
            parameters[11].Value = WapNodeinfo.Child;
            parameters[12].Value = WapNodeinfo.Depth;
            parameters[13].Value = WapNodeinfo.showNum;
            parameters[14].Value = WapNodeinfo.program;
            parameters[15].Value = WapNodeinfo.Nmore;
            parameters[16].Value = WapNodeinfo.addtime;


            return parameters;
        }

        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_WapNode GetInfoFromReader(SqlDataReader rdr)
        {
            M_WapNode wapNode = new M_WapNode();
            // Every column is read as text, so a DBNull becomes an empty string. Numeric columns
            // are then converted with DataConverter.CLng, and addtime with DataConverter.CDate.
            wapNode.N_ID = DataConverter.CLng(rdr["N_ID"].ToString());
            wapNode.NodeName = rdr["NodeName"].ToString();
            wapNode.PNodeid = DataConverter.CLng(rdr["PNodeid"].ToString());
            wapNode.NodeType = DataConverter.CLng(rdr["NodeType"].ToString());
            wapNode.NodeInfo = rdr["NodeInfo"].ToString();
            wapNode.Orderid = DataConverter.CLng(rdr["Orderid"].ToString());
            wapNode.limit = DataConverter.CLng(rdr["limit"].ToString());
            wapNode.Points = DataConverter.CLng(rdr["Points"].ToString());
            wapNode.UbbType = DataConverter.CLng(rdr["UbbType"].ToString());
            wapNode.Modeid = DataConverter.CLng(rdr["Modeid"].ToString());
            wapNode.NodeUrl = rdr["NodeUrl"].ToString();
            wapNode.Child = DataConverter.CLng(rdr["Child"].ToString());
            wapNode.Depth = DataConverter.CLng(rdr["Depth"].ToString());
            wapNode.showNum = DataConverter.CLng(rdr["showNum"].ToString());
            wapNode.program = DataConverter.CLng(rdr["program"].ToString());
            wapNode.Nmore = rdr["Nmore"].ToString();
            wapNode.addtime = DataConverter.CDate(rdr["addtime"].ToString());


            // The reader is closed after copying the current row, so the caller must not read from
            // it afterwards.
            rdr.Close();
            rdr.Dispose();
            return wapNode;
        }
        /// <summary>
        /// 内部程序:取得一个对象实体
        /// </summary>
        private static M_WapNode GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_WapNode wapNode = new M_WapNode();
            // Only the first row is used. With zero rows the model keeps its default values, which
            // matches the blank result GetSelect gives on a miss.
            if (Rowsinfo.Rows.Count > 0)
            {
                wapNode.N_ID = DataConverter.CLng(Rowsinfo.Rows[0]["N_ID"].ToString());
                wapNode.NodeName = Rowsinfo.Rows[0]["NodeName"].ToString();
                wapNode.PNodeid = DataConverter.CLng(Rowsinfo.Rows[0]["PNodeid"].ToString());
                wapNode.NodeType = DataConverter.CLng(Rowsinfo.Rows[0]["NodeType"].ToString());
                wapNode.NodeInfo = Rowsinfo.Rows[0]["NodeInfo"].ToString();
                wapNode.Orderid = DataConverter.CLng(Rowsinfo.Rows[0]["Orderid"].ToString());
                wapNode.limit = DataConverter.CLng(Rowsinfo.Rows[0]["limit"].ToString());
                wapNode.Points = DataConverter.CLng(Rowsinfo.Rows[0]["Points"].ToString());
                wapNode.UbbType = DataConverter.CLng(Rowsinfo.Rows[0]["UbbType"].ToString());
                wapNode.Modeid = DataConverter.CLng(Rowsinfo.Rows[0]["Modeid"].ToString());
                wapNode.NodeUrl = Rowsinfo.Rows[0]["NodeUrl"].ToString();
                wapNode.Child = DataConverter.CLng(Rowsinfo.Rows[0]["Child"].ToString());
                wapNode.Depth = DataConverter.CLng(Rowsinfo.Rows[0]["Depth"].ToString());
                wapNode.showNum = DataConverter.CLng(Rowsinfo.Rows[0]["showNum"].ToString());
                wapNode.program = DataConverter.CLng(Rowsinfo.Rows[0]["program"].ToString());
                wapNode.Nmore = Rowsinfo.Rows[0]["Nmore"].ToString();
                wapNode.addtime = DataConverter.CDate(Rowsinfo.Rows[0]["addtime"].ToString());
                
            }

            return wapNode;
        }


        #endregion  内部专用程序
    }
	
}
