/*
 * Maps rows of ZL_Rebates to and from M_Rebates objects through SqlHelper. Besides insert, update,
 * delete and lookup by ID, it offers paged listing, queries built from caller-supplied SQL, and a
 * per-user sum of BalanceMoney. Rows are turned into objects by two helpers: GetInfoFromReader
 * maps one row and closes the reader, and GetListInfoFromReader maps every row. In the model,
 * money columns become doubles through DataConverter.CDouble, and integer columns pass through
 * DataConverter.CLng.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.SQLDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层:SD_[表名]数据访问类
    /// </summary>
    public class SD_Rebates : ID_Rebates
    {
        #region 增删改查方法
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <returns>新增数据的ID(主键类型为int的话)</returns>
        public int GetInsert(M_Rebates rebates)
        {
            // SCOPE_IDENTITY() returns the identity created by this INSERT in the current scope.
            // ExecuteScalar picks it up and it is converted to int.
            string cmdText = "INSERT INTO [dbo].[ZL_Rebates] ([UserID],[BalanceMoney],[Scale],[Money],[ShopCount],[OrderID]) VALUES (@UserID,@BalanceMoney,@Scale,@Money,@ShopCount,@OrderID);select SCOPE_IDENTITY()";
        
            // The INSERT ignores the @ID parameter, so the key comes from the database.
            SqlParameter[] param = GetParameters(rebates);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, param));
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool GetUpdate(M_Rebates rebates)
        {
           // The row is selected by rebates.ID, and all six data columns are overwritten.
           string cmdText = "UPDATE [dbo].[ZL_Rebates] SET [UserID] = @UserID,[BalanceMoney] = @BalanceMoney,[Scale] = @Scale,[Money] = @Money,[ShopCount] = @ShopCount,[OrderID] = @OrderID WHERE [ID] = @ID";
        
            SqlParameter[] param = GetParameters(rebates);
            return SqlHelper.ExecuteSql(cmdText, param);
        }
        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_Rebates] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[] {
					new SqlParameter("@ID",SqlDbType.Int,4)					};
            param[0].Value = ID;
            return SqlHelper.ExecuteSql(cmdText, param);
        }
        /// <summary>
        /// 根据ID查询获取对应的对象
        /// </summary>
        public M_Rebates GetSelect(int ID)
        {
            string cmdText = "SELECT [ID],[UserID],[BalanceMoney],[Scale],[Money],[ShopCount],[OrderID] FROM [dbo].[ZL_Rebates] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[]{
										   new SqlParameter("@ID",SqlDbType.Int,4)          
									   };
            param[0].Value = ID;
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, param))
            {
                // Only the first row matching the ID is mapped. If nothing matches, the caller
                // gets a new, empty M_Rebates rather than null.
                if (dr.Read()) 
                { 
                       return GetInfoFromReader(dr);  
                }
                return new M_Rebates();
            }
        }

        /// <summary>
        /// 分页获取数据数据集
        /// </summary>
        public List<M_Rebates> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order)
        {
            // A negative pageSize is treated as 0.
            if (pageSize < 0) { pageSize = 0; };
            // page arrives 1-based and becomes a zero-based index, so 0, 1 and negative values all
            // mean the first page.
            if (page <= 1) { page = 0; } else { page = page - 1; }
            // andWhere is appended directly after "where 1=1 ", so a non-empty filter must start
            // with AND.
            if (andWhere == null) { andWhere = ""; }
            //--计算记录总数
            string sumSql = "select count(*) FROM [ZL_Rebates] where 1=1 " + andWhere;
            // Despite its name, sumPage receives the total record count under the filter, not a
            // page count.
            sumPage = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sumSql));
            // This clamps the page index to the last reachable page. For example, with 45 rows,
            // pageSize 10 and page 7, the index is 6; since 45/10 = 4 < 6, the index becomes 4,
            // skipping 40 rows and returning rows 41–45.
            page = sumPage / pageSize < page ? sumPage / pageSize : page;
            // The inner TOP (page*pageSize) query collects the IDs of earlier pages under the same
            // filter and order. The outer TOP pageSize query takes the next rows not among them.
            // For index 2 and size 10, the first 20 IDs are excluded and the next 10 are returned.
            // order must be a complete ORDER BY clause or empty.
            string cmdText = "SELECT   TOP   " + pageSize + "   *   FROM   [ZL_Rebates]  WHERE   (ID   NOT   IN   (SELECT   TOP   " + ((page) * pageSize) + "   ID   FROM   [ZL_Rebates] where 1=1 " + andWhere + "   " + order + "))  " + andWhere + "  " + order + "";
            using (SqlDataReader dr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, cmdText, null))
            {
                // The helper reads to the end and closes the reader, and the using block then
                // disposes it.
                return GetListInfoFromReader(dr);
            }
        }

        /// <summary>
        /// 根据SQL查询获取对应的对象
        /// </summary>
        public M_Rebates GetSelectBySqlParams(string sql, SqlParameter[] param)
        {
            // The caller supplies the complete statement. Its first row must expose all seven
            // column names that GetInfoFromReader reads, or the indexer lookup fails.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                return new M_Rebates();
            }
        }

        /// <summary>
        /// 根据SQL查询获取对象列表
        /// </summary>
        public List<M_Rebates> GetSelectList(string sql, SqlParameter[] param)
        {
            // The same column requirement applies here, for every row returned.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(System.Data.CommandType.Text, sql, param))
            {
                return GetListInfoFromReader(dr);
            }
        }

        /// <summary>
        /// 查询所有数据数据集
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ID],[UserID],[BalanceMoney],[Scale],[Money],[ShopCount],[OrderID] FROM [dbo].[ZL_Rebates]";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetSelectTableBySql(string sql, SqlParameter[] param)
        {
            // The raw result is returned unmapped, so any column shape is accepted.
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }
        /// <summary>
        /// 计算用户总钱数
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public object GetBalanceMoney(int proid)
        {
            string cmdText = "";
            // SUM over a user with no rows yields SQL NULL rather than 0, and the object is
            // returned unconverted, so callers must handle that case.
            cmdText = "select sum(BalanceMoney) as BalanceMoney from ZL_Rebates where [UserID]=@UserID";
            // The parameter type is inferred from the int argument, and proid is matched against
            // UserID.
            SqlParameter[] param = { new SqlParameter("@UserID",proid) };

            return SqlHelper.ExecuteScalar(CommandType.Text, cmdText, param);
        }

        #endregion
        #region 私有方法区
        /// <summary>
        /// 设置SQL参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_Rebates Rebatesinfo)
        {
            // Values are bound by position, so array order and the index assignments below must
            // stay aligned. OrderID is limited to 50 characters.
            SqlParameter[] param = new SqlParameter[] {
					         new SqlParameter("@ID",SqlDbType.Int,4),					
                             new SqlParameter("@UserID",SqlDbType.Int,4),					
                             new SqlParameter("@BalanceMoney",SqlDbType.Money),					
                             new SqlParameter("@Scale",SqlDbType.Float),					
                             new SqlParameter("@Money",SqlDbType.Money),					
                             new SqlParameter("@ShopCount",SqlDbType.Int,4),					
                             new SqlParameter("@OrderID",SqlDbType.VarChar,50)	

			};
		
                   param[0].Value = Rebatesinfo.ID;
                   param[1].Value = Rebatesinfo.UserID;
                   param[2].Value = Rebatesinfo.BalanceMoney;
                   param[3].Value = Rebatesinfo.Scale;
                   param[4].Value = Rebatesinfo.Money;
                   param[5].Value = Rebatesinfo.ShopCount;
                   param[6].Value = Rebatesinfo.OrderID;
           
		return param;
        }
        /// <summary>
        /// 从一个SqlDataReader中获取一个对象
        /// </summary>
        private static M_Rebates GetInfoFromReader(SqlDataReader rdr)
        {
            M_Rebates Rebatesinfo = new M_Rebates();

                    Rebatesinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
                    Rebatesinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
                    // Money and float columns go through their string form into doubles.
                    Rebatesinfo.BalanceMoney = DataConverter.CDouble(rdr["BalanceMoney"].ToString());
                    Rebatesinfo.Scale = DataConverter.CDouble(rdr["Scale"].ToString());
                    Rebatesinfo.Money = DataConverter.CDouble(rdr["Money"].ToString());
                    Rebatesinfo.ShopCount = DataConverter.CLng(rdr["ShopCount"].ToString());
                    Rebatesinfo.OrderID = rdr["OrderID"].ToString();
                    // Closing here means the caller cannot read further rows from this reader.
                    rdr.Close(); rdr.Dispose();
            return Rebatesinfo;
        }
        /// <summary>
        /// 从一个SqlDataReader中获取一个数据集
        /// </summary>
        private static List<M_Rebates> GetListInfoFromReader(SqlDataReader rdr)
        {
            List<M_Rebates> Rebatesinfo = new List<M_Rebates>();
            // An empty result produces an empty list, never null.
            while (rdr.Read())
            {
                M_Rebates Rebatesinfo2 = new M_Rebates();
                Rebatesinfo2.ID = DataConverter.CLng(rdr["ID"].ToString());
                Rebatesinfo2.UserID = DataConverter.CLng(rdr["UserID"].ToString());
                Rebatesinfo2.BalanceMoney = DataConverter.CDouble(rdr["BalanceMoney"].ToString());
                Rebatesinfo2.Scale = DataConverter.CDouble(rdr["Scale"].ToString());
                Rebatesinfo2.Money = DataConverter.CDouble(rdr["Money"].ToString());
                Rebatesinfo2.ShopCount = DataConverter.CLng(rdr["ShopCount"].ToString());
                Rebatesinfo2.OrderID = rdr["OrderID"].ToString();

                Rebatesinfo.Add(Rebatesinfo2);
            }
            // The reader is only closed here; disposal is left to the caller's using block.
            rdr.Close(); 
            return Rebatesinfo;
        }
        /// <summary>
        /// 从一个DataTable中获取一个对象
        /// </summary>
        private static M_Rebates GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Rebates Rebatesinfo = new M_Rebates();
            // An empty table returns a blank object, and only row 0 is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                    Rebatesinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                    Rebatesinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                    Rebatesinfo.BalanceMoney = DataConverter.CDouble(Rowsinfo.Rows[0]["BalanceMoney"].ToString());
                    Rebatesinfo.Scale = DataConverter.CDouble(Rowsinfo.Rows[0]["Scale"].ToString());
                    Rebatesinfo.Money = DataConverter.CDouble(Rowsinfo.Rows[0]["Money"].ToString());
                    Rebatesinfo.ShopCount = DataConverter.CLng(Rowsinfo.Rows[0]["ShopCount"].ToString());
                    Rebatesinfo.OrderID = Rowsinfo.Rows[0]["OrderID"].ToString();
            }
            return Rebatesinfo;
        }
        #endregion
    }
}
