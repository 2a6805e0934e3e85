/*
 * Maps the admin-centre navigation title table ZL_MTit (id, text, URL, two type flags, order
 * value) to M_MTit objects and DataTables through SqlHelper. Writes go through stored procedures
 * fed by one shared six-parameter builder, while the ordering helpers and typed listings use
 * inline SQL against the orderid column. GetParameters and GetInfoFromReader/GetInfoFromDataTable
 * keep the column set in step between writes and reads, so a new column must be added to all
 * three.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_MTit : EvreTix.IDAL.ID_MTit
    {
        public SD_MTit()
        {            
        }
        /// <summary>
        /// 插入管理导航类别同时返回类别ID
        /// </summary>
        public int GetInsert(M_MTit mTit)
        {
            //添加管理中心导航类别
            string spName = "PR_MTit_GetInsert";
            // Insert sends the full six-parameter set, including @I_id. The new id comes back
            // through the separate output parameter handed to Getprretrun and is then converted to
            // int.
            SqlParameter[] parameters = GetParameters(mTit);
            SqlParameter parmRetu = new SqlParameter("@I_id", SqlDbType.Int);
            parmRetu.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(spName, parameters, parmRetu));
        }
        /// <summary>
        /// 获取最大的导航类别排序ID
        /// </summary>
        public int MaxOrderID()
        {
            // Takes the highest orderid across all rows; on an empty table max() yields NULL, and
            // the result is whatever DataConverter.CLng makes of that.
            string sql = "select max(orderid) from ZL_Mtit";
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sql, (SqlParameter[])null));
        }
        /// <summary>
        /// 查询最大或最小的ID
        /// </summary>
        public int MaxOrMinOrderID(int I_id, int type)
        {
            // type 1 finds the neighbour just after the given row in orderid order, and any other
            // value finds the one just before. Example: orderids 3, 5, 9 with the given row at 5
            // give the row at 9 for type 1 and the row at 3 otherwise. With no such neighbour the
            // scalar is empty and goes through CLng as is.
            string strSql = "";
            if (type == 1)
                strSql = "SELECT TOP 1 I_id FROM ZL_Mtit WHERE orderid>(SELECT TOP 1 orderid FROM ZL_Mtit WHERE I_id=@I_id) ORDER BY orderid";
            else
                strSql = "SELECT TOP 1 I_id FROM ZL_Mtit WHERE orderid<(SELECT TOP 1 orderid FROM ZL_Mtit WHERE I_id=@I_id) ORDER BY orderid desc";
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@I_id", SqlDbType.Int, 4);
            parm[0].Value = I_id;
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
        }
        /// <summary>
        /// 升降序设置
        /// </summary>
        public int UpOrderID(int I_id, int OrderID)
        {
            // Writes a single row's orderid directly. Pairing it with MaxOrMinOrderID lets a
            // caller locate a neighbour and then set new order values on each row.
            string strSql = "Update ZL_Mtit set OrderID=@OrderID where I_id=@I_id";
            SqlParameter[] parm = new SqlParameter[] {
                    new SqlParameter("@I_id",SqlDbType.Int,4),
                    new SqlParameter("@OrderID",SqlDbType.Int,4)};
            parm[0].Value = I_id;
            parm[1].Value = OrderID;
            // Returns the count reported by SqlHelper.ExecuteNonQuery rather than a bool, unlike
            // the procedure-based writes.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parm);
        }
        /// <summary>
        /// 根据ID更新管理中心主导航
        /// </summary>
        public bool GetUpdate(M_MTit mTit)
        {
            string spName = "PR_MTit_GetUpdate";
            SqlParameter[] parameters = GetParameters(mTit);
            return SqlHelper.ExecuteProc(spName, parameters);
        }
        /// <summary>
        /// 根据标题如果存在则更新 如果不存在则插入
        /// </summary>
        public bool InsertUpdate(M_MTit mTit)
        {
            string spName = "PR_MTit_InsertUpdate";
            SqlParameter[] parameters = GetParameters(mTit);
            // Uses the same parameter set as GetUpdate; the procedure receives all six values,
            // including @I_id.
            return SqlHelper.ExecuteProc(spName, parameters);
        }
        /// <summary>
        /// 根据导航类别ID删除管理中心导航类别
        /// </summary>
        public bool GetDelete(int MTitID)
        {          
            //删除管理中心导航类别
            string spName = "PR_MTit_GetDelete";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@I_id", SqlDbType.Int, 4);
            parameters[0].Value = MTitID;
            return SqlHelper.ExecuteProc(spName, parameters);
        }
        /// <summary>
        /// 根据条件语句删除管理中心类别
        /// </summary>      
        public bool Delete_Where(string strSQL)
        {          
            //删除管理中心类别
            string spName = "PR_MTit_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[1];
            // The condition text is handed to the procedure as a single NVarChar(500) value.
            parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500);
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(spName, parameters);
        }
        /// <summary>
        /// 根据导航类别ID返回导航类别对象属性
        /// </summary>
        public M_MTit GetSelect(int MTitID)
        {          
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@I_id", SqlDbType.Int, 4);
            parameters[0].Value = MTitID;
            string spName = "PR_MTit_GetSelect";
            // When no row matches, a fresh M_MTit with default field values is returned instead of
            // null. The matched row is read by GetInfoFromReader, which closes the reader before
            // the using block disposes it.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, spName, parameters))
            {
                if (dr.Read()) { return GetInfoFromReader(dr); }
                else { return new M_MTit(); }
            }
        }
        /// <summary>
        /// 根据查询语句查询相关的管理导航类别同时排序
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string spName = "PR_MTit_Select_Where";
            SqlParameter[] parameters = new SqlParameter[3];
            // The where, select and order-by texts go to the procedure as three NVarChar values
            // sized 500, 500 and 250.
            parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500);
            parameters[0].Value = strSQL;
            parameters[1] = new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500);
            parameters[1].Value = strSelect;
            parameters[2] = new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250);
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName, parameters);
        }
        /// <summary>
        /// 返回所有导航类别
        /// </summary>
        public DataTable Select_All()
        {           
            string spName = "PR_MTit_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName, (SqlParameter[])null);
        }
        /// <summary>
        /// 根据类型查询所有导航标题
        /// </summary>
        /// <param name="type">1=动态导航,2=管理中心,3=按显示排序导航</param>
        public DataTable Select_All(int type)
        {
            string sql = "";
            // Cases 3 and 4 build the same query. The default case filters like case 1 but applies
            // no ordering. Every ordered case sorts by orderID descending and breaks ties by I_id
            // descending.
            switch (type)
            { 
                case 1:
                    sql = "select * from ZL_MTit where Itype=1 order by orderID desc,I_id desc";
                    break;
                case 2:
                    sql = "select * from ZL_MTit where Stype=1 order by orderID desc,I_id desc";
                    break;
                case 3:
                    sql = "select * from ZL_MTit order by orderID desc,I_id desc";
                    break;
                case 4:
                    sql = "select * from ZL_MTit order by orderID desc,I_id desc";
                    break;
                default:
                    sql = "select * from ZL_MTit where Itype=1";
                    break;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, sql, (SqlParameter[])null);
        }
        private static SqlParameter[] GetParameters(M_MTit MTitinfo)
        {
            // Values are filled by array index below, so this declaration order must match those
            // assignments and the parameters the three procedures expect.
            SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@I_id",SqlDbType.Int,4),
					new SqlParameter("@Iinfo",SqlDbType.NVarChar, 800),
                    new SqlParameter("@Iurl",SqlDbType.NVarChar, 800),
					new SqlParameter("@Itype",SqlDbType.Int,4),
                    new SqlParameter("@Stype",SqlDbType.Int,4),
                    new SqlParameter("@orderID",SqlDbType.Int,4)
                                      };
            parms[0].Value = MTitinfo.I_id;
            parms[1].Value = MTitinfo.Iinfo;
            parms[2].Value = MTitinfo.Iurl;
            parms[3].Value = MTitinfo.Itype;
            parms[4].Value = MTitinfo.Stype;
            parms[5].Value = MTitinfo.orderID;
            return parms;
        }
        private static M_MTit GetInfoFromReader(SqlDataReader rdr)
        {
            // Each numeric column is read through ToString and then DataConverter.CLng, rather
            // than a typed getter.
            M_MTit info = new M_MTit();
            info.I_id = DataConverter.CLng(rdr["I_id"].ToString());
            info.Iinfo = rdr["Iinfo"].ToString();
            info.Iurl = rdr["Iurl"].ToString();
            info.Itype = DataConverter.CLng(rdr["Itype"].ToString());
            info.Stype = DataConverter.CLng(rdr["Stype"].ToString());
            info.orderID = DataConverter.CLng(rdr["orderID"].ToString());
            // Closes and disposes the reader it was given, so after this call the reader cannot be
            // read further.
            rdr.Close();
            rdr.Dispose();
            return info;
        }
        private static M_MTit GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MTit info = new M_MTit();
            // Only the first row is used; an empty table yields an M_MTit with default values.
            if (Rowsinfo.Rows.Count > 0)
            {
                info.I_id = DataConverter.CLng(Rowsinfo.Rows[0]["I_id"].ToString());
                info.Iinfo = Rowsinfo.Rows[0]["Iinfo"].ToString();
                info.Iurl = Rowsinfo.Rows[0]["Iurl"].ToString();
                info.Itype = DataConverter.CLng(Rowsinfo.Rows[0]["Itype"].ToString());
                info.Stype = DataConverter.CLng(Rowsinfo.Rows[0]["Stype"].ToString());
                info.orderID = DataConverter.CLng(Rowsinfo.Rows[0]["orderID"].ToString());
            }
            return info;
        }
    }
}
