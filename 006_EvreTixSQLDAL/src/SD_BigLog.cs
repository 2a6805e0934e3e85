/*
 * Maps rows of the ZL_BigLog table to and from M_BigLog objects for the ID_BigLog contract,
 * running every statement through SqlHelper. Insert and update share the parameter array built by
 * GetParameters. GetSelect reads a single row through a SqlDataReader handed to GetInfoFromReader.
 * The list queries return a DataTable straight from SqlHelper.ExecuteTable: the whole table, a
 * Ctime date window picked by a small set of codes, or the rows of one user found by joining
 * ZL_User on UserID.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.Model;
using System.Web;
namespace EvreTix.SQLDAL
{ 
	public class SD_BigLog: EvreTix.IDAL.ID_BigLog
	{
		public SD_BigLog()
		{}
		/// <summary>增加一条数据
		/// </summary>
		public int GetInsert(M_BigLog biglog)
		{
            // The insert leaves out [id] and the trailing select @@IDENTITY returns the new
            // identity value as the scalar. The @id parameter that GetParameters also supplies is
            // not referenced by this statement.
            const string strSql = @"INSERT INTO [dbo].[ZL_BigLog] ([title],[type],[num],[Cid],[Ctime],[userID]) VALUES (@title,@type,@num,@Cid,@Ctime,@userID);select @@IDENTITY";
			SqlParameter[] parm=GetParameters(biglog);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
		}

		/// <summary>修改一条数据
		/// </summary>
		public bool GetUpdate(M_BigLog biglog)
		{
            // Every column is overwritten from the object, so the caller should pass a fully
            // populated M_BigLog, such as one loaded by GetSelect. Otherwise unset fields replace
            // the stored values.
            const string strSql = @"UPDATE [dbo].[ZL_BigLog] SET [title] = @title,[type] = @type,[num] = @num,[Cid] = @Cid,[Ctime] = @Ctime,[userID] = @userID WHERE [id] = @id";
			SqlParameter[] parm=GetParameters(biglog);
            return SqlHelper.ExecuteSql(strSql, parm);
		}

		/// <summary>删除一条数据
		/// </summary>
		public bool DeleteByGroupID(int id)
		{
            // The row is matched on its primary key id.
            const string strSql = @"DELETE FROM [dbo].[ZL_BigLog] WHERE [id] = @id";
			SqlParameter[] parm= new SqlParameter[]{
						new SqlParameter("@id",SqlDbType.Int,4)};
			parm[0].Value=id; return SqlHelper.ExecuteSql(strSql,parm);
		}
		/// <summary>得到一个实体
		/// </summary>
		public M_BigLog GetSelect(int id)
		{
           const string strSql = "SELECT [id],[title],[type],[num],[Cid],[Ctime],[userID] FROM [dbo].[ZL_BigLog] WHERE [id] = @id";
		   SqlParameter[] parm = {
		 new SqlParameter("@id", SqlDbType.Int,4)};parm[0].Value=id;
		   // The using block still disposes the reader even after GetInfoFromReader has already
		   // closed it.
		   using(SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, the caller gets a default-valued M_BigLog rather than
                    // null, so a missing row has to be recognised by its field values.
                    return new M_BigLog();
                }
            }
		}
	
		/// <summary>得到全部列表
		/// </summary>
		public DataTable Select_All()
		{
		  // A null parameter list is passed because the statement has no placeholders.
		  const string strSql = "SELECT [id],[title],[type],[num],[Cid],[Ctime],[userID] FROM [dbo].[ZL_BigLog]";
		  return  SqlHelper.ExecuteTable(CommandType.Text, strSql,null);
		}
        /// <summary>
        /// The search code selects a Ctime window relative to the server clock: 0 today, -1
        /// yesterday, -2 the day before, 7 this week, -7 last week, 30 this month, -30 last month,
        /// -365 last calendar year.
        /// </summary>
        public DataTable SelectBysearch(int search)
        {
            string strSql = "SELECT [id],[title],[type],[num],[Cid],[Ctime],[userID] FROM [dbo].[ZL_BigLog]";
            // Any code without a case adds neither a WHERE nor an ORDER BY, so the whole table
            // comes back unsorted.
            switch (search)
            {
                case 7:
                    strSql = strSql + @" where datediff(ww,[Ctime],getdate())=0 order by Ctime desc";
                    break;
                case 0:
                    // datediff counts crossed day boundaries, not elapsed hours. A row stamped at
                    // 23:50 and read at 00:10 therefore gives 1 and falls under -1, even though it
                    // is only twenty minutes old.
                    strSql = strSql + @" where datediff(day,[Ctime],getdate())=0 order by Ctime desc";
                    break;
                case -1:
                    strSql = strSql + @" where datediff(day,[Ctime],getdate())=1 order by Ctime desc";
                    break;
                case -2:
                    strSql = strSql + @" where datediff(day,[Ctime],getdate())=2 order by Ctime desc";
                    break;
                case -7:
                    strSql = strSql + @" where datediff(ww,[Ctime],getdate())=1 order by Ctime desc";
                    break;
                case 30:
                    strSql = strSql + @" where datediff(m,[Ctime],getdate())=0 order by Ctime desc";
                    break;
                case -30:
                    strSql = strSql + @" where datediff(m,[Ctime],getdate())=1 order by Ctime desc";
                    break;
                case -365:
                    // datediff(yyyy) equal to 1 means the previous calendar year, not the last 365
                    // days.
                    strSql = strSql + @" where datediff(yyyy,[Ctime],getdate())=1 order by Ctime desc";
                    break;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

		/// <summary>
		/// Each array position must line up with its Value assignment below, and title and type are
		/// capped at the declared 1000 and 50 characters.
		/// </summary>
		private static SqlParameter[] GetParameters(M_BigLog  BigLoginfo)
        {
           SqlParameter[] prams = { 
									   new SqlParameter("@id",SqlDbType.Int,4),
									    new SqlParameter("@title",SqlDbType.NVarChar,1000),
									    new SqlParameter("@type",SqlDbType.NVarChar,50),
									    new SqlParameter("@num",SqlDbType.Money),
									    new SqlParameter("@Cid",SqlDbType.Int,4),
									    new SqlParameter("@Ctime",SqlDbType.DateTime,8),
									    new SqlParameter("@userID",SqlDbType.Int,4)};
              prams[0].Value=BigLoginfo.id;
              prams[1].Value=BigLoginfo.title;
              prams[2].Value=BigLoginfo.type;
              prams[3].Value=BigLoginfo.num;
              prams[4].Value=BigLoginfo.Cid;
              prams[5].Value=BigLoginfo.Ctime;
              prams[6].Value=BigLoginfo.userID;
            return prams;
        }
		/// <summary>
		/// Each column is turned into a string and converted by DataConverter, so a DBNull value
		/// becomes an empty string first. The reader is closed before returning, so only the
		/// current row can be used.
		/// </summary>
		private static M_BigLog GetInfoFromReader(SqlDataReader rdr)
        {
            M_BigLog BigLoginfo = new M_BigLog();
            BigLoginfo.id = DataConverter.CLng(rdr["id"].ToString());
            BigLoginfo.title = rdr["title"].ToString();
            BigLoginfo.type = rdr["type"].ToString();
            BigLoginfo.num = DataConverter.CDouble(rdr["num"].ToString());
            BigLoginfo.Cid = DataConverter.CLng(rdr["Cid"].ToString());
            BigLoginfo.Ctime = DataConverter.CDate(rdr["Ctime"].ToString());
            BigLoginfo.userID = DataConverter.CLng(rdr["userID"].ToString());
            rdr.Close();rdr.Dispose();
            return BigLoginfo;
        }
		/// <summary>
		/// Only the first row is read, and an empty table yields a default-valued M_BigLog.
		/// </summary>
		private static M_BigLog GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_BigLog BigLoginfo = new M_BigLog();
			if (Rowsinfo.Rows.Count>0)
			{
				BigLoginfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
				BigLoginfo.title = Rowsinfo.Rows[0]["title"].ToString();
				BigLoginfo.type = Rowsinfo.Rows[0]["type"].ToString();
				BigLoginfo.num = DataConverter.CDouble(Rowsinfo.Rows[0]["num"].ToString());
				BigLoginfo.Cid = DataConverter.CLng(Rowsinfo.Rows[0]["Cid"].ToString());
				BigLoginfo.Ctime = DataConverter.CDate(Rowsinfo.Rows[0]["Ctime"].ToString());
				BigLoginfo.userID = DataConverter.CLng(Rowsinfo.Rows[0]["userID"].ToString());
			}
			return BigLoginfo;
		}
        /// <summary>
        /// 通过用户名查找产品信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetInfoByUserName(string name)
        {
            // The implicit join returns one row per log entry whose UserID belongs to a ZL_User
            // row with exactly this UserName.
            string strSql = @"SELECT [dbo].[ZL_BigLog].[id],[dbo].[ZL_BigLog].[title],[dbo].[ZL_BigLog].[type],[dbo].[ZL_BigLog].[num],[dbo].[ZL_BigLog].[Cid],[dbo].[ZL_BigLog].[Ctime],[dbo].[ZL_BigLog].[userID] FROM [dbo].[ZL_BigLog],[dbo].[ZL_User] where [dbo].[ZL_User].UserID=[dbo].[ZL_BigLog].UserID and [dbo].[ZL_User].UserName=@name";
            // A null name is sent as DBNull, and an equality test against NULL is not true, so no
            // rows come back.
            SqlParameter[] prams = { new SqlParameter("@name", (object)name ?? DBNull.Value) };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, prams);
        }
	}
}
