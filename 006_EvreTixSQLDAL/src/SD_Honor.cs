/*
 * Stores and queries ZL_Honor rows, each holding an order date, money and fee amounts, a state, a
 * pay date and pay info, a user, an admin and a type. Writes use inline SQL with parameters from
 * GetParameters. Most reads run SELECT * into a DataTable and convert every row through
 * GetByDatatable, which returns an empty list, never null, when nothing matches. Single-record
 * lookups take the first element of that list or fall back to a new M_Honor. GetHonorMoneyByState
 * sums amount plus fee for one user and state, and GetUpdateAdmin changes only adminId.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:M_Honor
    /// </summary>
    public class SD_Honor : ID_Honor
    {
        #region 添加一条记录

        public int GetInsert(M_Honor honor)
        {

            string strSql = @"INSERT INTO [dbo].[ZL_Honor] ([OrderData],[HonorMoney],[Fee],[State],[payData],[Payinfo],[userId],[adminId],[type])
                            VALUES (@OrderData,@HonorMoney,@Fee,@State,@payData,@Payinfo,@userId,@adminId,@type);
                             SELECT @@IDENTITY;";

            SqlParameter[] param = GetParameters(honor);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));

        }
        #endregion

        #region 修改一条记录

        /// <summary>
        /// Every column except id is rewritten from the model, so a partially filled M_Honor
        /// overwrites the stored values with its defaults.
        /// </summary>
        public bool GetUpdate(M_Honor honor)
        {

            string strSql = @"UPDATE [dbo].[ZL_Honor]
                         SET [OrderData] = @OrderData,[HonorMoney] = @HonorMoney,[Fee] = @Fee,[State] = @State,[payData] = @payData,[Payinfo] = @Payinfo,[userId] = @userId,[adminId]=@adminId,[type]=@type  WHERE [id] = @id";

            SqlParameter[] param = GetParameters(honor);
            return SqlHelper.ExecuteSql(strSql, param);

        }
        #endregion

        #region 删除一条记录

        public bool GetDelete(int id)
        {

            string strSql = @"DELETE FROM [dbo].[ZL_Honor] WHERE [id] = @id";
            SqlParameter[] param = {
                                       new SqlParameter("@id",SqlDbType.Int,4)
                                    
                                   };
            param[0].Value = id;

            return SqlHelper.ExecuteSql(strSql, param);

        }
        #endregion

        #region 根据ID获取修改一条记录

        /// <summary>
        /// SELECT * feeds GetByDatatable, so every column that helper reads by name must exist in
        /// the table.
        /// </summary>
        public M_Honor GetSelectId(int id)
        {

            string strSql = @"SELECT * FROM [dbo].[ZL_Honor] WHERE [id] = @id";

            SqlParameter[] param = {
                                       new SqlParameter("@id",SqlDbType.Int,4)
                                    
                                   };
            param[0].Value = id;
            // GetByDatatable never returns null, so in practice only the Count check decides
            // between the found row and the empty fallback.
            List<M_Honor> inAccInfo = GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
            if (inAccInfo != null && inAccInfo.Count > 0)
            {
                return inAccInfo[0];
            }
            return new M_Honor();
        }
        #endregion

        #region 根据OrderData将记录按照日期排序

        public List<M_Honor> GetSelectAll()
        {

            // Rows come back in ascending OrderData order.
            string strSql = @"SELECT * FROM [dbo].[ZL_Honor] ORDER BY [OrderData]";

            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql);

            return GetByDatatable(dt);
        }
        #endregion

        #region 根据状态查找记录

        /// <summary>
        /// Returns the converted list; GetSelByStata below runs the same query but hands back the
        /// raw DataTable.
        /// </summary>
        public List<M_Honor> GetSelectByState(int state)
        {
            string strSql = "SELECT * FROM ZL_Honor WHERE State=@State";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@State", state) };
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
            return GetByDatatable(dt);
        }

        public DataTable GetSelByStata(int state)
        {
            string strSql = "SELECT * FROM ZL_Honor WHERE State=@State";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@State", state) };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }
        /// <summary>
        /// 根据用户ID查询一个用户的分佣情况。
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<M_Honor> GetSelectByUserid(int userid)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Honor] WHERE userid=@userId ORDER BY [OrderData]";
            SqlParameter[] param = new SqlParameter[] { 
                    new SqlParameter("@userId",userid)};
            return GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
        }
        /// <summary>
        /// 佣金申请查询
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="type"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public List<M_Honor> GetSelectByUseridAndtype(int userid, int type, int state)
        {
            // A negative state drops the State filter. For example, state = -1 returns rows of
            // every state for that user and type, while state = 0 or above filters on exactly that
            // value.
            string strSql = "SELECT * FROM [dbo].[ZL_Honor] WHERE userid=@userId AND type=@type ";
            if (state >= 0)
            {
                strSql += "AND State=@State";
            }
            // The leading space is needed because the previous text may end directly in "@State".
            strSql += " ORDER BY [OrderData]";
            // @State is bound in both cases; when the State clause was not appended, the batch
            // simply does not reference it.
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@userId", userid), new SqlParameter("@type", type), new SqlParameter("@State", state) };
            return GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
        }
        #endregion

        #region 根据OrderData查找记录

        public M_Honor GetSelectByOrderData(DateTime orderData)
        {

            // BETWEEN includes both ends, so an orderData at midnight matches State = 1 rows from
            // that midnight through the following midnight inclusive. Only the first such row is
            // returned.
            string strSql = @"SELECT * FROM [dbo].[ZL_Honor] WHERE State=1 AND  OrderData BETWEEN @OrderData AND DATEADD(DAY,1,@OrderData)";

            SqlParameter[] param = {
                                       new SqlParameter("@OrderData",orderData),
                                   };
            
            List<M_Honor> inAccInfo = GetByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
            if (inAccInfo != null && inAccInfo.Count > 0)
            {
                return inAccInfo[0];
            }
            return new M_Honor();
        }
        #endregion

        #region SqlParameter数组

        /// <summary>
        /// Binds all ten model fields by name. The money columns are typed as Money, while the
        /// model's amounts are read back as doubles in GetByDatatable.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Honor Honorinfo)
        {
            SqlParameter[] sp ={
                                   new SqlParameter("@id",SqlDbType.Int,4),
                                   new SqlParameter("@OrderData",SqlDbType.DateTime),
                                   new SqlParameter("@HonorMoney",SqlDbType.Money),
                                       new SqlParameter("@Fee",SqlDbType.Money),
                                   new SqlParameter("@State",SqlDbType.Int,4),
                                   new SqlParameter("@payData",SqlDbType.DateTime),
                                   new SqlParameter("@Payinfo",SqlDbType.NVarChar,50),
                                   new SqlParameter("@userId",SqlDbType.Int,4),
                                   new SqlParameter("@adminId",SqlDbType.Int,4),
                                       new SqlParameter("@type",SqlDbType.Int,4)
                               };

            sp[0].Value = Honorinfo.Id;
            sp[1].Value = Honorinfo.OrderData;
            sp[2].Value = Honorinfo.HonorMoney;
            sp[3].Value = Honorinfo.Fee;
            sp[4].Value = Honorinfo.State;
            sp[5].Value = Honorinfo.PayData;
            sp[6].Value = Honorinfo.Payinfo;
            sp[7].Value = Honorinfo.Userid;
            sp[8].Value = Honorinfo.AdminId;
            sp[9].Value = Honorinfo.Type;

            return sp;
        }

        /// <summary>
        /// 用DataTable
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<M_Honor> GetByDatatable(DataTable dt)
        {
            // A null or empty table gives a new empty list, so callers can always use Count
            // without a null check.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Honor> modellist = new List<M_Honor>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Honor honor = new M_Honor();
                    honor.Id = DataConverter.CLng(dr["id"].ToString());
                    // Dates and amounts are parsed from the column's string form by DataConverter.
                    // A DBNull reaches it as an empty string.
                    honor.OrderData = DataConverter.CDate(dr["OrderData"].ToString());
                    honor.HonorMoney = DataConverter.CDouble(dr["HonorMoney"].ToString());
                    honor.Fee = DataConverter.CDouble(dr["Fee"].ToString());
                    honor.State = DataConverter.CLng(dr["State"].ToString());
                    honor.PayData = DataConverter.CDate(dr["payData"].ToString());
                    honor.Payinfo = dr["Payinfo"].ToString();
                    honor.Userid = DataConverter.CLng(dr["userId"].ToString());
                    // Unlike the other columns, adminId and type are passed to DataConverter.CLng
                    // as raw objects rather than as strings.
                    honor.AdminId = DataConverter.CLng(dr["adminId"]);
                    honor.Type = DataConverter.CLng(dr["type"]);
                    modellist.Add(honor);
                }
                return modellist;
            }
            return new List<M_Honor>();
        }
        #endregion

        #region
        /// <summary>
        /// 根据状态计算当前推广员的佣金汇总
        /// </summary>
        /// <param name="UserID">推广员ID</param>
        /// <param name="State">状态（-1：表示已经申请但是未付款 0表示未申请  1：表示已经返现  2：表示佣金冻结）</param>
        /// <returns>返回该推广员的佣金总和</returns>
        public double GetHonorMoneyByState(int UserID,int State)
        {
            // SUM skips rows where HonorMoney + Fee is NULL. It yields NULL when no row matches,
            // for example a user with no records in that state.
            string strSql = "select sum(HonorMoney+Fee) from ZL_Honor where State = @State AND UserID = @UserID";
            SqlParameter[] param ={
                                   new SqlParameter ("@State",SqlDbType.Int),
                                      new SqlParameter("@UserID",SqlDbType.Int)
                                  };
            param[0].Value = State;
            param[1].Value = UserID;

            // A NULL sum comes back as DBNull, whose ToString() is empty, so that case returns 0.
            // Each ExecuteScalar call runs the query again.
            if (SqlHelper.ExecuteScalar(CommandType.Text, strSql, param) == null || SqlHelper.ExecuteScalar(CommandType.Text, strSql, param).ToString().Equals(""))
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));
            }
        }

        /// <summary>
        /// Changes only adminId, leaving every other column of the row untouched.
        /// </summary>
        public bool GetUpdateAdmin(int id,int adminid)
        {
            string strSql = "UPDATE [dbo].[ZL_Honor] SET [adminId]=@adminId WHERE [id] = @id";

            SqlParameter[] param ={
                                     new SqlParameter("@adminId",adminid),
                                     new SqlParameter("@id",id)
                                 };

            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion
    }
}
