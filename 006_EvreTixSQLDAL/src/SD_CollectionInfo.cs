/*
 * Maps M_CollectionInfo records to and from SQL Server for the ID_CollectionInfo interface, with
 * all database work done by stored procedures through the static SqlHelper. Writes share
 * GetParameters, which turns one model into a fixed 10-element parameter array, while single-row
 * reads run a procedure keyed by C_IID and copy the row into a new model with GetInfoFromReader.
 * Condition and full-table queries return DataTables as the procedures produce them. The class
 * holds no fields, so calls do not depend on each other.
 */
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层CollectionInfo的操作类.
    /// </summary>
    public class SD_CollectionInfo : ID_CollectionInfo
    {
        public SD_CollectionInfo()
        {
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_CollectionInfo collectionInfo)
        {
			string procName="PR_CollectionInfo_GetInsert";
			SqlParameter[] parameters = GetParameters(collectionInfo);
			// @C_IID is declared as an output Int parameter outside the array from GetParameters
			// and passed to Getprretrun on its own; that call's result, converted by
			// ObjectToInt32, is returned.
			SqlParameter prm_return = new SqlParameter("@C_IID",SqlDbType.Int);
			prm_return.Direction = ParameterDirection.Output;
			return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(procName, parameters,prm_return));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_CollectionInfo collectionInfo)
        {
            // Sends all ten model fields, C_IID among them, so a model used here should carry
            // every column's value and not only the changed ones; the boolean is what ExecuteProc
            // reports.
            string procName = "PR_CollectionInfo_GetUpdate";
            SqlParameter[] parameters = GetParameters(collectionInfo);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 按条件采集表更新一条数据
        /// </summary>
        public bool InsertUpdate(M_CollectionInfo collectionInfo)
        {
            // Uses the same ten parameters; the choice between inserting and updating is made by
            // PR_CollectionInfo_InsertUpdate.
            string procName = "PR_CollectionInfo_InsertUpdate";
            SqlParameter[] parameters = GetParameters(collectionInfo);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int CollectionInfoID)
        {
            // Deletion here goes through a stored procedure with the id bound to @C_IID.
            string procName = "PR_CollectionInfo_GetDelete";
            SqlParameter[] parameters = { new SqlParameter("@C_IID", SqlDbType.Int, 4) };
            parameters[0].Value = CollectionInfoID;
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 按条件删除一条纪录
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string procName = "PR_CollectionInfo_Delete_Where";
            // The caller's condition text travels as one NVarChar parameter of declared size 500;
            // the procedure decides how it is used.
            SqlParameter[] parameters = { new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500) };
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_CollectionInfo GetSelect(int CollectionInfoID)
        {
            SqlParameter[] parameters = { new SqlParameter("@C_IID", SqlDbType.Int, 4) };
            parameters[0].Value = CollectionInfoID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_CollectionInfo_GetSelect", parameters))
            {
                // Only the first row is used; with no rows a default-constructed model comes back,
                // never null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_CollectionInfo();
				}
            }
        }
        /// <summary>
        ///执行按条件查询
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string procName = "PR_CollectionInfo_Select_Where";
            // The where, select and order-by text are passed as NVarChar parameters of declared
            // sizes 500, 500 and 250, and the result set is returned as a DataTable.
            SqlParameter[] parameters = {   new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                                            new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
                                            new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }
        /// <summary>
        /// 返回所有
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string procName = "PR_CollectionInfo_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, (SqlParameter[])null);
        }
        /// <summary>
        /// 参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_CollectionInfo CollectionInfoinfo)
        {
            // Array positions and the assignments below must stay paired index by index; for
            // example index 5 is @OldUrl and receives the model's OldUrl. AddTime is sent as
            // NVarChar 50 text, not as a date.
            SqlParameter[] sqlParams = {
										
					new SqlParameter("@C_IID", SqlDbType.Int,4),
					new SqlParameter("@ModeID", SqlDbType.Int,4),
					new SqlParameter("@NodeID", SqlDbType.Int,4),
					new SqlParameter("@ItemID", SqlDbType.Int,4),
					new SqlParameter("@CollID", SqlDbType.Int,4),
					new SqlParameter("@OldUrl", SqlDbType.NVarChar,500),
					new SqlParameter("@NewUrl", SqlDbType.NVarChar,500),
					new SqlParameter("@State", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.NVarChar,50),
					new SqlParameter("@Remark", SqlDbType.NVarChar,500)};
            sqlParams[0].Value = CollectionInfoinfo.C_IID;
            sqlParams[1].Value = CollectionInfoinfo.ModeID;
            sqlParams[2].Value = CollectionInfoinfo.NodeID;
            sqlParams[3].Value = CollectionInfoinfo.ItemID;
            sqlParams[4].Value = CollectionInfoinfo.CollID;
            sqlParams[5].Value = CollectionInfoinfo.OldUrl;
            sqlParams[6].Value = CollectionInfoinfo.NewUrl;
            sqlParams[7].Value = CollectionInfoinfo.State;
            sqlParams[8].Value = CollectionInfoinfo.AddTime;
            sqlParams[9].Value = CollectionInfoinfo.Remark;
            return sqlParams;
        }

        /// <summary>
        /// 从SqlDataReader中读取M_CollectionInfo对象的所有属性的值.
        /// </summary>
        private static M_CollectionInfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_CollectionInfo model=new M_CollectionInfo();
            // Integer columns go through ToString and DataConverter.CLng; OldUrl, NewUrl, AddTime
            // and Remark are kept as strings, with a database NULL becoming an empty string.
            model.C_IID=DataConverter.CLng(rdr["C_IID"].ToString());
            model.ModeID=DataConverter.CLng(rdr["ModeID"].ToString());
            model.NodeID=DataConverter.CLng(rdr["NodeID"].ToString());
            model.ItemID=DataConverter.CLng(rdr["ItemID"].ToString());
            model.CollID=DataConverter.CLng(rdr["CollID"].ToString());
            model.OldUrl=rdr["OldUrl"].ToString();
            model.NewUrl=rdr["NewUrl"].ToString();
            model.State=DataConverter.CLng(rdr["State"].ToString());
            model.AddTime=rdr["AddTime"].ToString();
            model.Remark=rdr["Remark"].ToString();
		    // Closing the reader here ends it for the caller, whose using block then disposes it
		    // once more.
		    rdr.Close();
			rdr.Dispose();
			return model;
        }
       /// <summary>
        /// 从一个DataTable中读取M_CollectionInfo对象的所有属性的值.
        /// </summary>
        /// <remarks>
        /// 只用于从DataTable中读取一条数据
        /// 当使用类似：Select * FROM [dbo].[ZL_CollectionInfo] 语句的时候，
        /// 可能会产生性能问题。建议使用如下语句，
        /// Select 列1, 列2, … FROM [dbo].[ZL_CollectionInfo]
        /// 本函数只检测表格的结构，而不会去检查具体列是否存在.
        /// </remarks>
        private static M_CollectionInfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_CollectionInfo model=new M_CollectionInfo();
            // Only the first row is copied; an empty table yields a model with no properties
            // assigned.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.C_IID=DataConverter.CLng(Rowsinfo.Rows[0]["C_IID"].ToString());
                model.ModeID=DataConverter.CLng(Rowsinfo.Rows[0]["ModeID"].ToString());
                model.NodeID=DataConverter.CLng(Rowsinfo.Rows[0]["NodeID"].ToString());
                model.ItemID=DataConverter.CLng(Rowsinfo.Rows[0]["ItemID"].ToString());
                model.CollID=DataConverter.CLng(Rowsinfo.Rows[0]["CollID"].ToString());
                model.OldUrl=Rowsinfo.Rows[0]["OldUrl"].ToString();
                model.NewUrl=Rowsinfo.Rows[0]["NewUrl"].ToString();
                model.State=DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                model.AddTime=Rowsinfo.Rows[0]["AddTime"].ToString();
                model.Remark=Rowsinfo.Rows[0]["Remark"].ToString();
				
			}
			return model;
        }
    }
}
