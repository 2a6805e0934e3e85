/*
 * Reads and writes rows of the ZL_SubscriptionCount table through SqlHelper, one SQL statement per
 * method call, with every value passed as a SqlParameter rather than written into the SQL text.
 * Single-row lookup by id comes in two forms: a raw DataTable, or GetSubscriptionCount, which
 * copies the row column by column into an M_SubscriptionCount. The Select and title methods filter
 * on title, classic, price or hits and return DataTables. Inserts return the new identity, deletes
 * return the affected-row count, and the update returns nothing. The class holds no fields, so its
 * methods can be called in any order and on any instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 插码计数D层
    /// </summary>
    public class SD_SubscriptionCount : ID_SubscriptionCount
    {
        /// <summary>
        /// Holds no state, so every instance behaves the same.
        /// </summary>
        public SD_SubscriptionCount()
        {
        }
        /// <summary>
        /// 根据Id获得对应插码计数。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>DataTable</returns>
        System.Data.DataTable ID_SubscriptionCount.GetSubscriptionCountByIdAll(int id)
        {
            string sqlstr = "select * from dbo.ZL_SubscriptionCount where id=@id";
            SqlParameter[] param ={
                 new SqlParameter("@id",SqlDbType.Int)
                                 };
            param[0].Value = id;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 根据Title获得对应插码计数。
        /// </summary>
        /// <param name="title"></param>
        /// <returns>DataTable</returns>
        public DataTable GetSubscriptionCountByTitle(string title)
        {
            // Exact equality on title, unlike SelectBytitle, which matches a substring with LIKE.
            string sqlstr = "select * from ZL_SubscriptionCount where title=@title";
            SqlParameter[] param ={
                 new SqlParameter("@title",SqlDbType.NVarChar)
                                 };
            param[0].Value = title;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 根据Id获得对应插码计数。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>M_SubscriptionCount</returns>
        public M_SubscriptionCount GetSubscriptionCount(int id)
        {
            string sqlstr = "select * from ZL_SubscriptionCount where id=@id";
            SqlParameter[] param ={
                 new SqlParameter("@id",SqlDbType.Int)
                                 };
            param[0].Value = id;
            // Stays null when no row has this id, so callers must check for null before using the
            // result.
            M_SubscriptionCount subscription=null;
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, param))
            {
                // Only the first row read is mapped; any further rows with the same id are
                // ignored.
                if (dr.Read())
                {
                    subscription = new M_SubscriptionCount();
                    subscription.Id = DataConverter.CLng(dr["id"]);
                    subscription.Title = dr["title"].ToString();
                    subscription.Classic = dr["classic"].ToString();
                    subscription.Content = dr["content"].ToString();
                    subscription.Price = DataConverter.CDouble(dr["price"]);
                    subscription.Send = dr["send"].ToString();
                    subscription.Logo = dr["logo"].ToString();
                    subscription.UpdateTime = DataConverter.CDate(dr["updateTime"]);
                    subscription.Hits = DataConverter.CLng(dr["hits"]);
                    
                }
                dr.Close();
                dr.Dispose();
            }
            return subscription;
        }
        /// <summary>
        /// 获取所有对应插码计数。
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetAllSubscriptionCount()
        {
            string sqlstr = "select * from ZL_SubscriptionCount";
            // Uses the overload without parameters because the statement has no placeholders; it
            // returns the whole table.
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);
        }
        /// <summary>
        /// 根据Id删除对应插码计数
        /// </summary>
        /// <param name="id"></param>
        /// <returns>int</returns>
        public int DelSubscriptionCountById(int id)
        {
            string sqlstr = "delete ZL_SubscriptionCount where id=@id";
            SqlParameter[] param ={
                 new SqlParameter("@id",SqlDbType.Int)
                                 };
            param[0].Value = id;
            // Returns the number of rows deleted, which is 0 when no row has this id.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 修改插码计数。
        /// </summary>
        /// <param name="subscription"></param>
        public void UpdSubscriptionCountById(M_SubscriptionCount subscription)
        { 
            // Overwrites every column except id, so the caller must fill all fields of the model,
            // including Hits and UpdateTime, or their current values are lost; the row is chosen
            // by subscription.Id.
            string sqlstr = "update ZL_SubscriptionCount set Title=@Title,Classic=@Classic,Content=@Content,Price=@Price,Send=@Send,Logo=@Logo,UpdateTime=@UpdateTime,Hits=@Hits where id=@id";
            SqlParameter[] param ={
                                  new SqlParameter("@Title",SqlDbType.NVarChar),
                                  new SqlParameter("@Classic",SqlDbType.NVarChar),
                                  new SqlParameter("@Content",SqlDbType.NVarChar),
                                  new SqlParameter("@Price",SqlDbType.Money),
                                  new SqlParameter("@Send",SqlDbType.NVarChar),
                                  new SqlParameter("@Logo",SqlDbType.NVarChar),
                                  new SqlParameter("@UpdateTime",SqlDbType.DateTime),
                                  new SqlParameter("@Hits",SqlDbType.BigInt),
                                  new SqlParameter("@Id",SqlDbType.BigInt)
                                  };
            param[0].Value = subscription.Title;
            param[1].Value = subscription.Classic;
            param[2].Value = subscription.Content;
            param[3].Value = subscription.Price;
            param[4].Value = subscription.Send;
            param[5].Value = subscription.Logo;
            param[6].Value = subscription.UpdateTime;
            param[7].Value = subscription.Hits;
            param[8].Value = subscription.Id;
            // The affected-row count is discarded, so an Id that matches no row passes silently.
            SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 添加新的插码计数。
        /// </summary>
        /// <param name="mysub"></param>
        /// <returns></returns>
        public int AddSubscription(M_SubscriptionCount mysub)
        {
            int result = 0;
            // The statement ends with a select of the new identity, so ExecuteScalar returns
            // the new row id to ObjectToInt32.
            string sqlstr = "insert into ZL_SubscriptionCount(Title,Classic,Content,Price,Send,Logo,UpdateTime,Hits) values(@Title,@Classic,@Content,@Price,@Send,@Logo,@UpdateTime,@Hits);select SCOPE_IDENTITY()";
            SqlParameter[] param ={
                                  new SqlParameter("@Title",SqlDbType.NVarChar),
                                  new SqlParameter("@Classic",SqlDbType.NVarChar),
                                  new SqlParameter("@Content",SqlDbType.NVarChar),
                                  new SqlParameter("@Price",SqlDbType.Decimal),
                                  new SqlParameter("@Send",SqlDbType.NVarChar),
                                  new SqlParameter("@Logo",SqlDbType.NVarChar),
                                  new SqlParameter("@UpdateTime",SqlDbType.DateTime),
                                  new SqlParameter("@Hits",SqlDbType.Int)
                                  };
            param[0].Value = mysub.Title;
            param[1].Value = mysub.Classic;
            param[2].Value = mysub.Content;
            param[3].Value = mysub.Price;
            param[4].Value = mysub.Send;
            param[5].Value = mysub.Logo;
            param[6].Value = mysub.UpdateTime;
            param[7].Value = mysub.Hits;
            result = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, param));
            return result;
        }
        /// <summary>
        /// 删除多个。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>int</returns>
        public int DeleByIDS(string id)
        {
            // A null argument becomes an empty string, and empty entries from doubled or trailing
            // commas are dropped before parsing.
            string[] ids = (id ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<SqlParameter> paramList = new List<SqlParameter>();
            List<string> names = new List<string>();
            foreach (string item in ids)
            {
                int value;
                // Entries that are not integers are skipped rather than failing the whole delete.
                if (!int.TryParse(item.Trim(), out value)) continue;
                // Naming from names.Count keeps the parameter numbers contiguous even when entries
                // are skipped; for "3, x,,7" the names are @id0 and @id1, and the statement
                // becomes "delete ... where id in (@id0,@id1)".
                string name = "@id" + names.Count;
                SqlParameter p = new SqlParameter(name, SqlDbType.Int);
                p.Value = value;
                paramList.Add(p);
                names.Add(name);
            }
            // With no valid ids the database is not called, since "in ()" would be invalid SQL.
            if (names.Count == 0) return 0;
            // Only the generated parameter names are joined into the SQL text; the id values
            // travel in paramList.
            string sqlstr = "delete ZL_SubscriptionCount where id in (" + string.Join(",", names) + ")";
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, paramList.ToArray());
        }
        /// <summary>
        /// 根据title返回数据。
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public DataTable SelectBytitle(string title)
        {
            string sqlstr = "select * from ZL_SubscriptionCount where title like @title";
            SqlParameter[] param ={
                 new SqlParameter("@title",SqlDbType.NVarChar)
                                 };
            // Wraps the text in wildcards for a substring match, so "abc" becomes "%abc%"; a null
            // title gives "%%", which matches every non-null title, and any % or _ inside the text
            // also act as wildcards.
            param[0].Value = "%" + title + "%";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 根据price返回数据。
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public DataTable SelectByPrice(double price)
        {
            // Matches only rows whose price equals the value exactly; there is no range or
            // tolerance.
            string sqlstr = "select * from ZL_SubscriptionCount where price =@price";
            SqlParameter[] param ={
                 new SqlParameter("@price",SqlDbType.Float)
                                 };
            param[0].Value = price;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 根据classic返回数据。
        /// </summary>
        /// <param name="classic"></param>
        /// <returns></returns>
        public DataTable SelectByClassic(string classic)
        {
            string sqlstr = "select * from ZL_SubscriptionCount where classic like @classic";
            SqlParameter[] param ={
                 new SqlParameter("@classic",SqlDbType.NVarChar)
                                 };
            // Same substring pattern as SelectBytitle, so "news" becomes "%news%".
            param[0].Value = "%" + classic + "%";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
        /// <summary>
        /// 根据hits返回数据。
        /// </summary>
        /// <param name="hits"></param>
        /// <returns></returns>
        public DataTable SelectByHits(int hits)
        {
            // Exact match on the hit count.
            string sqlstr = "select * from ZL_SubscriptionCount where hits=@hits";
            SqlParameter[] param ={
                 new SqlParameter("@hits",SqlDbType.Int)
                                 };
            param[0].Value = hits;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, param);
        }
    }
}
