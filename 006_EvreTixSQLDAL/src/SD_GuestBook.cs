/*
 * Stores and reads guestbook categories and posts in SQL Server for the ID_GuestBook interface.
 * Every call goes through SqlHelper, either as a stored procedure or as a parameterised text
 * query. Single-row lookups copy the first row into a model through a private mapper, and write
 * methods build their parameter arrays through a matching private builder, so both must stay in
 * step with the table columns and procedure signatures. Posts form threads: a row with ParentID 0
 * starts a thread, and the paging and counting queries gather a starting post together with the
 * rows whose ParentID equals its GID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Interface members are implemented explicitly, so they can be reached only through an
    /// ID_GuestBook reference; GetCateWhere at the end is the one public member that can be called
    /// on the class itself.
    /// </summary>
    public class SD_GuestBook : ID_GuestBook
    {
        #region 留言薄分类操作方法
        /// <summary>
        /// Sends all four category fields, CateID included, to the add procedure and returns
        /// SqlHelper's success flag.
        /// </summary>
        bool ID_GuestBook.AddCate(M_GuestBookCate info)
        {
            string sql = "PR_GuestCate_Add";
            SqlParameter[] paras = GetCateParameters(info);
            return SqlHelper.ExecuteProc(sql, paras);
        }
        /// <summary>
        /// Runs the same procedure name with the same parameter set as AddCate.
        /// </summary>
        bool ID_GuestBook.Update(M_GuestBookCate info)
        {
            string sql = "PR_GuestCate_Add";
            SqlParameter[] paras = GetCateParameters(info);
            return SqlHelper.ExecuteProc(sql, paras);
        }

        /// <summary>
        /// Passes only the id to PR_GuestCate_Delete.
        /// </summary>
        bool ID_GuestBook.DelCate(int CateID)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@CateID", SqlDbType.Int)
            };
            paras[0].Value = CateID;
            return SqlHelper.ExecuteProc("PR_GuestCate_Delete", paras);
        }

        /// <summary>
        /// When no row matches, the caller gets a model built with the bool constructor instead of
        /// null.
        /// </summary>
        M_GuestBookCate ID_GuestBook.GetCate(int CateID)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@CateID", SqlDbType.Int)
            };
            paras[0].Value = CateID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, "select * from ZL_Guestcate where Cateid=@CateID", paras))
            {
                if (rdr.Read())
                {
                    return GetCateFromReader(rdr);
                }
                else
                {
                    return new M_GuestBookCate(true);
                }
            }
        }
        /// <summary>
        /// Filters on NeedLog but maps only the first row returned, so any further matching
        /// categories are ignored; with no match it returns the same bool-constructed model as
        /// GetCate.
        /// </summary>
        M_GuestBookCate ID_GuestBook.GetCates(int NeedLog)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@NeedLog", SqlDbType.Int)
            };
            paras[0].Value = NeedLog;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, "select * from ZL_Guestcate where NeedLog=@NeedLog", paras))
            {
                if (rdr.Read())
                {
                    return GetCateFromReader(rdr);
                }
                else
                {
                    return new M_GuestBookCate(true);
                }
            }
        }

        /// <summary>
        /// Returns every category row, with no parameters and no ordering.
        /// </summary>
        DataTable ID_GuestBook.GetAllCate()
        {
            string sql = "select * from ZL_GuestCate";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// Copies the four category columns into a new model, then closes and disposes the reader
        /// itself. Call it once per reader, and only after Read has returned true.
        /// </summary>
        private M_GuestBookCate GetCateFromReader(SqlDataReader rdr)
        {
            M_GuestBookCate cinfo = new M_GuestBookCate();

            cinfo.CateID = DataConverter.CLng(rdr["CateID"]);
            cinfo.CateName = rdr["CateName"].ToString();
            cinfo.PermiBit = rdr["PermiBit"].ToString();
            cinfo.NeedLog = DataConverter.CLng(rdr["NeedLog"].ToString());

            rdr.Close();
            rdr.Dispose();
            return cinfo;
        }

        /// <summary>
        /// Parameter names and order must match the category procedures; CateName and PermiBit are
        /// declared as VarChar with sizes 50 and 100.
        /// </summary>
        private SqlParameter[] GetCateParameters(M_GuestBookCate info)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@CateID",SqlDbType.Int),
                new SqlParameter("@CateName",SqlDbType.VarChar,50),
                new SqlParameter("@PermiBit",SqlDbType.VarChar,100),
                new SqlParameter("@NeedLog",SqlDbType.Int)
            };
            paras[0].Value = info.CateID;
            paras[1].Value = info.CateName;
            paras[2].Value = info.PermiBit;
            paras[3].Value = info.NeedLog;
            return paras;
        }
        #endregion

        #region 留言内容操作方法
        /// <summary>
        /// Adds a post with all eight fields built by GetTipParameters.
        /// </summary>
        bool ID_GuestBook.AddTips(M_GuestBook info)
        {
            string sql = "PR_GuestBook_Add";
            SqlParameter[] paras = GetTipParameters(info);
            return SqlHelper.ExecuteProc(sql, paras);
        }
        bool ID_GuestBook.DelTips(int TID)
        {
            SqlParameter[] paras = 
            {
                new SqlParameter("@TID",SqlDbType.Int)
            };
            paras[0].Value = TID;
            return SqlHelper.ExecuteProc("PR_GuestBook_Delete", paras);
        }
        /// <summary>
        /// Looks up a single post by GID and falls back to the bool-constructed model when no row
        /// matches.
        /// </summary>
        M_GuestBook ID_GuestBook.GetQuest(int GID)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@GID",SqlDbType.Int)
            };
            paras[0].Value = GID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, "select * from ZL_GuestBook where GID=@GID", paras))
            {
                if (rdr.Read())
                {
                    return GetTipFromReader(rdr);
                }
                else
                {
                    return new M_GuestBook(true);
                }
            }
        }

        /// <summary>
        /// Selects only posts with ParentID 0, the thread starters, newest GDate first, across all
        /// categories.
        /// </summary>
        DataTable ID_GuestBook.GetTipsAll()
        {
            string sql = "select * from ZL_GuestBook where ParentID=0 order by GDate Desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// Same selection as GetTipsAll, limited to one category through a typed parameter.
        /// </summary>
        DataTable ID_GuestBook.GetAllTips(int CateID)
        {
            string sql = "select * from ZL_GuestBook where CateID=@CateID and ParentID=0 order by GDate Desc";
            SqlParameter[] paras ={
                new SqlParameter("@CateID",SqlDbType.Int)
            };
            paras[0].Value = CateID;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, paras);
        }
        /// <summary>
        /// Pages through one thread, the starting post plus its replies, oldest first, using the
        /// generic paging procedure, which takes table, fields, order and filter as text.
        /// </summary>
        DataTable ID_GuestBook.GetTipsList(int GID, int PageSize, int Cpage)
        {
            string sql = "PR_GetRecordFromPage";
            SqlParameter[] paras = {
					new SqlParameter("@TableName",SqlDbType.VarChar),
					new SqlParameter("@Identity",SqlDbType.VarChar),
					new SqlParameter("@Fields",SqlDbType.VarChar),
					new SqlParameter("@OrderField",SqlDbType.VarChar),
					new SqlParameter("@SqlWhere",SqlDbType.VarChar),
					new SqlParameter("@PageSize",SqlDbType.Int),
					new SqlParameter("@PageIndex",SqlDbType.Int)
			};
            paras[0].Value = "ZL_GuestBook";
            paras[1].Value = "";
            paras[2].Value = "*";
            paras[3].Value = "GDate asc";
            // The filter is passed as text because the procedure takes a where clause; GID is an
            // int, so for GID 42 it becomes GID=42 or ParentID=42.
            paras[4].Value = "GID=" + GID.ToString() + " or ParentID=" + GID.ToString() + "";
            paras[5].Value = PageSize;
            // Cpage is one-based here and is sent reduced by one, so page 1 goes out as @PageIndex
            // 0.
            paras[6].Value = Cpage - 1;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, paras);
        }
        /// <summary>
        /// Counts rows with the same condition as the GetTipsList filter, so it gives the number of
        /// rows that paging walks through; for example, 23 rows with PageSize 10 span three pages.
        /// </summary>
        Int32 ID_GuestBook.GetTipsTotal(int GID)
        {
            string sql = "select count(GID) from ZL_GuestBook where GID=@GID or ParentID=@GID";
            SqlParameter[] paras ={
                new SqlParameter("@GID",SqlDbType.Int)
            };
            paras[0].Value = GID;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, paras));
        }

        /// <summary>
        /// Returns the smallest CateID. On an empty table min yields NULL, and the result is
        /// whatever SqlHelper.ObjectToInt32 makes of that.
        /// </summary>
        int ID_GuestBook.GetFirstCate()
        {
            string sql = "select min(CateID) from ZL_GuestCate";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, null));
        }

        /// <summary>
        /// Maps the eight post columns, then closes and disposes the reader in the same way
        /// GetCateFromReader does.
        /// </summary>
        private M_GuestBook GetTipFromReader(SqlDataReader rdr)
        {
            M_GuestBook cinfo = new M_GuestBook();

            cinfo.GID = DataConverter.CLng(rdr["GID"]);
            cinfo.ParentID = DataConverter.CLng(rdr["ParentID"]);
            cinfo.CateID = DataConverter.CLng(rdr["CateID"]);
            cinfo.UserID = DataConverter.CLng(rdr["UserID"]);
            cinfo.Title = rdr["Title"].ToString();
            cinfo.TContent = rdr["TContent"].ToString();
            cinfo.GDate = DataConverter.CDate(rdr["GDate"]);
            cinfo.IP = rdr["IP"].ToString();
            rdr.Close();
            rdr.Dispose();
            return cinfo;
        }


        /// <summary>
        /// Order and names must match PR_GuestBook_Add; the declared NVarChar sizes are 100 for
        /// Title, 4000 for TContent and 50 for IP.
        /// </summary>
        private SqlParameter[] GetTipParameters(M_GuestBook info)
        {
            SqlParameter[] paras =
            {
                new SqlParameter("@GID",SqlDbType.Int),
                new SqlParameter("@ParentID",SqlDbType.Int),
                new SqlParameter("@CateID",SqlDbType.Int),
                new SqlParameter("@UserID",SqlDbType.Int),
                new SqlParameter("@Title",SqlDbType.NVarChar,100),
                new SqlParameter("@TContent",SqlDbType.NVarChar,4000),
                new SqlParameter("@GDate",SqlDbType.DateTime,8),
                new SqlParameter("@IP",SqlDbType.NVarChar,50)
            };

            paras[0].Value = info.GID;
            paras[1].Value = info.ParentID;
            paras[2].Value = info.CateID;
            paras[3].Value = info.UserID;
            paras[4].Value = info.Title;
            paras[5].Value = info.TContent;
            paras[6].Value = info.GDate;
            paras[7].Value = info.IP;
            return paras;
        }
        #endregion


        /// <summary>
        /// Appends whereEx directly after where 1=1, so the fragment must begin with a space and a
        /// connective such as and; an empty string returns every post. Despite its name, it queries
        /// ZL_GuestBook, not the category table.
        /// </summary>
        public DataTable GetCateWhere(string whereEx)
        {
            DataTable dt = new DataTable();
            string strSQL = "select * from ZL_GuestBook where 1=1" + whereEx;
            dt = SqlHelper.ExecuteTable(CommandType.Text, strSQL, null);
            return dt;
        }
    }
}
