/*
 * Reads and writes bid rank rows in ZL_Bid_Rank through SqlHelper, converting them to and from
 * M_Bid_Rank. The insert and the full update take their parameters from GetParam. A separate
 * overload writes the remark, setting it on every row at once. All reads fill a DataSet and go
 * through GetRankByTable; the listing and the qualification lookup leave out the row with id 1,
 * and single-row lookups return an empty model when nothing matches.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Web;

using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Bid_Rank : ID_Bid_Rank
    {
        /// <summary>
        /// 插入一条竞价等级数据
        /// </summary>
        /// <param name="bidRank"></param>
        /// <returns>id</returns>
        public int GetInsert(M_Bid_Rank bidRank)
        {
            // The insert and SELECT @@IDENTITY share one batch, so ExecuteScalar yields the new
            // row's identity, which ObjectToInt32 converts into the returned id.
            string strSql = "INSERT INTO ZL_Bid_Rank([Bname],[MinQuali],[MaxQuali],[price],[remark],[Offers]) VALUES(@Bname,@MinQuali,@MaxQuali,@price,@remark,@Offers);SELECT @@IDENTITY";
            SqlParameter[] parm = GetParam(bidRank);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
        }

        /// <summary>
        /// 更新竞价等级信息
        /// </summary>
        /// <param name="bid_rank"></param>
        /// <returns></returns>
        public bool GetUpdate(M_Bid_Rank bid_rank)
        {
            // [remark] is not in the SET list, so each row keeps its existing remark even though
            // GetParam binds @remark; remarks change only through GetUpdate(string).
            string strSql = "UPDATE ZL_Bid_Rank SET [Bname]=@Bname,[MinQuali]=@MinQuali,[MaxQuali]=@MaxQuali,[price]=@price,[Offers]=@Offers WHERE [id]=@Id";
            SqlParameter[] parm = GetParam(bid_rank);
            return SqlHelper.ExecuteSql(strSql, parm);
        }
        
        /// <summary>
        /// 更新所有竞价等级的【Remark】备注字段
        /// </summary>
        /// <param name="remark"></param>
        /// <returns></returns>
        public bool GetUpdate(string remark)
        {
            // There is no WHERE clause, so every rank row, including the one with id 1, gets the
            // same remark.
            string strSql = "Update ZL_Bid_Rank SET [remark]=@remark";
            // The parameter is declared as NText before its value is set, so the type is not
            // inferred from the remark string.
            SqlParameter[] parm = new SqlParameter[]{new SqlParameter("@remark",SqlDbType.NText),};
            parm[0].Value = remark;
            return SqlHelper.ExecuteSql(strSql, parm);
        }

        /// <summary>
        ///  删除指定竞价等级
        /// </summary>
        /// <param name="id">竞价等级ID</param>
        /// <returns></returns>
        public bool GetDelete(int id)
        {
            string strSql = "DELETE FROM ZL_Bid_Rank WHERE id=@id";
            SqlParameter[] parm = new SqlParameter[] { new SqlParameter("@id", id), };
            return SqlHelper.ExecuteSql(strSql, parm);
        }

        /// <summary>
        /// 根据ID获取单条竞价等级信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Bid_Rank GetBidRankById(int id)
        {
            // id is an int, so only its decimal digits enter the SQL text.
            string strSql = "SELECT * FROM ZL_Bid_Rank WHERE id=" + id + "";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, strSql);
            List<M_Bid_Rank> mlist = GetRankByTable(ds);
            // The first mapped row is returned; when no row matches, the result is a fresh
            // M_Bid_Rank instead of null.
            if (mlist != null && mlist.Count > 0)
            {
                return mlist[0];
            }
            else
            {
                return new M_Bid_Rank();
            }
        }

        /// <summary>
        /// 获取所有竞价等级信息
        /// </summary>
        /// <returns></returns>
        public List<M_Bid_Rank> GetBidRanks()
        {
            // The rank with id 1 is left out of this listing, as it is in GetBidRankByQualify.
            string strSql = "SELECT * FROM ZL_Bid_Rank WHERE id != 1";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, strSql);
            return GetRankByTable(ds);
        }

        /// <summary>
        /// 根据会员资质获取信息
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public M_Bid_Rank GetBidRankByQualify(int quality)
        {
            // Both bounds are strict: a rank with MinQuali 10 and MaxQuali 20 matches quality 15
            // but not 10 or 20. There is no ORDER BY, so the server decides which matching rank
            // comes first and becomes the result.
            string strSql = "SELECT * FROM ZL_Bid_Rank WHERE id != 1 AND  MinQuali<" + quality + "AND MaxQuali>" + quality + "";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text, strSql);
            List<M_Bid_Rank> mlist = GetRankByTable(ds);
            if (mlist != null && mlist.Count > 0)
            {
                return mlist[0];
            }
            else
            {
                return new M_Bid_Rank();
            }
        }

        /// <summary>
        /// 重DataSet中转M_Bid_Rank实体
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private List<M_Bid_Rank> GetRankByTable(DataSet ds)
        {
            if (ds != null && ds.Tables.Count > 0)
            {
                List<M_Bid_Rank> mlist = new List<M_Bid_Rank>();
                M_Bid_Rank m = null;
                // Only the first table is mapped; Bname, Price, Remark and Offers are kept as
                // strings, and the id and both qualification bounds go through CLng.
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    m = new M_Bid_Rank();
                    m.ID = DataConverter.CLng(item["id"]);
                    m.Bname = item["Bname"].ToString();
                    m.MinQuali = DataConverter.CLng(item["MinQuali"]);
                    m.MaxQuali = DataConverter.CLng(item["MaxQuali"]);
                    m.Price = item["price"].ToString();
                    m.Remark = item["remark"].ToString();
                    m.Offers = item["Offers"].ToString();
                    mlist.Add(m);
                }
                return mlist;
            }
            else
            {
                return new List<M_Bid_Rank>();
            }
        }
        /// <summary>
        /// 解析出队列信息
        /// </summary>
        /// <param name="bid_Rank"></param>
        /// <returns>SqlParameter[]</returns>
        private SqlParameter[] GetParam(M_Bid_Rank bid_Rank)
        {
            // Types are inferred from the model values; @Id is used only by the full update, and
            // @remark only by the insert.
            SqlParameter[] parm = new SqlParameter[]{
            new SqlParameter("@Bname",bid_Rank.Bname),
            new SqlParameter("@MinQuali",bid_Rank.MinQuali),
            new SqlParameter("@MaxQuali",bid_Rank.MaxQuali),
            new SqlParameter("@price",bid_Rank.Price),
            new SqlParameter("@remark",bid_Rank.Remark),
            new SqlParameter("@Offers",bid_Rank.Offers),
            new SqlParameter("@Id",bid_Rank.ID)};
            return parm;
        }
    }
}
