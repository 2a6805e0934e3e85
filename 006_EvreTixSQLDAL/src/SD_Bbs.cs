/*
 * Reads and writes forum categories (ZL_BbsCate) and topics with their replies (ZL_BbsTips) for
 * the ID_Bbs interface. Every interface member is implemented explicitly, so callers reach them
 * only through an ID_Bbs reference. Writes run stored procedures with parameter arrays built by
 * GetCateParameters or GetTipParameters. Reads use parameterized text queries through SqlHelper
 * and map a single row with GetCateFromReader or GetTipFromReader. A row with ParentID 0 is a
 * top-level topic, and a row whose ParentID equals a topic's TID is grouped under that topic,
 * which the list, count and paging queries rely on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Bbs : ID_Bbs
    {
        #region 论坛类别操作

        /// <summary>
        /// Sends all three category fields, CateID included, to PR_Cate_Add and returns SqlHelper's
        /// success flag.
        /// </summary>
        bool ID_Bbs.AddCate(M_BbsCate info)
        {
            string sql = "PR_Cate_Add";
            SqlParameter[] para = GetCateParameters(info);
            return SqlHelper.ExecuteProc(sql, para);
        }

        bool ID_Bbs.Update(M_BbsCate info)
        {
            string sql = "PR_Cate_Add";
            SqlParameter[] para = GetCateParameters(info);
            return SqlHelper.ExecuteProc(sql, para);

        }

        /// <summary>
        /// Deletes by ID through PR_Cate_Delete; topics whose CateID points to the category are not
        /// touched by this code.
        /// </summary>
        bool ID_Bbs.DelCate(int CateID)
        {
            SqlParameter[] para = new SqlParameter[]{
				new SqlParameter("@CateID", SqlDbType.Int,4),
			};
            para[0].Value = CateID;
            return SqlHelper.ExecuteProc("PR_Cate_Delete", para);
        }
        M_BbsCate ID_Bbs.GetCate(int CateID)
        {
            string Sql = "select * from ZL_BbsCate where CateID=@CateID";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@CateID", SqlDbType.Int,4)
            };
            para[0].Value = CateID;
            // Only the first matching row is read; GetCateFromReader closes and disposes the
            // reader before the using block disposes it again.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, Sql, para))
            {
                if (rdr.Read())
                {
                    return GetCateFromReader(rdr);
                }
            }
            // When no row matches, an M_BbsCate built with the true argument is returned instead
            // of null, so callers must inspect the entity rather than test for null.
            return new M_BbsCate(true);
        }

        DataTable ID_Bbs.GetCateList(int CateType)
        {
            string Sql = "select * from ZL_BbsCate where CateType=@CateType";
            SqlParameter[] para = new SqlParameter[] {
            new SqlParameter("@CateType", SqlDbType.Int,4)
            };
            para[0].Value = CateType;
            return SqlHelper.ExecuteTable(CommandType.Text, Sql, para);
        }
        /// <summary>
        /// Null is passed for the parameters because the query has none.
        /// </summary>
        DataTable ID_Bbs.GetAllCate()
        {
            string Sql = "select * from ZL_BbsCate";
            return SqlHelper.ExecuteTable(CommandType.Text, Sql, null);
        }
        #endregion
        #region 话题操作部分
        bool ID_Bbs.AddTips(M_BbsTips info)
        {
            string sql = "PR_Tips_Add";
            SqlParameter[] para = GetTipParameters(info);
            return SqlHelper.ExecuteProc(sql, para);
        }
        /// <summary>
        /// Sends the same procedure and the same parameters as AddTips, so this method and AddTips
        /// differ only in what the caller puts in info.TID.
        /// </summary>
        bool ID_Bbs.UpdateTips(M_BbsTips info)
        {
            string sql = "PR_Tips_Add";
            SqlParameter[] para = GetTipParameters(info);
            return SqlHelper.ExecuteProc(sql, para);
        }
        /// <summary>
        /// Removes one row by TID through PR_Tips_Delete; rows whose ParentID points to it are not
        /// handled by this code.
        /// </summary>
        bool ID_Bbs.DelTips(int TID)
        {
            SqlParameter[] para = new SqlParameter[]{
				new SqlParameter("@TID", SqlDbType.Int,4),
			};
            para[0].Value = TID;
            return SqlHelper.ExecuteProc("PR_Tips_Delete", para);
        }
        M_BbsTips ID_Bbs.GetTips(int TID)
        {
            string Sql = "select * from ZL_BbsTips where TID=@TID";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@TID", SqlDbType.Int,4)
            };
            para[0].Value = TID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, Sql, para))
            {
                if (rdr.Read())
                {
                    return GetTipFromReader(rdr);
                }
            }
            // A placeholder built with the true argument is returned when no topic has this TID.
            return new M_BbsTips(true);
        }
        DataTable ID_Bbs.GetTipsAll()
        {
            // ParentID=0 keeps only topics; the most-clicked come first and ties are ordered
            // newest first.
            string Sql = "select * from ZL_BbsTips where ParentID=0 order by TipsClick Desc,TipsDate Desc";
            return SqlHelper.ExecuteTable(CommandType.Text, Sql, null);
        }
        DataTable ID_Bbs.GetAllTips(int CateID)
        {
            // Same ordering as GetTipsAll, limited to topics of one category.
            string Sql = "select * from ZL_BbsTips where CateID=@CateID and ParentID=0 order by TipsClick Desc,TipsDate Desc";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@CateID", SqlDbType.Int,4)
            };
            para[0].Value = CateID;
            return SqlHelper.ExecuteTable(CommandType.Text, Sql, para);
        }
        /// <summary>
        /// Returns one page of a thread, meaning the topic row itself plus the rows under it,
        /// oldest first.
        /// </summary>
        DataTable ID_Bbs.GetTipsList(int TID, int PageSize, int Cpage)
        {
            string proName = "PR_GetRecordFromPage";
            SqlParameter[] para = new SqlParameter[]{
                new SqlParameter("@TableName",SqlDbType.VarChar),
                new SqlParameter("@Identity",SqlDbType.VarChar),
                new SqlParameter("@Fields",SqlDbType.VarChar),
                new SqlParameter("@sqlWhere",SqlDbType.VarChar),
                new SqlParameter("@OrderField",SqlDbType.VarChar),
                new SqlParameter("@pageSize",SqlDbType.Int),
                new SqlParameter("@pageIndex",SqlDbType.Int)
            };
            para[0].Value = "ZL_BbsTips";
            para[1].Value = "";
            para[2].Value = "*";
            // TID is an int, so the where clause is built as text, e.g. TID 12 gives "TID=12 or
            // ParentID=12".
            para[3].Value = "TID=" + TID.ToString() + " or ParentID=" + TID.ToString();
            para[4].Value = "TipsDate asc";
            para[5].Value = PageSize;
            // The procedure receives one less than Cpage: Cpage 1 is sent as 0 and Cpage 3 as 2.
            para[6].Value = Cpage - 1;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, para);
        }
        int ID_Bbs.GetTipsCount(int TID)
        {
            // Counts the topic row plus the rows under it, the same set GetTipsList pages over; a
            // topic with three replies gives 4.
            string Sql = "select count(TID) from ZL_BbsTips where TID=@TID or ParentID=@TID";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@TID", SqlDbType.Int,4)
            };
            para[0].Value = TID;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, Sql, para));
        }
        int ID_Bbs.CountRollBack(int TID)
        {
            // Counts only the rows under the topic, so for an existing topic it is one less than
            // GetTipsCount: three replies give 3.
            string Sql = "select count(TID) from ZL_BbsTips where ParentID=@TID";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@TID", SqlDbType.Int,4)
            };
            para[0].Value = TID;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, Sql, para));
        }
        int ID_Bbs.GetCountTipByCate(int CateID)
        {
            // No ParentID filter is applied, so every row carrying this CateID is counted, topics
            // and the rows under them alike.
            string Sql = "select count(TID) from ZL_BbsTips where CateID=@CateID";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@CateID", SqlDbType.Int,4)
            };
            para[0].Value = CateID;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, Sql, para));
        }
        M_BbsTips ID_Bbs.GetNewTips(int TID)
        {
            // Picks the latest post of the thread by TipsDate, whether that is the topic itself or
            // a reply; with no rows a placeholder is returned.
            string Sql = "select top 1 * from ZL_BbsTips where TID=@TID or ParentID=@TID order by TipsDate DESC";
            SqlParameter[] para = new SqlParameter[] { 
            new SqlParameter("@TID", SqlDbType.Int,4)
            };
            para[0].Value = TID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, Sql, para))
            {
                if (rdr.Read())
                {
                    return GetTipFromReader(rdr);
                }
            }
            return new M_BbsTips(true);
        }

        int ID_Bbs.GetFirstLCate()
        {
            // Returns the smallest CateID among categories of type 1.
            string Sql = "select min(CateID) from ZL_BbsCate where CateType=1";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, Sql, null));
        }
        DataTable ID_Bbs.GetTipsAllL()
        {
            // Lists topics from every type-1 category, ordered only by newest date, not by clicks.
            string Sql = "select * from ZL_BbsTips where CateID in (select CateID from ZL_BbsCate where CateType=1) and ParentID=0 Order by TipsDate Desc";
            return SqlHelper.ExecuteTable(CommandType.Text, Sql, null);
        }
        #endregion
        #region 私有方法
        #region 分类管理
        /// <summary>
        /// Maps the current row, so the caller must already have called Read. It closes and
        /// disposes the reader, so at most one row can be mapped per reader.
        /// </summary>
        private M_BbsCate GetCateFromReader(SqlDataReader rdr)
        {
            M_BbsCate info = new M_BbsCate();

            info.BbsCateID = DataConverter.CLng(rdr["CateID"]);
            info.BbsCateName = rdr["CateName"].ToString();
            info.BbsCateType = DataConverter.CLng(rdr["CateType"]);

            rdr.Close();
            rdr.Dispose();

            return info;
        }
        /// <summary>
        /// Stored procedures bind these by name, and the index assignments below are tied to this
        /// declaration order.
        /// </summary>
        private SqlParameter[] GetCateParameters(M_BbsCate info)
        {
            SqlParameter[] prams = {                       
			 new SqlParameter("@CateID", SqlDbType.Int),
             new SqlParameter("@CateName", SqlDbType.VarChar,100),
             new SqlParameter("@CateType", SqlDbType.Int)
                                   };

            prams[0].Value = info.BbsCateID;
            prams[1].Value = info.BbsCateName;
            prams[2].Value = info.BbsCateType;
            return prams;
        }
        #endregion
        #region 话题管理
        /// <summary>
        /// Unlike GetCateFromReader, this leaves the reader open; the caller's using block disposes
        /// it.
        /// </summary>
        private M_BbsTips GetTipFromReader(SqlDataReader rdr)
        {
            M_BbsTips info = new M_BbsTips();
            info.TID = DataConverter.CLng(rdr["TID"]);
            info.ParentID = DataConverter.CLng(rdr["ParentID"]);
            info.CateID = DataConverter.CLng(rdr["CateID"]);
            info.UserID = DataConverter.CLng(rdr["UserID"]);
            info.TTitle = rdr["TTitle"].ToString();
            info.TContent = rdr["TContent"].ToString();
            info.TipsClick = DataConverter.CLng(rdr["TipsClick"]);
            info.TipsDate = DataConverter.CDate(rdr["TipsDate"]);


            return info;
        }
        private SqlParameter[] GetTipParameters(M_BbsTips info)
        {
            SqlParameter[] prams = {                       
			 new SqlParameter("@TID", SqlDbType.Int),
             new SqlParameter("@ParentID", SqlDbType.Int),
             new SqlParameter("@CateID", SqlDbType.Int),
             new SqlParameter("@UserID", SqlDbType.Int),
             new SqlParameter("@TTitle", SqlDbType.VarChar,100),
             new SqlParameter("@TContent", SqlDbType.VarChar,4000),
             new SqlParameter("@TipsClick", SqlDbType.Int),
             new SqlParameter("@TipsDate", SqlDbType.DateTime)
                                   };

            prams[0].Value = info.TID;
            prams[1].Value = info.ParentID;
            prams[2].Value = info.CateID;
            prams[3].Value = info.UserID;
            prams[4].Value = info.TTitle;
            prams[5].Value = info.TContent;
            prams[6].Value = info.TipsClick;
            prams[7].Value = info.TipsDate;
            return prams;
        }
        #endregion
        #endregion
    }
}
