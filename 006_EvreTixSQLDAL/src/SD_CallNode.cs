/*
 * Moves call-node records between M_CallNode objects and SQL Server stored procedures as the
 * ID_CallNode implementation. Insert, update and insert-or-update all send the same
 * three-parameter array built by GetParameters. Deletes and single lookups send only the key,
 * while condition-based delete and select pass caller-supplied text to their procedures as
 * NVarChar parameters. Results come back as a DataTable, as a bool or Int32 from SqlHelper, or,
 * for a key lookup, as an entity filled from the first reader row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.IDAL;

/// <summary>

///数据访问层:ID_CallNode接口的实现


/// </summary>
namespace EvreTix.SQLDAL
{
    public class SD_CallNode : ID_CallNode
    {

        public SD_CallNode()
        { }

        #region   ---------------接口实现------------

        #region       增删改
        /// <summary>
        /// 增加一条记录
        /// </summary>
        ///  <param name="callNode">实体参数</param>
        public Int32 GetInsert(EvreTix.Model.M_CallNode callNode)
        {
            string proname = "PR_CallNode_GetInsert";
            // The shared array also carries the entity's current C_Nid as an input value,
            // alongside the separate parm1 below.
            SqlParameter[] parm = GetParameters (callNode);
            // parm1 is marked as an output parameter and is passed to SqlHelper.Getprretrun
            // separately from the input array.
            SqlParameter parm1 = new SqlParameter("@C_Nid", SqlDbType.Int);
            parm1.Direction = ParameterDirection.Output;
            // Whatever Getprretrun returns is converted by SqlHelper.ObjectToInt32 to become this
            // method's Int32 result.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proname, parm, parm1));
        }

        /// <summary>
        /// 根据主键更新一条数据
        /// </summary>
        ///  <param name="callNode">实体参数</param>
        public bool GetUpdate(EvreTix.Model.M_CallNode callNode)
        {
            string proname = "PR_CallNode_GetUpdate";
            // The procedure receives C_Nid, CName and Ctype from the same array as insert, so the
            // entity's C_Nid must already hold the target key.
            SqlParameter[] parm = GetParameters(callNode);
            return SqlHelper.ExecuteProc(proname, parm);
        }

        
        /// <summary>
        /// 插入更新一条数据
        /// </summary>
        /// <param name="callNode">实体参数</param>
        public bool InsertUpdate(EvreTix.Model.M_CallNode callNode)
        {
            string proname = "PR_CallNode_InsertUpdate";
            // The parameter names, types and order here are identical to those used by GetInsert
            // and GetUpdate.
            SqlParameter[] parm = GetParameters(callNode);
            return SqlHelper.ExecuteProc(proname, parm);
        }
        
        /// <summary>
        /// 根据主键删除一条数据
        /// </summary>
        ///  <param name="CallNodeID">ID</param>
        public bool GetDelete(int CallNodeID)
        {
            string proname = "PR_CallNode_GetDelete";
            SqlParameter[] parm = new SqlParameter[1];
            // Size 4 matches the byte width of a SQL int.
            parm[0] = new SqlParameter("@C_Nid", SqlDbType.Int, 4);
            parm[0].Value = CallNodeID;
            return SqlHelper.ExecuteProc(proname, parm);
        }


        /// <summary>
        ///根据条件删除一条数据
        /// </summary>
        /// <param name="strSQL">条件</param>
        public bool Delete_Where(string strSQL)
        {
            string proname = "PR_CallNode_Delete_Where";
            SqlParameter[] parm = new SqlParameter[1];
            // The condition text is declared as NVarChar of at most 500 characters, and ADO.NET
            // truncates longer input values to the declared size.
            parm[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            parm[0].Value = strSQL;
            return SqlHelper.ExecuteProc(proname, parm);
        }
        #endregion

        #region      查询数据
        /// <summary>
        /// 根据主键获取一条数据
        /// </summary>
        ///  <param name="CallNodeID">ID</param>
        public EvreTix.Model.M_CallNode GetSelect(int CallNodeID)
        {
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@C_Nid", SqlDbType.Int, 4);
            parm[0].Value = CallNodeID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_CallNode_GetSelect", parm))
            {
                // Only the first row is read, so any further rows the procedure returns are
                // ignored.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself before the using
                    // block ends.
                    return GetInfoFromReader(rdr);
                }
                // When no row is found, a new default M_CallNode is returned instead of null.
                return new EvreTix.Model.M_CallNode();
            }
        }

        /// <summary>
        /// 根据条件返回数据集
        /// </summary>
        ///  <param name="strSQL">条件</param>
        ///   <param name="strSelect">选取字段</param>
        /// <param name="Orderby">排序条件</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string proname = "PR_CallNode_Select_Where";
            // The where, select and order-by texts go in as three separate parameters, capped at
            // 500, 500 and 250 characters.
            SqlParameter[] parm = new SqlParameter[3];
            parm[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
            parm[0].Value = strSQL;
            parm[1] = new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500);
            parm[1].Value = strSelect;
            parm[2] = new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250);
            parm[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proname, parm);
        }
        /// <summary>
        /// 获得所有资源
        /// </summary>
       public DataTable Select_All()
        {
            string proname = "PR_CallNode_Select_All";
            // A null parameter array is passed because this procedure takes no arguments.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proname, null);
        }

        #endregion

        #region    //--------------公共方法---------------------------

        /// <summary>
        /// 存储过程公用参数
        /// </summary>
        /// <param name="CallNodeinfo">实体参数</param>
        private static SqlParameter[] GetParameters (EvreTix.Model.M_CallNode CallNodeinfo)
        {
            // Values are assigned by index below, so this array's order must stay aligned with
            // those assignments.
            SqlParameter[] parms = new SqlParameter[] { 
						new SqlParameter("@C_Nid",SqlDbType.Int,4), 
						new SqlParameter("@CName",SqlDbType.NVarChar,1000), 
						new SqlParameter("@Ctype",SqlDbType.Int,4) 		
                              };
            parms[0].Value = CallNodeinfo.C_Nid;
            parms[1].Value = CallNodeinfo.CName;
            parms[2].Value = CallNodeinfo.Ctype;
            return parms;
        }
        /// <summary>
        /// 读取返回实体
        /// </summary>
        /// <param name="rdr">读取</param>
        private static EvreTix.Model.M_CallNode GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_CallNode info = new EvreTix.Model.M_CallNode();
            // Each column goes through ToString before DataConverter.CLng, so a DBNull value
            // reaches CLng as an empty string.
            info.C_Nid = DataConverter.CLng(rdr["C_Nid"].ToString());
            info.CName = rdr["CName"].ToString();
            info.Ctype = DataConverter.CLng(rdr["Ctype"].ToString());

            // Closing the reader here ends any further reading by the caller.
            rdr.Close();
            rdr.Dispose();
            return info;
        }

        //读取返回实体
        private static EvreTix.Model.M_CallNode GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_CallNode info = new EvreTix.Model.M_CallNode();
            // An empty table leaves the entity at its defaults, matching GetSelect's result when
            // no row exists.
            if (Rowsinfo.Rows.Count > 0)
            {
                // Only Rows[0] is read, and any later rows are ignored.
                info.C_Nid = DataConverter.CLng(Rowsinfo.Rows[0]["C_Nid"].ToString());
                info.CName = Rowsinfo.Rows[0]["CName"].ToString();
                info.Ctype = DataConverter.CLng(Rowsinfo.Rows[0]["Ctype"].ToString());
            }
            return info;
        }
        //-------------------------结束---------------------
        #endregion

        #endregion
    }
}
