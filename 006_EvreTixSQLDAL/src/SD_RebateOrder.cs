/*
 * Stores and queries rebate orders in ZL_RebateOrder; each row records an order number, amounts,
 * commission, the buying user, and up to two parent users with their rebate amounts. Writes build
 * their parameters through GetPara from an M_RebateOrder. Every multi-row read goes through
 * GetByDataTable, which maps each DataRow column by column back into an M_RebateOrder. The search
 * methods assemble their WHERE clause piece by piece, adding each clause together with its
 * parameter so the SQL text and the parameter list stay in step. Single-row lookups return a new
 * empty M_RebateOrder instead of null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_RebateOrder : EvreTix.IDAL.ID_RebateOrder
    {
        #region 成员方法
        /// <summary>
        /// 添加返利单
        /// </summary>
        /// <param name="rebateorder"></param>
        /// <returns></returns>
        public int GetInsert(M_RebateOrder rebateorder)
        {
            // The appended "select @@IDENTITY" makes ExecuteScalar return the identity value
            // generated in this session, and ObjectToInt32 turns it into the new row's Id. GetPara
            // also supplies @Id, which this insert leaves unused because the key is generated.
            string sqlStr = "INSERT INTO [dbo].[ZL_RebateOrder] ([OrderNo],[WebsiteId],[OrderState],[OrderData],[OrderMoney],[ProfileMoney],[Commision],[OrderFbackData],[UnionId],[UserId],[Shopsite],[MerNum],[MerPrice],[MerSumPrice],[ParentUser],[ParentPUser],[Remark],[ParentRebate],[ParentPRebate]) VALUES (@OrderNo,@WebsiteId,@OrderState,@OrderData,@OrderMoney,@ProfileMoney,@Commision,@OrderFbackData,@UnionId,@UserId,@Shopsite,@MerNum,@MerPrice,@MerSumPrice,@ParentUser,@ParentPUser,@Remark,@ParentRebate,@ParentPRebate);select @@IDENTITY";
            SqlParameter[] para = GetPara(rebateorder);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, para));
        }
        /// <summary>
        /// 修改返利单
        /// </summary>
        /// <param name="rebateorder"></param>
        /// <returns></returns>
        public bool GetUpdate(M_RebateOrder rebateorder)
        {
            // All nineteen data columns are overwritten from the model, so any field left at its
            // default in rebateorder replaces the stored value; @Id picks the row.
            string sqlStr = "UPDATE [dbo].[ZL_RebateOrder] SET [OrderNo] = @OrderNo,[WebsiteId] = @WebsiteId,[OrderState] = @OrderState,[OrderData] = @OrderData,[OrderMoney] = @OrderMoney,[ProfileMoney] = @ProfileMoney,[Commision] = @Commision,[OrderFbackData] = @OrderFbackData,[UnionId] = @UnionId,[UserId] = @UserId,[Shopsite] = @Shopsite,[MerNum] = @MerNum,[MerPrice] = @MerPrice,[MerSumPrice] = @MerSumPrice,[ParentUser] = @ParentUser,[ParentPUser] = @ParentPUser,[Remark] = @Remark,ParentRebate=@ParentRebate,ParentPRebate=@ParentPRebate WHERE [Id] = @Id";
            SqlParameter[] para = GetPara(rebateorder);
            return SqlHelper.ExecuteSql(sqlStr, para);
        }
        /// <summary>
        /// 删除返利单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDelete(int id)
        {
            string sqlStr = "DELETE FROM ZL_RebateOrder WHERE id=@id";
            SqlParameter[] para = new[] {
                    new SqlParameter("@id",id)
                };
            // Deletes by id only; the result is whatever SqlHelper.ExecuteSql reports for the
            // statement.
            return SqlHelper.ExecuteSql(sqlStr, para);
        }
        /// <summary>
        /// 修改会员ID
        /// </summary>
        /// <param name="userId">返利单会员ID</param>
        /// <param name="id">返利单ID</param>
        /// <returns></returns>
        public bool GetUpdateUser(int userId, int id)
        {
            // UserId is bound as a string, the same way the other user filters in this class pass
            // user IDs; the row is picked by id.
            string sqlStr = "UPDATE ZL_RebateOrder SET UserId=@UserId WHERE id=@id";
            SqlParameter[] para = new[] {
                    new SqlParameter("@UserId",userId.ToString()),
                    new SqlParameter("@id",id)
                };
            return SqlHelper.ExecuteSql(sqlStr, para);
        }
        /// <summary>
        /// 修改返利单佣金返利状态
        /// </summary>
        /// <param name="id">返利单ID</param>
        /// <param name="orderState">佣金返利状态</param>
        /// <returns></returns>
        public bool GetUpdatePro(int id, int orderState, double ProfileMoney, DateTime OrderFbackData)
        {
            // Sets state, feedback date and profit amount in one statement, so the three change
            // together for the given id.
            string sqlStr = "UPDATE ZL_RebateOrder SET OrderState=@OrderState,OrderFbackData=@OrderFbackData,ProfileMoney=@ProfileMoney WHERE id=@id";
            SqlParameter[] para = new[] {
                    
                    new SqlParameter("@OrderState",orderState),
                    new SqlParameter("@OrderFbackData",OrderFbackData),
                    new SqlParameter("@ProfileMoney",ProfileMoney),
                    new SqlParameter("@id",id)
                };
            return SqlHelper.ExecuteSql(sqlStr, para);
        }
        /// <summary>
        ///根据ID获取佣金返利单 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_RebateOrder GetSelectByid(int id)
        {
            // The ORDER BY decides which row comes first if several share the id, since only
            // list[0] is returned.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE id=@id  ORDER BY [OrderFbackData] DESC";
            SqlParameter[] para = new[] {
                    new SqlParameter("@id",id)
                };
            List<M_RebateOrder> list = GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para));
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            // A fresh M_RebateOrder, not null, signals no match, so callers must inspect its
            // fields to tell it apart from a real row.
            return new M_RebateOrder();
        }
        /// <summary>
        /// 根据会员ID和佣金状态 获取返利单数
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int GetCountOrderByuserid(string userid)
        {
            // Counts only rows with OrderState 1 for the user; the userid string is compared
            // against the Userid column as given.
            string sqlStr = "SELECT Count(1) FROM ZL_RebateOrder WHERE Userid=@userid AND OrderState=1";
            SqlParameter[] para = new[] {
                    new SqlParameter("@userid",userid)
                };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, para));
        }
        /// <summary>
        /// 根据订单号获取佣金返利单对象
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public M_RebateOrder GetSelByOrderID(string OrderNo)
        {
            // Only the first mapped row is returned; with no ORDER BY, the database decides which
            // row that is when order numbers repeat.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE OrderNo=@OrderNo ";
            SqlParameter[] para = new[] {
                    new SqlParameter("@OrderNo",OrderNo)
                };
            List<M_RebateOrder> list = GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para));
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return new M_RebateOrder();
        }

        /// <summary>
        /// 根据用户ID和返利状态获取返利单
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="OrderState">返利状态(0:未返利1：已返利)</param>
        /// <returns>返利单集合</returns>
        public List<M_RebateOrder> GetSeleByUserAndOrderState(int userid, int OrderState)
        {
            // userid goes in as text, like the other user filters here, and rows come back newest
            // feedback date first.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE userId=@userId AND OrderState=@OrderState  ORDER BY [OrderFbackData] DESC";
            SqlParameter[] para = new[] {
                    new SqlParameter("@userId",userid.ToString()),
                    new SqlParameter("@OrderState",OrderState)
                };
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para));
        }

        /// <summary>
        /// 获取用户的各种返利状态的返利单
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectByUserid(int userID)
        {
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE userId=@userId  ORDER BY [OrderFbackData] DESC";
            SqlParameter[] para = new[] {
                    new SqlParameter("@userId",userID.ToString())
                };
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para));
        }
        /// <summary>
        /// 查询返利信息
        /// </summary>
        /// <param name="userId">会员ID</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="orderData">订单日期(开始日期)</param>
        /// <param name="orderdata2">订单日期(结束日期)</param>
        /// <param name="OrderFbackData">返利日期(开始日期)</param>
        /// <param name="OrderFbackData2">返利日期(结束日期)</param>
        /// <param name="unionID">联盟ID</param>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectByCondi(int userId, string orderNo, string orderData, string orderdata2, string OrderFbackData, string OrderFbackData2, string unionID)
        {
            // "1=1" lets every optional filter start with AND, so any combination of filters,
            // including none, still produces valid SQL.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE 1=1 ";
            List<SqlParameter> para = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(orderNo))
            {
                // The order number is wrapped in % on both sides, so it matches any order number
                // containing it; for example, "123" matches "A1234".
                sqlStr += "AND OrderNo LIKE @OrderNo";
                para.Add(new SqlParameter("@OrderNo", "%" + orderNo + "%"));
            }
            // When both dates are given, rows fall in the inclusive range between them. When only
            // one is given, the else branch treats it as a one-day window.
            if (!string.IsNullOrEmpty(orderData)&&!string.IsNullOrEmpty(orderdata2))
            {
                sqlStr += " AND OrderData BETWEEN @orderData AND @orderdata2";
                para.Add(new SqlParameter("@orderData", orderData));
                para.Add(new SqlParameter("@orderdata2", orderdata2));
            }
            else 
            {
                if (!string.IsNullOrEmpty(orderData))
                {
                    // BETWEEN is inclusive at both ends, so the window runs from orderData through
                    // exactly one day later, and a value at that upper bound also matches.
                    sqlStr += " AND OrderData BETWEEN @orderData AND DATEADD(DAY,1,@orderData)";
                    para.Add(new SqlParameter("@orderData", orderData));
                }
                if (!string.IsNullOrEmpty(orderdata2))
                {
                    // A lone end date gets the same treatment as a lone start date: a window from
                    // it to one day after it.
                    sqlStr += " AND OrderData BETWEEN @orderdata2 AND DATEADD(DAY,1,@orderdata2)";
                    para.Add(new SqlParameter("@orderdata2", orderdata2));
                }
            }
            // The feedback-date filters follow the same rules as the order-date filters above: a
            // range when both are set, a one-day window when only one is set.
            if (!string.IsNullOrEmpty(OrderFbackData)&&!string.IsNullOrEmpty(OrderFbackData2))
            {
                sqlStr += " AND OrderFbackData BETWEEN @OrderFbackData AND @OrderFbackData2";
                para.Add(new SqlParameter("@OrderFbackData", OrderFbackData));
                para.Add(new SqlParameter("@OrderFbackData2", OrderFbackData2));
            }
            else 
            {
                if (!string.IsNullOrEmpty(OrderFbackData))
                {
                    sqlStr += " AND OrderFbackData BETWEEN @OrderFbackData AND DATEADD(DAY,1,@OrderFbackData)";
                    para.Add(new SqlParameter("@OrderFbackData", OrderFbackData));
                }
                if (!string.IsNullOrEmpty(OrderFbackData2))
                {
                    sqlStr += " AND OrderFbackData BETWEEN @OrderFbackData2 AND DATEADD(DAY,1,@OrderFbackData2)";
                    para.Add(new SqlParameter("@OrderFbackData2", OrderFbackData2));
                }
            }
            // -2 means no user filter, so passing -2 searches across all users; any other value,
            // including 0 or -1, is matched as text against userId.
            if (userId != -2)
            {
                sqlStr += " AND userId=@userId";
                para.Add(new SqlParameter("@userId", userId.ToString()));
            }
            // unionID must match exactly, unlike the partial match on orderNo.
            if (!string.IsNullOrEmpty(unionID))
            {
                sqlStr += " AND UnionId=@unionID";
                para.Add(new SqlParameter("@unionID", unionID));
            }
            // Results are sorted by feedback date, then by order date, both newest first.
            sqlStr += " ORDER BY OrderFbackData DESC,OrderData DESC";
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para.ToArray()));
        }
        /// <summary>
        /// 获取所有返利单
        /// </summary>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectAll()
        {
            string sqlStr = "SELECT * FROM ZL_RebateOrder  ORDER BY [OrderFbackData] DESC";
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr));
        }
        /// <summary>
        /// 根据销售会员和返利状态获取返利单
        /// </summary>
        /// <param name="userid">销售会员Id</param>
        /// <param name="state">返利状态</param>
        /// <param name="day">大于0为天数，-1为一年,-2为一个月</param>
        /// <param name="time">销售时间</param>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectByparentUser(int userid, int state, int day, DateTime time)
        {
            // ParentUser is compared as text built from the int id.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE ParentUser =@userid";
            List<SqlParameter> para = new List<SqlParameter>();
            para.Add(new SqlParameter("@userid", userid.ToString()));
            // A negative state skips the state filter, so orders in every state are returned.
            if (state >= 0)
            {
                sqlStr = sqlStr + " AND orderstate=@state";
                para.Add(new SqlParameter("@state", state));
            }
            // day selects a window starting at time: -1 means one year, -2 one month, and a
            // positive number that many days, while 0 or any other negative value leaves the date
            // unfiltered. For example, day 7 keeps orders from time through time plus 7 days, with
            // both ends inclusive.
            if (day == -1)
            {
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(Year,1,@time)";
                para.Add(new SqlParameter("@time", time));
            }
            else if (day == -2)
            {
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(month,1,@time)";
                para.Add(new SqlParameter("@time", time));
            }
            else if (day > 0)
            {
                // @day is bound as its own parameter, so DATEADD receives the count as a value
                // rather than as text.
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(DAY,@day,@time)";
                para.Add(new SqlParameter("@time", time));
                para.Add(new SqlParameter("@day", day));
            }
            // No ORDER BY is added here, so the list order is not fixed.
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para.ToArray()));
        }

        /// <summary>
        /// 根据销售会员和返利状态获取返利单
        /// </summary>
        /// <param name="puserid">销售会员Id</param>
        /// <param name="state">返利状态</param>
        /// <param name="day">大于0为天数，-1为一年,-2为一个月</param>
        /// <param name="time">销售时间</param>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectByparentPUser(int puserid, int state, int day, DateTime time)
        {
            // Applies the same state and date-window rules as GetSelectByparentUser, but to the
            // ParentPUser column instead of ParentUser.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE ParentPUser =@puserid";
            List<SqlParameter> para = new List<SqlParameter>();
            para.Add(new SqlParameter("@puserid", puserid.ToString()));
            if (state >= 0)
            {
                sqlStr = sqlStr + " AND orderstate=@state";
                para.Add(new SqlParameter("@state", state));
            }

            if (day == -1)
            {
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(Year,1,@time)";
                para.Add(new SqlParameter("@time", time));
            }
            else if (day == -2)
            {
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(month,1,@time)";
                para.Add(new SqlParameter("@time", time));
            }
            else if (day > 0)
            {
                sqlStr += " AND OrderData BETWEEN @time AND DATEADD(DAY,@day,@time)";
                para.Add(new SqlParameter("@time", time));
                para.Add(new SqlParameter("@day", day));
            }

            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para.ToArray()));
        }
        /// <summary>
        /// 获取返利单
        /// </summary>
        /// <param name="OrderState"></param>
        /// <returns></returns>
        public List<M_RebateOrder> GetSelectByOrderState(int OrderState)
        {
            // Filters on OrderState alone across all users and returns the newest feedback date
            // first.
            string sqlStr = "SELECT * FROM ZL_RebateOrder WHERE OrderState=@OrderState  ORDER BY [OrderFbackData] DESC";
            SqlParameter[] para = new[] {
                    new SqlParameter("@OrderState",OrderState)
                };
            return GetByDataTable(SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para));
        }
        /// <summary>
        /// 填充参数
        /// </summary>
        /// <param name="rebate"></param>
        /// <returns></returns>
        private SqlParameter[] GetPara(M_RebateOrder rebate)
        {
            // @Id is included so the same array can serve both the insert and the update, and each
            // parameter's SQL type is inferred from its model property's .NET type.
            SqlParameter[] para = new[] {
                    new SqlParameter("@Id",rebate.Id),
                    new SqlParameter("@OrderNo",rebate.OrderNo),
                    new SqlParameter("@WebsiteId",rebate.WebsiteId),
                    new SqlParameter("@OrderState",rebate.OrderState),
                    new SqlParameter("@OrderData",rebate.OrderData),
                    new SqlParameter("@OrderMoney",rebate.OrderMoney),
                    new SqlParameter("@ProfileMoney",rebate.ProfileMoney),
                    new SqlParameter("@Commision",rebate.Commision),
                    new SqlParameter("@OrderFbackData",rebate.OrderFbackData),
                    new SqlParameter("@UnionId",rebate.UnionId),
                    new SqlParameter("@UserId",rebate.UserId),
                    new SqlParameter("@Shopsite",rebate.Shopsite),
                    new SqlParameter("@MerNum",rebate.MerNum),
                    new SqlParameter("@MerPrice",rebate.MerPrice),
                    new SqlParameter("@MerSumPrice",rebate.MerSumPrice),
                    new SqlParameter("@ParentUser",rebate.ParentUser),
                    new SqlParameter("@ParentPUser",rebate.ParentPUser),
                    new SqlParameter("@Remark",rebate.Remark),
                    new SqlParameter("@ParentRebate",rebate.ParentRebate),
                    new SqlParameter("@ParentPRebate",rebate.ParentPRebate)
                };
            return para;
        }
        /// <summary>
        /// 获取返利实体DataTable
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<M_RebateOrder> GetByDataTable(DataTable dt)
        {
            // A null or empty table yields an empty list, never null, so callers only need to
            // check Count before reading list[0].
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_RebateOrder> list = new List<M_RebateOrder>();
                M_RebateOrder rebate;
                foreach (DataRow dr in dt.Rows)
                {
                    rebate = new M_RebateOrder();
                    // Every column is read through ToString and then converted by DataConverter,
                    // so a DBNull reaches the converter as an empty string; each named column must
                    // exist in the result, or the DataRow indexer throws.
                    rebate.Id = DataConverter.CLng(dr["Id"].ToString());
                    rebate.OrderNo = dr["OrderNo"].ToString();
                    rebate.WebsiteId = dr["WebsiteId"].ToString();
                    rebate.OrderState = DataConverter.CLng(dr["OrderState"].ToString());
                    rebate.OrderData = DataConverter.CDate(dr["OrderData"].ToString());
                    rebate.OrderMoney = DataConverter.CDouble(dr["OrderMoney"].ToString());
                    rebate.ProfileMoney = DataConverter.CDouble(dr["ProfileMoney"].ToString());
                    rebate.Commision = DataConverter.CDouble(dr["Commision"].ToString());
                    rebate.OrderFbackData = DataConverter.CDate(dr["OrderFbackData"].ToString());
                    rebate.UnionId = dr["UnionId"].ToString();
                    rebate.UserId = dr["UserId"].ToString();
                    rebate.ParentRebate = DataConverter.CDouble(dr["ParentRebate"].ToString());
                    rebate.ParentPRebate = DataConverter.CDouble(dr["ParentPRebate"].ToString());

                    rebate.Shopsite = dr["Shopsite"].ToString();
                    rebate.MerNum = DataConverter.CLng(dr["MerNum"].ToString());
                    rebate.MerPrice = DataConverter.CDouble(dr["MerPrice"].ToString());
                    rebate.MerSumPrice = DataConverter.CDouble(dr["MerSumPrice"].ToString());
                    rebate.ParentUser = dr["ParentUser"].ToString();
                    rebate.ParentPUser = dr["ParentPUser"].ToString();
                    rebate.Remark = dr["Remark"].ToString();
                    list.Add(rebate);
                }
                return list;
            }
            return new List<M_RebateOrder>();
        }
        #endregion
    }
}
