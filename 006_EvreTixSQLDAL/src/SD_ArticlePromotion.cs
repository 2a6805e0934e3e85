/*
 * Reads and writes ZL_ArticlePromotion rows, each linking a promotion user to a ZL_CartPro row
 * with balance and enable flags, two times and a rebate id. Writes bind values through
 * GetParameters, whose fixed order ties each array index to a column. Reads either open a
 * SqlDataReader and map it, or return a raw DataTable; the two reader mappers, GetInfoFromReader
 * for one row and GetListInfoFromReader for all rows, close the reader themselves. GetSelectAll
 * pages with nested TOP queries, and SetCount totals cart amounts for a user's open promotions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_ArticlePromotion:ID_ArticlePromotion
    {
        #region  基本增删改查方法

        public SD_ArticlePromotion()
        {
        }

        #region 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_ArticlePromotion articlepromotion)
        {
            // SCOPE_IDENTITY returns the identity generated by this insert in the same scope,
            // which becomes the returned id; the @Id parameter also present in the array is not
            // referenced by the insert.
            string strSql = "INSERT INTO [dbo].[ZL_ArticlePromotion] ([PromotionUserId],[CartProId],[PromotionUrl],[IsBalance],[IsEnable],[AddTime],[BalanceTime],[RebatesId]) VALUES (@PromotionUserId,@CartProId,@PromotionUrl,@IsBalance,@IsEnable,@AddTime,@BalanceTime,@RebatesId);SELECT SCOPE_IDENTITY()";
            SqlParameter[] param = GetParameters(articlepromotion);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));
        }
        #endregion

        #region 更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_ArticlePromotion articlepromotion)
        {
            // Every column is overwritten from the entity, so the caller must pass a fully loaded
            // object with the existing Id, or unset fields are saved too.
            string strSql = "UPDATE [dbo].[ZL_ArticlePromotion] SET [PromotionUserId] = @PromotionUserId,[CartProId] = @CartProId,[PromotionUrl] = @PromotionUrl,[IsBalance] = @IsBalance,[IsEnable] = @IsEnable,[AddTime] = @AddTime,[BalanceTime] = @BalanceTime,[RebatesId] = @RebatesId WHERE [Id] = @Id";
            SqlParameter[] param = GetParameters(articlepromotion);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion

        #region 根据GroupID删除一条数据
        /// <summary>
        /// 根据GroupID删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int Id)
        {
            // Despite the name, the row is chosen by Id alone.
            string strSql = "DELETE FROM [dbo].[ZL_ArticlePromotion] WHERE [Id] = @Id";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            param[0].Value = Id;
            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion

        #region 返回一个M_ArticlePromotion实体(查询单行记录)
        /// <summary>
        /// 返回一个M_ArticlePromotion实体(查询单行记录)
        /// </summary>
        public M_ArticlePromotion GetSelect(int Id)
        {
            string strSql = "SELECT [Id],[PromotionUserId],[CartProId],[PromotionUrl],[IsBalance],[IsEnable],[AddTime],[BalanceTime],[RebatesId] FROM [dbo].[ZL_ArticlePromotion] WHERE [Id] = @Id";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@Id", SqlDbType.Int, 4) };
            param[0].Value = Id;
            // At most one row is read. GetInfoFromReader closes and disposes the reader, and the
            // later Dispose from the using block has no further effect on a closed reader.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing Id yields a blank entity rather than null.
                    return new M_ArticlePromotion();
                }
            }
        }
        #endregion


        #region 取得所有数据
        /// <summary>
        /// 取得所有数据
        /// </summary>
        public List<M_ArticlePromotion> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order)
        {
            // page is 1-based on input and becomes the number of pages to skip: 0 or 1 give 0, and
            // 3 gives 2. A null filter becomes empty so the concatenation below still forms valid
            // text.
            if (pageSize < 0) { pageSize = 0; }
            if (page <= 1) { page = 0; } else { page = page - 1; }
            if (andWhere == null) { andWhere = ""; }
            // andWhere is appended after 'where 1=1' here and twice below, so it must be empty or
            // begin with AND, for example ' and IsEnable=1'.
            string cStrSql = "select count(*) FROM [ZL_ArticlePromotion] where 1=1 " + andWhere;
            // sumPage receives the number of matching rows, not a number of pages.
            sumPage = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, cStrSql));
            // Clamps the skip count so that a page past the end shows the last rows. Example: 25
            // rows, pageSize 10 and page 5 give a skip of 4; 25/10 = 2 is smaller, so the skip
            // becomes 2 and rows 21 to 25 are returned.
            page = sumPage / pageSize < page ? sumPage / pageSize : page;
            string Fields = "SELECT   TOP   " + pageSize + @"   * "
                      + "  FROM   [ZL_ArticlePromotion] ";
            // Takes the TOP pageSize rows whose Id is not among the first page*pageSize Ids under
            // the same filter and order. order must be a whole ORDER BY clause, such as 'order by
            // Id desc', because it is placed both inside the subquery and at the end.
            string strSql = Fields + " WHERE   (Id   NOT   IN   " +
                   "(SELECT   TOP   " + page * pageSize + @"   Id "
                            + "  FROM   [ZL_ArticlePromotion] where 1=1 " + andWhere + "   " + order + "))  " + andWhere + @"  " + order;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, null))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        #endregion

        #region 返回一个M_ArticlePromotion实体(根据条件参数查询单行记录)
        /// <summary>
        /// 返回一个M_ArticlePromotion实体(根据条件参数查询单行记录)
        /// </summary>
        public M_ArticlePromotion GetSelectBySqlParams(string sql, SqlParameter[] param)
        {
            // The caller's SQL must select all nine columns that GetInfoFromReader reads, or the
            // reader's name lookup throws; only the first row is used.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_ArticlePromotion();
                }
            }
        }
        #endregion

        #region 返回一个List<M_ArticlePromotion>(根据条件参数查询)
        /// <summary>
        /// 返回一个List<M_ArticlePromotion>(根据条件参数查询)
        /// </summary>
        public List<M_ArticlePromotion> GetSelectList(string sql, SqlParameter[] param)
        {
            // The same column rule applies as for GetSelectBySqlParams; a result with no rows
            // gives an empty list.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        #endregion

        #region 返回DataTable(查询多行记录)
        /// <summary>
        /// 返回DataTable(查询多行记录)
        /// </summary>
        public DataTable Select_All()
        {
            // Oldest records come first, ordered by AddTime.
            string strSql = "SELECT [Id],[PromotionUserId],[CartProId],[PromotionUrl],[IsBalance],[IsEnable],[AddTime],[BalanceTime],[RebatesId] FROM [dbo].[ZL_ArticlePromotion] order by AddTime";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        #endregion

        #region 获取登记消费
        /// <summary>
        /// 获取登记消费
        /// </summary>
        public object SetCount(int count)
        {
            // The argument is used as PromotionUserId, not as a count. The query sums allmoney of
            // the ZL_CartPro rows linked from that user's promotions that are enabled and not yet
            // balanced. When none match, SQL SUM yields NULL, so the returned object can be DBNull
            // and callers must check it before converting.
            string strSql = "select sum(allmoney) from ZL_CartPro where id in (select cartproid from ZL_ArticlePromotion where PromotionUserId=@PromotionUserId and isenable=1 and isbalance=0)";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@PromotionUserId", SqlDbType.Int, 4) };
            param[0].Value = count;
            return SqlHelper.ExecuteScalar(CommandType.Text, strSql, param);
        }
        #endregion

        #region 得到一个Table(根据条件参数查询单行记录)
        /// <summary>
        /// Runs caller-supplied SQL and parameters unchanged and returns every row as a DataTable.
        /// </summary>
        public DataTable GetSelectTableBySql(string sql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }
        #endregion
        #endregion

        #region Private Method
        /// <summary>
        /// The index order is fixed, from slot 0 for Id to slot 8 for RebatesId, and the
        /// assignments below rely on it, so a new column needs both a new entry and a matching
        /// index. ADO.NET cuts a PromotionUrl longer than the declared 255 characters when sending
        /// it.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_ArticlePromotion ArticlePromotioninfo)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@Id",SqlDbType.Int,4),
            new SqlParameter("@PromotionUserId",SqlDbType.Int,4),
            new SqlParameter("@CartProId",SqlDbType.Int,4),
            new SqlParameter("@PromotionUrl",SqlDbType.VarChar,255),
            new SqlParameter("@IsBalance",SqlDbType.Bit),
            new SqlParameter("@IsEnable",SqlDbType.Bit),
            new SqlParameter("@AddTime",SqlDbType.DateTime,8),
            new SqlParameter("@BalanceTime",SqlDbType.DateTime,8),
            new SqlParameter("@RebatesId",SqlDbType.Int,4)};

            parameters[0].Value = ArticlePromotioninfo.Id;
            parameters[1].Value = ArticlePromotioninfo.PromotionUserId;
            parameters[2].Value = ArticlePromotioninfo.CartProId;
            parameters[3].Value = ArticlePromotioninfo.PromotionUrl;
            parameters[4].Value = ArticlePromotioninfo.IsBalance;
            parameters[5].Value = ArticlePromotioninfo.IsEnable;
            parameters[6].Value = ArticlePromotioninfo.AddTime;
            parameters[7].Value = ArticlePromotioninfo.BalanceTime;
            parameters[8].Value = ArticlePromotioninfo.RebatesId;

            return parameters;
        }
        #endregion

        #region 赋值
        /// <summary>
        /// Maps the row the reader is already on, so the caller must have had Read return true
        /// first. DBNull values become empty strings through ToString before DataConverter sees
        /// them. The reader is closed here, so no further rows can be read afterwards.
        /// </summary>
        private static EvreTix.Model.M_ArticlePromotion GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_ArticlePromotion ArticlePromotioninfo = new EvreTix.Model.M_ArticlePromotion();
            ArticlePromotioninfo.Id = DataConverter.CLng(rdr["Id"].ToString());
            ArticlePromotioninfo.PromotionUserId = DataConverter.CLng(rdr["PromotionUserId"].ToString());
            ArticlePromotioninfo.CartProId = DataConverter.CLng(rdr["CartProId"].ToString());
            ArticlePromotioninfo.PromotionUrl = rdr["PromotionUrl"].ToString();
            ArticlePromotioninfo.IsBalance = DataConverter.CBool(rdr["IsBalance"].ToString());
            ArticlePromotioninfo.IsEnable = DataConverter.CBool(rdr["IsEnable"].ToString());
            ArticlePromotioninfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            ArticlePromotioninfo.BalanceTime = DataConverter.CDate(rdr["BalanceTime"].ToString());
            ArticlePromotioninfo.RebatesId = DataConverter.CLng(rdr["RebatesId"].ToString());
            rdr.Close();
            rdr.Dispose();
            return ArticlePromotioninfo;
        }
        private static List<EvreTix.Model.M_ArticlePromotion> GetListInfoFromReader(SqlDataReader rdr)
        {
            List<EvreTix.Model.M_ArticlePromotion> ListArticlePromotion = new List<EvreTix.Model.M_ArticlePromotion>();
            // Reads until the result set ends, so an empty result gives an empty list; the reader
            // is closed afterwards.
            while (rdr.Read())
            {
                EvreTix.Model.M_ArticlePromotion ArticlePromotioninfo = new EvreTix.Model.M_ArticlePromotion();
                ArticlePromotioninfo.Id = DataConverter.CLng(rdr["Id"].ToString());
                ArticlePromotioninfo.PromotionUserId = DataConverter.CLng(rdr["PromotionUserId"].ToString());
                ArticlePromotioninfo.CartProId = DataConverter.CLng(rdr["CartProId"].ToString());
                ArticlePromotioninfo.PromotionUrl = rdr["PromotionUrl"].ToString();
                ArticlePromotioninfo.IsBalance = DataConverter.CBool(rdr["IsBalance"].ToString());
                ArticlePromotioninfo.IsEnable = DataConverter.CBool(rdr["IsEnable"].ToString());
                ArticlePromotioninfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
                ArticlePromotioninfo.BalanceTime = DataConverter.CDate(rdr["BalanceTime"].ToString());
                ArticlePromotioninfo.RebatesId = DataConverter.CLng(rdr["RebatesId"].ToString());
                ListArticlePromotion.Add(ArticlePromotioninfo);
            }
            rdr.Close();
            rdr.Dispose();
            return ListArticlePromotion;
        }
        /// <summary>
        /// Maps only the first row of the table; an empty table leaves the fresh entity as created.
        /// </summary>
        private static EvreTix.Model.M_ArticlePromotion GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_ArticlePromotion ArticlePromotioninfo = new EvreTix.Model.M_ArticlePromotion();
            if (Rowsinfo.Rows.Count > 0)
            {
                ArticlePromotioninfo.Id = DataConverter.CLng(Rowsinfo.Rows[0]["Id"].ToString());
                ArticlePromotioninfo.PromotionUserId = DataConverter.CLng(Rowsinfo.Rows[0]["PromotionUserId"].ToString());
                ArticlePromotioninfo.CartProId = DataConverter.CLng(Rowsinfo.Rows[0]["CartProId"].ToString());
                ArticlePromotioninfo.PromotionUrl = Rowsinfo.Rows[0]["PromotionUrl"].ToString();
                ArticlePromotioninfo.IsBalance = DataConverter.CBool(Rowsinfo.Rows[0]["IsBalance"].ToString());
                ArticlePromotioninfo.IsEnable = DataConverter.CBool(Rowsinfo.Rows[0]["IsEnable"].ToString());
                ArticlePromotioninfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                ArticlePromotioninfo.BalanceTime = DataConverter.CDate(Rowsinfo.Rows[0]["BalanceTime"].ToString());
                ArticlePromotioninfo.RebatesId = DataConverter.CLng(Rowsinfo.Rows[0]["RebatesId"].ToString());
            }
            return ArticlePromotioninfo;
        }
        #endregion
    }
}
