/*
 * Reads and writes the ZL_ComponentClass table, which holds a two-level category tree. Rows with
 * ParentID 0 are top-level categories, and rows with any other ParentID are children that point at
 * a parent's ClassID. Queries return either raw DataTable or DataSet results from SqlHelper, or
 * lists of M_ComClassManage built by GetComs, which maps every row and then closes the reader it
 * was given. Single-row reads use GetInfoFromReader, which also closes its reader. Inserts,
 * updates and deletes pass parameters to SqlHelper.ExecuteSql and return its bool, and removing a
 * parent does not remove its children unless DeleteComChild is also called.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.SQLDAL;
using System.Collections.Generic;
using System.Data.SqlClient;
using EvreTix.Model.Component;
using EvreTix.IDAL.Component;

namespace EvreTix.SQLDAL.Component
{
    /// <summary>
    /// 组件分类管理  公用
    /// </summary>
    public class SD_ComClassManage : ID_ComClassManage
    {
        /// <summary>
        /// 调用存储过程获取组件表所有的数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetComManage()
        {
            // The empty DataSet and DataTable created here are replaced by the stored procedure's
            // result, and only the first table of that result is returned.
            DataSet ds1 = new DataSet();
            DataTable dt1 = new DataTable();
            ds1 = SqlHelper.ExecuteDataSet(CommandType.StoredProcedure, "PR_ComClassManage_GetSelect");
            dt1 = ds1.Tables[0];
            return dt1;
        }

        /// <summary>
        /// 获取组件子类的数据
        /// </summary>
        /// <returns></returns>
        public List<M_ComClassManage> GetComChild()
        {
            // ParentID<>0 selects every child category under all parents, ordered by OrderNum so
            // the list follows the configured display order.
            string commandText = "SELECT * FROM ZL_ComponentClass where ParentID<>0 order by OrderNum";
            SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, commandText);
            // GetComs closes the reader after mapping, so the caller gets a fully loaded list and
            // no open reader.
            return GetComs(dr1);
        }

        /// <summary>
        /// 通过编号获取组件子类的数据
        /// </summary>
        /// <returns></returns>
        public M_ComClassManage GetComChildID(int id)
        {
            M_ComClassManage cmanage = null;
            // Any exception from the query or the mapping is written to the console and swallowed.
            // The caller therefore gets null both when no row has this ClassID and when the read
            // fails.
            try
            {
                string commandText = "SELECT * FROM ZL_ComponentClass WHERE ClassID=@id";
                SqlParameter param = new SqlParameter("@id", SqlDbType.Int, 4);
                param.Value = id;
                SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, commandText, param);
                List<M_ComClassManage> list_mc = GetComs(dr1);
                // Only the first mapped row is used; an empty list leaves cmanage null.
                if (list_mc.Count > 0)
                {
                    cmanage = list_mc[0];
                }
                dr1.Close();
                dr1.Dispose();
            }
            catch (Exception exp)
            {
                Console.Write(exp.Message);
            }
            return cmanage;
        }

        /// <summary>
        /// 调用存储过程获取组件表中最大编号
        /// </summary>
        /// <returns></returns>
        public int GetComManageMax()
        {
            // The first cell of the procedure's first result table is converted and returned. A
            // table with no rows makes the method return 1 instead.
            DataSet ds1 = SqlHelper.ExecuteDataSet(CommandType.StoredProcedure, "PR_ComClassManage_GetMax");
            DataTable dt1 = ds1.Tables[0];
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                return DataConverter.CLng(dt1.Rows[0][0].ToString());
            }
            return 1;
        }

        /// <summary>
        /// 获得数据表
        /// </summary>
        /// <param name="ClassID">分类编号</param>
        /// <returns>数据表</returns>
        public DataSet GetdataNode(int ClassID)
        {
            // Unlike Select_All, this returns the whole DataSet; the parameter's SQL type is
            // inferred from the int value.
            string strsql = "select * from ZL_ComponentClass where ClassID= @ClassID";
            return SqlHelper.ExecuteDataSet(CommandType.Text, strsql, new SqlParameter("@ClassID", ClassID));
        }

        /// <summary>
        /// 查询组件父类信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            // ParentID=0 limits the result to top-level categories; the column list is explicit,
            // so the table's other columns are not returned.
            string SQLText = @"SELECT [ClassID],[ClassTitle],[ParentID],[explain],[OrderNum] FROM [dbo].[ZL_ComponentClass] WHERE ParentID=0";
            return SqlHelper.ExecuteTable(CommandType.Text, SQLText);
        }

        /// <summary>
        /// 绑定父栏目组件信息
        /// </summary>
        /// <param name="classid"></param>
        /// <returns></returns>
        public DataTable Select_AllByID(int classid)
        {
            // Returns the direct children of the given category. Passing 0 returns the same
            // top-level rows as Select_All.
            string SQLText = @"SELECT [ClassID],[ClassTitle],[ParentID],[explain],[OrderNum] FROM [dbo].[ZL_ComponentClass] WHERE ParentID=@classid";
            return SqlHelper.ExecuteTable(CommandType.Text, SQLText, new SqlParameter("@classid", classid));
        }


        /// <summary>
        /// 获取组件子类的个数
        /// </summary>
        /// <returns></returns>
        public int GetComChildMax()
        {
            // Every child row is loaded and mapped, and the list is counted in memory. For
            // example, with 3 child rows and 2 parent rows the result is 3.
            string commandText = "Select * from ZL_ComponentClass WHERE ParentID<>0";
            SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, commandText);
            List<M_ComClassManage> list_mc = GetComs(dr1);
            dr1.Close();
            dr1.Dispose();
            return DataConverter.CLng(list_mc.Count.ToString());
        }


        /// <summary>
        /// 获取组件父类栏目下面关联的子类个数
        /// </summary>
        /// <returns></returns>
        public int GetParentCount(int id)
        {
            // count(*) without GROUP BY yields one row holding the number of direct children of
            // id, so a category with no children gives 0.
            string commandText = "select count(*) from ZL_ComponentClass where ParentID=" + id;
            DataTable dt1 = SqlHelper.ExecuteTable(CommandType.Text, commandText);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                return DataConverter.CLng(dt1.Rows[0][0].ToString());
            }
            return 0;
        }


        /// <summary>
        /// 取得组件父节点
        /// </summary>
        /// <returns></returns>
        public List<M_ComClassManage> GetComNodeList()
        {
            // Uses the same parent filter as Select_All but maps the rows to model objects. There
            // is no ORDER BY, so the order is whatever the database returns.
            string commandText = "select * from ZL_ComponentClass where ParentID= 0 ";
            SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, commandText);
            return GetComs(dr1);
        }


        /// <summary>
        /// 增加组件父类
        /// </summary>
        /// <returns></returns>
        public bool AddComParent(M_ComClassManage mc)
        {
            // isTrue becomes true whenever ExecuteTable returns without throwing. The procedure's
            // result is not inspected.
            bool isTrue = false;
            string commandText = "PR_ComClassManage_GetInsert";
            SqlParameter[] parame = new SqlParameter[4];
            parame[0] = new SqlParameter("@ClassTitle", SqlDbType.NVarChar, 50);
            // ToString is called on ClassTitle and explain, so both must be non-null or a
            // NullReferenceException is thrown before anything reaches the database.
            parame[0].Value = mc.ClassTitle.ToString();

            parame[1] = new SqlParameter("@ParentID", SqlDbType.Int);
            // ParentID is forced to 0 whatever mc.ParentID holds, so the new row is always a
            // top-level category.
            parame[1].Value = 0;

            parame[2] = new SqlParameter("@explain", SqlDbType.NVarChar, 200);
            parame[2].Value = mc.explain.ToString();

            parame[3] = new SqlParameter("@OrderNum", SqlDbType.Int);
            parame[3].Value = DataConverter.CLng(mc.OrderNum);
            SqlHelper.ExecuteTable(CommandType.StoredProcedure, commandText, parame);
            isTrue = true;
            return isTrue;
        }

        /// <summary>
        /// 增加组件子类
        /// </summary>
        /// <returns></returns>
        public bool AddComChild(M_ComClassManage mc)
        {
            // Keeps the caller's ParentID, so the new row becomes a child of that category.
            // ClassID is not supplied and is left to the database.
            string sql = "INSERT INTO ZL_ComponentClass(ClassTitle,ParentID,explain,OrderNum) values(@ClassTitle,@ParentID,@explain,@OrderNum)";
            SqlParameter[] param = new SqlParameter[]
                                          {
                                              new SqlParameter("@ClassTitle", SqlDbType.NVarChar,50),
                                              new SqlParameter("@ParentID", SqlDbType.Int),
                                              new SqlParameter("@explain", SqlDbType.NVarChar,200),
                                              new SqlParameter("@OrderNum", SqlDbType.Int)};
            param[0].Value = mc.ClassTitle.ToString();
            // ParentID and OrderNum pass through DataConverter.CLng before binding, while the two
            // text fields are bound as strings.
            param[1].Value = DataConverter.CLng(mc.ParentID);
            param[2].Value = mc.explain.ToString();
            param[3].Value = DataConverter.CLng(mc.OrderNum);
            return SqlHelper.ExecuteSql(sql, param);
        }


        /// <summary>
        /// 删除组件父类
        /// </summary>
        /// <returns></returns>
        public bool DeleteComParent(int id)
        {
            // Removes only the row whose ClassID matches. Rows whose ParentID points to it stay
            // until DeleteComChild is called with the same id.
            string SQLText = @"DELETE FROM [dbo].[ZL_ComponentClass] WHERE [ClassID] = @id";
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;
            return SqlHelper.ExecuteSql(SQLText, prams);
        }


        /// <summary>
        ///  删除组件子类
        /// </summary>
        /// <returns></returns>
        public bool DeleteComChild(int id)
        {
            // Removes every row whose ParentID equals id, that is, all direct children of that
            // category, and leaves the parent row in place.
            string SQLText = @"DELETE FROM [dbo].[ZL_ComponentClass] WHERE [ParentID] = @id";
            return SqlHelper.ExecuteSql(SQLText, new SqlParameter("@id", id));
        }
        /// <summary>
        ///  删除组件子类
        /// </summary>
        /// <returns></returns>
        public bool DeleteComChildCh(int id)
        {
            // Deletes the single row with this ClassID, the same statement as DeleteComParent.
            string SQLText = @"DELETE FROM [dbo].[ZL_ComponentClass] WHERE [ClassID] = @id";
            return SqlHelper.ExecuteSql(SQLText, new SqlParameter("@id", id));
        }

        /// <summary>
        /// 获取组件子类数据
        /// </summary>
        /// <returns></returns>
        public M_ComClassManage GetComChildSelect(int id)
        {
            string SQLText = @"SELECT [ClassID],[ClassTitle],[ParentID],[explain],[OrderNum] FROM ZL_ComponentClass WHERE [ClassID] = @id";
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;
            // When no row matches, a new empty M_ComClassManage is returned instead of null,
            // unlike GetComChildID.
            using (SqlDataReader dr1 = SqlHelper.ExecuteReader(CommandType.Text, SQLText, prams))
            {
                if (dr1.Read())
                {
                    return GetInfoFromReader(dr1);
                }
                return new M_ComClassManage();
            }
        }

        //从dr1中将所有的属性读取出来
        private static M_ComClassManage GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps only the current row, so the caller must already have called Read. The reader
            // is closed here, which leaves the caller's using block disposing an already closed
            // reader.
            M_ComClassManage cominfo = new M_ComClassManage();
            cominfo.ClassID = DataConverter.CLng(rdr["ClassID"].ToString());
            cominfo.ClassTitle = rdr["ClassTitle"].ToString();
            cominfo.ParentID = DataConverter.CLng(rdr["ParentID"].ToString());
            cominfo.explain = rdr["explain"].ToString();
            cominfo.OrderNum = DataConverter.CLng(rdr["OrderNum"].ToString());
            rdr.Close();
            rdr.Dispose();
            return cominfo;
        }


        /// <summary>
        /// 组件表更新
        /// </summary>
        /// <returns></returns>
        public bool GetComClassUpdate(M_ComClassManage Cominfo)
        {
            // All four data columns are overwritten, so the caller must pass a fully populated
            // object. ClassID selects the row and is not changed.
            string SQLText = @"UPDATE [dbo].[ZL_ComponentClass] SET [ClassTitle] = @ClassTitle,[ParentID] = @ParentID,[explain] = @explain,[OrderNum] = @OrderNum WHERE [ClassID] = @id";
            SqlParameter[] prams = GetParameters(Cominfo);
            return SqlHelper.ExecuteSql(SQLText, prams);
        }

        //参数的获取
        private static SqlParameter[] GetParameters(M_ComClassManage Cominfo)
        {
            // @id carries ClassID for the WHERE clause. The values are bound as they are, without
            // the DataConverter conversions used elsewhere.
            SqlParameter[] prams = {
                                new SqlParameter("@id",SqlDbType.Int,4),
				new SqlParameter("@ClassTitle",SqlDbType.NVarChar,50),
				new SqlParameter("@ParentID",SqlDbType.Int,4),
				new SqlParameter("@explain",SqlDbType.NVarChar,200),
				new SqlParameter("@OrderNum",SqlDbType.Int,4)};
            prams[0].Value = Cominfo.ClassID;
            prams[1].Value = Cominfo.ClassTitle;
            prams[2].Value = Cominfo.ParentID;
            prams[3].Value = Cominfo.explain;
            prams[4].Value = Cominfo.OrderNum;
            return prams;
        }

        //帮助方法将读取器中的内容转化成List<M_ComClassManage>
        private List<M_ComClassManage> GetComs(SqlDataReader reader)
        {
            List<M_ComClassManage> list = new List<M_ComClassManage>();
            // An empty result gives an empty list, not null.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    var cominfo = new M_ComClassManage();
                    // Convert.ToInt32 is used here instead of DataConverter. A NULL in ClassID,
                    // ParentID or OrderNum becomes an empty string, and Convert.ToInt32 then
                    // throws a FormatException.
                    cominfo.ClassID = Convert.ToInt32(reader["ClassID"].ToString());
                    cominfo.ClassTitle = reader["ClassTitle"].ToString();
                    cominfo.ParentID = Convert.ToInt32(reader["ParentID"].ToString());
                    cominfo.explain = reader["explain"].ToString();
                    cominfo.OrderNum = Convert.ToInt32(reader["OrderNum"].ToString());
                    list.Add(cominfo);
                }
            }
            // The reader is closed on every path out of the loop, so it cannot be read again after
            // this call.
            reader.Close();
            reader.Dispose();
            return list;
        }





    }
}
