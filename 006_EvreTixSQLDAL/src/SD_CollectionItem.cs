/*
 * Maps collection item entities (M_CollectionItem) to and from stored procedures named
 * PR_CollectionItem_*, implementing ID_CollectionItem through the shared SqlHelper. The three
 * write methods, GetInsert, GetUpdate and InsertUpdate, each get the same eighteen parameters from
 * GetParameters, so those procedures must accept these names and types. Reads go the other way:
 * GetSelect passes the first row of a reader to GetInfoFromReader, which copies columns by name
 * into a new entity, and GetInfoFromDataTable does the same for row 0 of a table. The class has no
 * fields, so calls share no state and need no particular order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_CollectionItem : ID_CollectionItem
    {
        public SD_CollectionItem()
        { }

        /// <summary>
        ///插入采集项
        /// </summary>
        /// <param name="collectionItem">实体类</param>
        ///<returns>返回ID</returns>
        public int GetInsert(M_CollectionItem collectionItem)
        {
            string strSql = "PR_CollectionItem_GetInsert";
            // The entity's own CItem_ID is sent too, because GetParameters puts it first in the
            // array whatever the call.
            SqlParameter[] parm = GetParameters(collectionItem);
            // A separate output parameter, also named @CItem_ID, is built and handed to
            // Getprretrun alongside the input array, and whatever that call returns is turned into
            // the method's int result by ObjectToInt32.
            SqlParameter Parameter = new SqlParameter("@CItem_ID", SqlDbType.Int);
            Parameter.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(strSql, parm, Parameter));
        }
        /// <summary>
        ///更新
        /// </summary>
        /// <param name="collectionItem">实体类</param>
        /// <returns>true,false</returns>
        public bool GetUpdate(M_CollectionItem collectionItem)
        {
            string strSql = "PR_CollectionItem_GetUpdate";
            SqlParameter[] parm = GetParameters(collectionItem);

            // Returns what ExecuteProc reports. The same eighteen values are sent as for an
            // insert, with CItem_ID first among them.
            return SqlHelper.ExecuteProc(strSql, parm);
        }
        /// <summary>
        ///插入或更新数据
        /// </summary>
        /// <param name="collectionItem">实体类</param>
        /// <returns>成功true,false</returns>
        public bool InsertUpdate(M_CollectionItem collectionItem)
        {
            // Differs from GetUpdate only in the procedure name; whether a row is inserted or
            // updated is decided inside the procedure, not here.
            string strSql = "PR_CollectionItem_InsertUpdate";
            SqlParameter[] parm = GetParameters(collectionItem);

            return SqlHelper.ExecuteProc(strSql, parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>成功true,否则false</returns>
        public bool GetDelete(int CollectionItemID)
        {
            string strSql = "PR_CollectionItem_GetDelete";
            // Size 4 matches the 4-byte SQL int.
            SqlParameter[] parm = { 
						            new SqlParameter("@CItem_ID", SqlDbType.Int,4)};
            parm[0].Value = CollectionItemID;
            return SqlHelper.ExecuteProc(strSql, parm);
        }
        /// <summary>
        ///按条件删除数据
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string strSql = "PR_CollectionItem_Delete_Where";
            SqlParameter[] parm = { 
						            new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)};
            parm[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, parm);
        }
        /// <summary>
        ///获得一个实体类
        /// </summary>
        /// <param name="CollectionItemID">ID</param>
        /// <returns>返回一个实体类</returns>
        public M_CollectionItem GetSelect(int CollectionItemID)
        {

            SqlParameter[] parm = { 
						            new SqlParameter("@CItem_ID", SqlDbType.Int,4)};
            parm[0].Value = CollectionItemID;
            // The using block disposes the reader on every path, including when GetInfoFromReader
            // has already closed it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_CollectionItem_GetSelect", parm))
            {
                // Only the first row is read. When there is none, a new default entity is returned
                // rather than null, so callers cannot detect "not found" by a null check.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    M_CollectionItem CollectionIteminfo = new M_CollectionItem();
                    return CollectionIteminfo;
                }
            }

        }
        /// <summary>
        /// 通过Where获取信息
        /// </summary>
        /// <param name="strSQL">条件语句</param>
        /// <param name="Orderby">排序</param>
        /// <returns>Datatable</returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strSql = "PR_CollectionItem_Select_Where";
            // All three strings are passed as values for the procedure to combine. The WHERE and
            // SELECT parts are capped at 500 characters and the ORDER BY part at 250.
            SqlParameter[] parm = { 
						            new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500), 
						            new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
						            new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
            parm[0].Value = strSQL;
            parm[1].Value = strSelect;
            parm[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parm);
        }
        /// <summary>
        ///获得表数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select_All()
        {
            string strSql = "PR_CollectionItem_Select_All";
            // Passes null as the parameter list, so no values are sent to this procedure.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, null);
        }

        /// <summary>
        /// Values are assigned by array position, 0 to 17, so adding or moving a column means
        /// changing both the declaration and the matching index below.
        /// </summary>
        private static SqlParameter[] GetParameters(M_CollectionItem CollectionIteminfo)
        {
            // @AddTime is typed DateTime while @LastTime is NVarChar(50), so LastTime is stored as
            // text, and the readers below also take it back with ToString.
            SqlParameter[] parm = { 
						            new SqlParameter("@CItem_ID", SqlDbType.Int,4),
						            new SqlParameter("@ItemName", SqlDbType.NVarChar,500),
						            new SqlParameter("@ModeID", SqlDbType.Int,4),
						            new SqlParameter("@NodeID", SqlDbType.NVarChar,200),
						            new SqlParameter("@SpecialID", SqlDbType.NVarChar,200),
						            new SqlParameter("@SiteName", SqlDbType.NVarChar,100),
						            new SqlParameter("@CollUrl", SqlDbType.NVarChar,200),
						            new SqlParameter("@CodinChoice", SqlDbType.Int,4),
						            new SqlParameter("@CollNum", SqlDbType.Int,4),
						            new SqlParameter("@CollOrder", SqlDbType.Int,4),
						            new SqlParameter("@CollContext", SqlDbType.NVarChar,4000),
						            new SqlParameter("@ListSettings", SqlDbType.NVarChar,1000),
						            new SqlParameter("@PageSettings", SqlDbType.NVarChar,1000),
						            new SqlParameter("@InfoPageSettings", SqlDbType.NVarChar,4000),
						            new SqlParameter("@AddTime", SqlDbType.DateTime,8),
						            new SqlParameter("@LastTime", SqlDbType.NVarChar,50),
						            new SqlParameter("@Switch", SqlDbType.Int,4),
						            new SqlParameter("@State", SqlDbType.Int,4)};
            parm[0].Value = CollectionIteminfo.CItem_ID;
            parm[1].Value = CollectionIteminfo.ItemName;
            parm[2].Value = CollectionIteminfo.ModeID;
            parm[3].Value = CollectionIteminfo.NodeID;
            parm[4].Value = CollectionIteminfo.SpecialID;
            parm[5].Value = CollectionIteminfo.SiteName;
            parm[6].Value = CollectionIteminfo.CollUrl;
            parm[7].Value = CollectionIteminfo.CodinChoice;
            parm[8].Value = CollectionIteminfo.CollNum;
            parm[9].Value = CollectionIteminfo.CollOrder;
            parm[10].Value = CollectionIteminfo.CollContext;
            parm[11].Value = CollectionIteminfo.ListSettings;
            parm[12].Value = CollectionIteminfo.PageSettings;
            parm[13].Value = CollectionIteminfo.InfoPageSettings;
            parm[14].Value = CollectionIteminfo.AddTime;
            parm[15].Value = CollectionIteminfo.LastTime;
            parm[16].Value = CollectionIteminfo.Switch;
            parm[17].Value = CollectionIteminfo.State;
            return parm;
        }

        /// <summary>
        /// Reads the reader's current row by column name. Numeric columns go through their text
        /// form into DataConverter.CLng and AddTime into CDate. A NULL column becomes an empty
        /// string first, since DBNull.ToString returns String.Empty.
        /// </summary>
        private static M_CollectionItem GetInfoFromReader(SqlDataReader rdr)
        {
            M_CollectionItem CollectionIteminfo = new M_CollectionItem();

            CollectionIteminfo.CItem_ID = DataConverter.CLng(rdr["CItem_ID"].ToString());
            CollectionIteminfo.ItemName = rdr["ItemName"].ToString();
            CollectionIteminfo.ModeID = DataConverter.CLng(rdr["ModeID"].ToString());
            CollectionIteminfo.NodeID = rdr["NodeID"].ToString();
            CollectionIteminfo.SpecialID = rdr["SpecialID"].ToString();
            CollectionIteminfo.SiteName = rdr["SiteName"].ToString();
            CollectionIteminfo.CollUrl = rdr["CollUrl"].ToString();
            CollectionIteminfo.CodinChoice = DataConverter.CLng(rdr["CodinChoice"].ToString());
            CollectionIteminfo.CollNum = DataConverter.CLng(rdr["CollNum"].ToString());
            CollectionIteminfo.CollOrder = DataConverter.CLng(rdr["CollOrder"].ToString());
            CollectionIteminfo.CollContext = rdr["CollContext"].ToString();
            CollectionIteminfo.ListSettings = rdr["ListSettings"].ToString();
            CollectionIteminfo.PageSettings = rdr["PageSettings"].ToString();
            CollectionIteminfo.InfoPageSettings = rdr["InfoPageSettings"].ToString();
            CollectionIteminfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            CollectionIteminfo.LastTime = rdr["LastTime"].ToString();
            CollectionIteminfo.Switch = DataConverter.CLng(rdr["Switch"].ToString());
            CollectionIteminfo.State = DataConverter.CLng(rdr["State"].ToString());
            // The reader is closed and disposed here, so nothing more can be read from it after
            // this one row. The caller's later Dispose in its using block is a repeat call, which
            // IDisposable allows.
            rdr.Close();
            rdr.Dispose();
            return CollectionIteminfo;
        }

        /// <summary>
        /// 得到数据
        /// </summary>
        /// <returns>实体类</returns>
        private static M_CollectionItem GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // An empty table yields a default entity. Only Rows[0] is copied, and any further rows
            // are ignored.
            M_CollectionItem CollectionIteminfo = new M_CollectionItem();
            if (Rowsinfo.Rows.Count > 0)
            {
                CollectionIteminfo.CItem_ID = DataConverter.CLng(Rowsinfo.Rows[0]["CItem_ID"].ToString());
                CollectionIteminfo.ItemName = Rowsinfo.Rows[0]["ItemName"].ToString();
                CollectionIteminfo.ModeID = DataConverter.CLng(Rowsinfo.Rows[0]["ModeID"].ToString());
                CollectionIteminfo.NodeID = Rowsinfo.Rows[0]["NodeID"].ToString();
                CollectionIteminfo.SpecialID = Rowsinfo.Rows[0]["SpecialID"].ToString();
                CollectionIteminfo.SiteName = Rowsinfo.Rows[0]["SiteName"].ToString();
                CollectionIteminfo.CollUrl = Rowsinfo.Rows[0]["CollUrl"].ToString();
                CollectionIteminfo.CodinChoice = DataConverter.CLng(Rowsinfo.Rows[0]["CodinChoice"].ToString());
                CollectionIteminfo.CollNum = DataConverter.CLng(Rowsinfo.Rows[0]["CollNum"].ToString());
                CollectionIteminfo.CollOrder = DataConverter.CLng(Rowsinfo.Rows[0]["CollOrder"].ToString());
                CollectionIteminfo.CollContext = Rowsinfo.Rows[0]["CollContext"].ToString();
                CollectionIteminfo.ListSettings = Rowsinfo.Rows[0]["ListSettings"].ToString();
                CollectionIteminfo.PageSettings = Rowsinfo.Rows[0]["PageSettings"].ToString();
                CollectionIteminfo.InfoPageSettings = Rowsinfo.Rows[0]["InfoPageSettings"].ToString();
                CollectionIteminfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                CollectionIteminfo.LastTime = Rowsinfo.Rows[0]["LastTime"].ToString();
                CollectionIteminfo.Switch = DataConverter.CLng(Rowsinfo.Rows[0]["Switch"].ToString());
                CollectionIteminfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
            }
            return CollectionIteminfo;
        }
    }
}
