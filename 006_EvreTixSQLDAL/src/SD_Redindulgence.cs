/*
 * Maps M_Redindulgence objects to and from rows of the ZL_Redindulgence table for the
 * ID_Redindulgence contract, using SqlHelper for every statement. Insert and full update bind the
 * same nine named parameters built by GetParameters. Single-row lookups pass an open reader to
 * GetInfoFromReader, which copies the current row and closes the reader. When nothing matches,
 * they return an unfilled object. The list and count queries other than select_con restrict to
 * type=0 rows, while select_con lets the caller pick a type or none.
 */
using System;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using EvreTix.Common;
///ZL_Redindulgence 插入,删除,修改,读取操作
namespace EvreTix.SQLDAL
{
	public class SD_Redindulgence : ID_Redindulgence
	{
        public SD_Redindulgence() { }
        public int GetInsert(M_Redindulgence redindulgence)
        {
            // The trailing select @@IDENTITY returns the identity generated for the new row, which
            // ObjectToInt32 turns into the int result. GetParameters also supplies @id, which this
            // insert does not reference.
            const string sql = "INSERT INTO [dbo].[ZL_Redindulgence] ([Account],[UserId],[mail],[InvitePeople],[FriendName],[isUse],[Url],[type]) VALUES (@Account,@UserId,@mail,@InvitePeople,@FriendName,@isUse,@url,@type);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(redindulgence);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
        }

        public bool GetUpdate(M_Redindulgence redindulgence)
        {    
            // Writes all eight data columns of the row with redindulgence.id from the object, so
            // it should hold the full current record before this call.
            const string sql = "UPDATE [dbo].[ZL_Redindulgence] SET [Account] = @Account,[UserId] = @UserId,[mail] = @mail,[InvitePeople] = @InvitePeople,[FriendName] = @FriendName,[isUse] = @isUse,[url]=@url,type=@type WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(redindulgence);
            return SqlHelper.ExecuteSql(sql, parameters);
        }

        public bool DeleteByGroupID(int id)
        {
            const string sql = "DELETE FROM [dbo].[ZL_Redindulgence] WHERE [id] = @id";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@id", SqlDbType.Int, 4)			};
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(sql, parameters);
        }

        public M_Redindulgence GetSelect(int id)
        {
            // Only the first row is read, and a miss returns a new, unfilled M_Redindulgence
            // rather than null.
            const string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE [id] = @id";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@id", SqlDbType.Int, 4)			};
            parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Redindulgence();
                }
            }
        }
        public M_Redindulgence SelectByUrl(string url)
        {
            // LIKE '%' + @url matches urls that end with the given text. For example, "abc"
            // matches "x/abc" but not "abc/x", and any % or _ inside url acts as a wildcard. A
            // null url becomes "", which matches every non-null url, and only the first row read
            // is returned.
            string sql = "SELECT * FROM ZL_Redindulgence WHERE url LIKE '%' + @url";
            SqlParameter[] parameters = new[] {
                new SqlParameter("@url", url ?? "")
            };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                    return GetInfoFromReader(rdr);
                else
                    return new M_Redindulgence();
            }
        }
        /// <summary>
        /// 依据使用状态进行查询
        /// </summary>
        public DataTable SelectByUse(int isUse, int userid)
        {
            // Only type=0 rows are considered, on top of the isUse and user filters.
            const string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE [isUse] = @isUse AND userid=@UserId AND type=0";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@isUse",isUse),
                new SqlParameter("@UserId",userid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        public DataTable Select_All()
        {
            // Only type=0 rows are returned. Rows of other types are reachable through select_con.
            const string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE type=0";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 依据用户查询
        /// </summary>
        public DataTable SelectByUserId(int userid)
        {
            // Same type=0 restriction as Select_All, narrowed to one user.
            const string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE userid=@UserId AND type=0";
            SqlParameter[] parameters = new[] { 
                new SqlParameter("@UserId",userid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Each argument is an optional filter: userid above 0, and type or isuse above -1, each
        /// add a condition. For example, select_con(5, 1, -1) gives user 5's rows of type 1, and
        /// select_con(0, -1, -1) gives every row of every type. The values are appended as literal
        /// integers, so null is passed for parameters.
        /// </summary>
        public DataTable select_con(int userid, int type, int isuse)
        {
            string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE 1=1";
            if (userid > 0)
            { sql += " and userid=" + userid; }
            if (type > -1)
            { sql += " and type =" + type; }
            if (isuse > -1)
            { sql += "and isUse=" + isuse; }
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 查询优惠券数目
        /// </summary>
        public int GetRedCount(int userid, int isUse)
        {
            // Counts the type=0 rows for this user with the given isUse. ObjectToInt32 converts
            // the scalar into the returned count.
            string sql = "SELECT COUNT(1) FROM ZL_Redindulgence WHERE userid=@userid AND isUse=@isUse AND type=0";
            SqlParameter[] parm = new[] {new SqlParameter("@userid",userid),
                                         new SqlParameter("@isUse",isUse)
            };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parm));
        }

        /// <summary>
        /// 依据邮箱进行查询
        /// </summary>
        public M_Redindulgence GetSelectByMail(string mail,int userid)
        {
            // Mail alone does not select the row: the user id and type=0 must also match. Only the
            // first matching row is returned, or an unfilled object when there is none.
            const string sql = "SELECT * FROM [dbo].[ZL_Redindulgence] WHERE [mail] = @mail AND userID=@userID and type=0";
            SqlParameter[] parameters = new[] {
	            new SqlParameter("@mail", mail),
                new SqlParameter("@userID",userid)};
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Redindulgence();
                }
            }
        }
        private static SqlParameter[] GetParameters(M_Redindulgence Redindulgenceinfo)
        {
            SqlParameter[] parameters = new[] {
                new SqlParameter("@id", SqlDbType.Int, 4),
                new SqlParameter("@Account", SqlDbType.Money),
                new SqlParameter("@UserId", SqlDbType.Int, 4),
                new SqlParameter("@mail", SqlDbType.NVarChar, 50),
                new SqlParameter("@InvitePeople", SqlDbType.NVarChar, 50),
                new SqlParameter("@FriendName", SqlDbType.NVarChar, 50),
                new SqlParameter("@isUse", SqlDbType.Int, 4),
                new SqlParameter("@url", SqlDbType.NText),
                new SqlParameter("@type", SqlDbType.Int, 4)         
	        };
            parameters[0].Value = Redindulgenceinfo.id;
            parameters[1].Value = Redindulgenceinfo.Account;
            parameters[2].Value = Redindulgenceinfo.UserId;
            parameters[3].Value = Redindulgenceinfo.mail;
            parameters[4].Value = Redindulgenceinfo.InvitePeople;
            parameters[5].Value = Redindulgenceinfo.FriendName;
            parameters[6].Value = Redindulgenceinfo.isUse;
            parameters[7].Value = Redindulgenceinfo.Url;
            parameters[8].Value = Redindulgenceinfo.Type;
            return parameters;
        }

        /// <summary>
        /// Copies the current row, then closes and disposes the reader, so callers must not read
        /// from it afterwards. Account, bound as Money on write, is read back through CDouble.
        /// </summary>
        private static M_Redindulgence GetInfoFromReader(SqlDataReader rdr)
        {
            M_Redindulgence Redindulgenceinfo = new M_Redindulgence();
            Redindulgenceinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Redindulgenceinfo.Account = DataConverter.CDouble(rdr["Account"].ToString());
            Redindulgenceinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            Redindulgenceinfo.mail = rdr["mail"].ToString();
            Redindulgenceinfo.InvitePeople = rdr["InvitePeople"].ToString();
            Redindulgenceinfo.FriendName = rdr["FriendName"].ToString();
            Redindulgenceinfo.isUse = DataConverter.CLng(rdr["isUse"].ToString());
            Redindulgenceinfo.Url = rdr["Url"].ToString();
            Redindulgenceinfo.Type = DataConverter.CLng(rdr["Type"]);
            rdr.Close();
            rdr.Dispose();
            return Redindulgenceinfo;
        }

        /// <summary>
        /// Reads the first row only, and an empty table yields an unfilled object.
        /// </summary>
        private static M_Redindulgence GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Redindulgence Redindulgenceinfo = new M_Redindulgence();
            if (Rowsinfo.Rows.Count > 0)
            {
                Redindulgenceinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Redindulgenceinfo.Account = DataConverter.CDouble(Rowsinfo.Rows[0]["Account"].ToString());
                Redindulgenceinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                Redindulgenceinfo.mail = Rowsinfo.Rows[0]["mail"].ToString();
                Redindulgenceinfo.InvitePeople = Rowsinfo.Rows[0]["InvitePeople"].ToString();
                Redindulgenceinfo.FriendName = Rowsinfo.Rows[0]["FriendName"].ToString();
                Redindulgenceinfo.isUse = DataConverter.CLng(Rowsinfo.Rows[0]["isUse"].ToString());
                Redindulgenceinfo.Url = Rowsinfo.Rows[0]["Url"].ToString();
                Redindulgenceinfo.Type = DataConverter.CLng(Rowsinfo.Rows[0]["Type"]);
            }
            return Redindulgenceinfo;
        }
	}
}
