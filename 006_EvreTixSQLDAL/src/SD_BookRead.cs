/*
 * Reads and writes the ZL_BookRead table through SqlHelper, turning rows into M_BookRead objects
 * and back. Writes take their parameters from GetParam. Reads pass the returned DataTable through
 * GetBookRead, and single-row lookups take the first element of that list. Every list query sorts
 * by ID descending, so the newest rows come first. Lookups that find nothing return a new
 * M_BookRead rather than null.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_BookRead : ID_BookRead
    {
        public int GetInsert(M_BookRead book)
        {
            string sql = "INSERT INTO ZL_BookRead(gid,title,userId,effectTime,endTime,IsNotRead,isAudit,reserve,userType)"
                + "VALUES(@gid,@title,@userId,@effectTime,@endTime,@IsNotRead,@isAudit,@reserve,@userType);SELECT @@IDENTITY;";
            SqlParameter[] param = GetParam(book);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
        public bool GetUpdata(M_BookRead book)
        {
            string sql = "UPDATE ZL_BookRead SET gid=@gid,title=@title,userId=@userId,effectTime=@effectTime,endTime=@endTime,isNotRead=@IsNotRead,isAudit=@isAudit,reserve=@reserve,userType=@userType WHERE id=@id";
            SqlParameter[] param = GetParam(book);
            return SqlHelper.ExecuteSql(sql, param);
        }
        public bool GetDelete(int id)
        {
            string sql = "DELETE FROM ZL_BookRead WHERE id=@id";
            SqlParameter[] param ={
                                  new SqlParameter("@id",id)
                                  };
            return SqlHelper.ExecuteSql(sql, param);
        }
        /// <summary>
        /// The caller gets the first list item or, when no row matched, a fresh M_BookRead, so the
        /// result cannot be tested for null to detect a miss.
        /// </summary>
        public M_BookRead GetSelectById(int id)
        {
            string sql = "SELECT * FROM ZL_BookRead WHERE id=@id ORDER BY ID DESC";
            SqlParameter[] param ={
                                  new SqlParameter("@id",id)
                                  };
            List<M_BookRead> listbook = GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql, param));
            if (listbook != null && listbook.Count > 0)
            {
                return listbook[0];
            }
            return new M_BookRead();
        }
        public List<M_BookRead> GetSelectAll()
        {
            string sql = "SELECT * FROM ZL_BookRead ORDER BY ID DESC";
            return GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }
        /// <summary>
        /// Returns only rows with userType 2, newest first.
        /// </summary>
        public List<M_BookRead> GetSelByAllUser()
        {
            string sql = "SELECT * FROM ZL_BookRead WHERE userType=2 ORDER BY ID DESC";
            return GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }

        /// <summary>
        /// groupid is an int, so it is written into the SQL text as digits. For groupid 7 the
        /// filter reads userType=2 OR (userType=1 AND userid=7).
        /// </summary>
        public List<M_BookRead> GetSelByGroupID(int groupid)
        {
            string sql = "SELECT * FROM ZL_BookRead WHERE userType=2 OR (userType=1 AND userid=" + groupid + ") ORDER BY ID DESC";
            return GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }
        /// <summary>
        /// Filters on isAudit equal to auait, written into the statement as an integer literal.
        /// </summary>
        public List<M_BookRead> GetSelectByAuait(int auait)
        {
            string sql = "SELECT * FROM ZL_BookRead WHERE isAudit=" + auait + " ORDER BY ID DESC";
            return GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }
        /// <summary>
        /// Returns the given user's rows whose IsNotRead is 0.
        /// </summary>
        public List<M_BookRead> GetSelectByUserId(int userid)
        {
            string sql = "SELECT * FROM ZL_BookRead WHERE userid=" + userid + " AND IsNotRead=0 ORDER BY ID DESC";
            return GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql));
        }

        /// <summary>
        /// Changes only the isNotRead column of one row and leaves the other columns as stored.
        /// </summary>
        public bool GetUpdate(int id, int IsNotRead)
        {
            string sql = "UPDATE ZL_BookRead SET isNotRead=@IsNotRead WHERE id=@id";
            SqlParameter[] param ={
                                  new SqlParameter("@IsNotRead",IsNotRead),
                                  new SqlParameter("@id",id)
                                  };
            return SqlHelper.ExecuteSql(sql, param);
        }
        public bool GetUpdateByid(int id, int isAudit)
        {
            string sql = "UPDATE ZL_BookRead SET isAudit=@isAudit WHERE id=@id";
            SqlParameter[] param ={
                                  new SqlParameter("@isAudit",isAudit),
                                  new SqlParameter("@id",id)
                                  };
            return SqlHelper.ExecuteSql(sql, param);
        }
        /// <summary>
        /// All three of userid, gid and userType must match. If several rows match, the descending
        /// sort plus taking element 0 returns the one with the highest ID.
        /// </summary>
        public M_BookRead GetSelectByGidAndUserid(int gid,int userid,int usertype)
        {
            string sql="SELECT * FROM ZL_BookRead WHERE userid=@userId AND Gid=@gid AND userType=@userType ORDER BY ID DESC";
            SqlParameter[] param ={
                                  new SqlParameter("@userId",userid),
                                  new SqlParameter("@gid",gid),
                                  new SqlParameter("@userType",usertype)
                                  };
            List<M_BookRead> rolist = GetBookRead(SqlHelper.ExecuteTable(CommandType.Text, sql, param));
            if (rolist!=null && rolist.Count>0)
            {
                return rolist[0];
            }
            return new M_BookRead();
        }
        /// <summary>
        /// Shared parameter set for GetInsert and GetUpdata. Both SQL strings bind these by name,
        /// so adding a column needs an entry here and a matching placeholder in each statement.
        /// </summary>
        private SqlParameter[] GetParam(M_BookRead read)
        {
            SqlParameter[] param ={
                                  new SqlParameter("@gid",read.Gid),
                                  new SqlParameter("@title",read.Title),
                                  new SqlParameter("@userId",read.UserId),
                                  new SqlParameter("@effectTime",read.EffectTime),
                                  new SqlParameter("@endTime",read.EndTime),
                                  new SqlParameter("@IsNotRead",read.IsNotRead),
                                  new SqlParameter("@isAudit",read.IsAudit),
                                  new SqlParameter("@reserve",read.Reserve),
                                  new SqlParameter("@userType",read.UserType),
                                  new SqlParameter("@id",read.Id),
                                  };
            return param;
        }
        /// <summary>
        /// Converts each DataRow into an M_BookRead: numeric columns through DataConverter.CLng and
        /// effectTime through DataConverter.CDate. title, endtime and reserve go through ToString,
        /// so a NULL in those columns becomes an empty string. A null or empty table yields an
        /// empty list rather than null.
        /// </summary>
        private List<M_BookRead> GetBookRead(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_BookRead> listbook = new List<M_BookRead>();
                M_BookRead book;
                foreach (DataRow dr in dt.Rows)
                {
                    book = new M_BookRead();
                    book.Id = DataConverter.CLng(dr["id"]);
                    book.Title = dr["title"].ToString();
                    book.EffectTime =DataConverter.CDate(dr["effectTime"]);
                    book.EndTime = dr["endtime"].ToString();
                    book.IsAudit = DataConverter.CLng(dr["isAudit"]);
                    book.IsNotRead =DataConverter.CLng(dr["IsNotRead"]);
                    book.UserId = DataConverter.CLng(dr["userId"]);
                    book.Gid = DataConverter.CLng(dr["gid"]);
                    book.Reserve = dr["reserve"].ToString();
                    book.UserType = DataConverter.CLng(dr["userType"]);
                    listbook.Add(book);
                }
                return listbook;
            }
            return new List<M_BookRead>();
        }
    }
}
