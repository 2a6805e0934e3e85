/*
 * Maps ZL_UserRoom rows to M_UserRoom objects. The userids column holds user ids as a
 * comma-separated string such as "3,5,9". Single rows are read through GetInfoFromReader and row
 * sets through GetListInfoFromReader, while writes share GetParameters. Membership is handled in
 * memory rather than in SQL: SelectAllByids scans every row's userids for one user and re-queries
 * the matching ids, and addId loads a row with GetSelect, appends a user and writes it back with
 * GetUpdate. The nodeid column splits rows into first level (0) and rows under a parent id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using EvreTix.Common;
using EvreTix.Model;
using System.Web;
namespace EvreTix.SQLDAL
{
    public class SD_UserRoom : EvreTix.IDAL.ID_UserRoom
    {
        public SD_UserRoom()
        { }
        /// <summary>增加一条数据
        /// </summary>
        public int GetInsert(M_UserRoom userroom)
        {
            // [id] is left to the database, and select @@IDENTITY returns the new id.
            const string strSql = @"INSERT INTO [dbo].[ZL_UserRoom] ([names],[userids],[remark],[titles],[nodeid],[maxCount],[images]) VALUES (@names,@userids,@remark,@titles,@nodeid,@maxCount,@images);select @@IDENTITY";
            SqlParameter[] parm = GetParameters(userroom);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
        }

        /// <summary>修改一条数据
        /// </summary>
        public bool GetUpdate(M_UserRoom userroom)
        {
            // userids and every other column are overwritten from the object, which is what lets
            // addId persist an appended member list.
            const string strSql = @"UPDATE [dbo].[ZL_UserRoom] SET [names] = @names,[userids] = @userids,[remark] = @remark,[titles] = @titles,[nodeid] = @nodeid,[maxCount] = @maxCount,[images]=@images WHERE [id] = @id";
            SqlParameter[] parm = GetParameters(userroom);
            return SqlHelper.ExecuteSql(strSql, parm);
        }

        /// <summary>删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // The row is matched on its primary key id.
            const string strSql = @"DELETE FROM [dbo].[ZL_UserRoom] WHERE [id] = @id";
            SqlParameter[] parm = new SqlParameter[]{
                        new SqlParameter("@id",SqlDbType.Int,4)
            };
            parm[0].Value = id; return SqlHelper.ExecuteSql(strSql,parm);
        }
        /// <summary>得到一个实体
        /// </summary>
        public M_UserRoom GetSelect(int id)
        {
            const string strSql = "SELECT [id],[names],[userids],[remark],[titles],[nodeid],[maxCount],[images] FROM [dbo].[ZL_UserRoom] WHERE [id] = @id";
            SqlParameter[] parm = { 
				 new SqlParameter("@id", SqlDbType.Int,4)}; parm[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing id gives a default-valued M_UserRoom instead of null, which addId
                    // relies on not being null.
                    return new M_UserRoom();
                }
            }
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="page">当前页数</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="sumPage">返回总页数</param>
        /// <param name="selectTableName">表名</param>
        /// <param name="andWhere">and之后的条件并如果无返回""</param>
        /// <param name="order">要排序的字段，必须。</param>
        /// <returns></returns>
        public List<M_UserRoom> GetSelectAll(int page, int pageSize, out int sumPage, string selectTableName, string andWhere, string order)
        {
            // Negative page sizes become 0, and any page below 1 becomes 0, which the later clamp
            // turns into the first page.
            if (pageSize < 0) { pageSize = 0; }
            if (page < 1) { page = 0; }
            if (andWhere == null) { andWhere = ""; }
            // Caller text is appended right after the alias a, so it must begin with a space or a
            // join clause. The filter and order that follow may refer to the alias a.
            if (selectTableName == null || selectTableName.Trim() == "")
            {
                selectTableName = " [ZL_UserRoom] as a";
            }
            else
            {
                selectTableName = " [ZL_UserRoom] as a" + selectTableName;
            }

            // andWhere is appended after "where 1=1", so it has to start with AND, or be empty.
            // sumPage receives this row count, not a page count.
            string sql = "select count(*) FROM " + selectTableName + " where 1=1 " + andWhere;
            sumPage = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, sql));
            // Example: 23 rows with pageSize 10 give tempCount 3. A request for page 5 is clamped
            // to 3, then made zero-based as 2.
            int tempCount = sumPage % pageSize == 0 ? sumPage / pageSize : sumPage / pageSize + 1;
            page = tempCount < page ? tempCount : page;
            page = page - 1;
            page = page < 0 ? 0 : page;
            // The inner TOP (page*pageSize) picks the ids of all earlier pages under the same
            // filter and order, and the outer TOP pageSize takes the next rows not among them.
            // With page 2 and size 10 that skips 20 ids and returns rows 21 to 23. order is pasted
            // in as is, so it must be a full ORDER BY clause.
            string strSql = "SELECT   TOP   " + pageSize + "   *   FROM   " + selectTableName + "  WHERE   (a.id   NOT   IN   (SELECT   TOP   " + (page * pageSize) + "   a.id   FROM   " + selectTableName + " where 1=1 " + andWhere + "   " + order + "))  " + andWhere + "  " + order + "";

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, null))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        /// <summary>根据指定SQL返回一个对象
        /// </summary>
        public M_UserRoom GetSelectBySqlParams(string sql, params SqlParameter[] param)
        {
            // The caller's SQL must return every column GetInfoFromReader reads by name. Only the
            // first row is used, and no row yields a default object.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_UserRoom();
                }
            }
        }
        /// <summary>根据SQL获取列表
        /// </summary>
        public List<M_UserRoom> GetSelectList(string sql, params SqlParameter[] param)
        {
            // The same column rule holds, and every row the query returns becomes a list item.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                return GetListInfoFromReader(dr);
            }
        }
        /// <summary>得到全部列表
        /// </summary>
        public List<M_UserRoom> GetSelectListAll()
        {
            const string strSql = "SELECT [id],[names],[userids],[remark],[titles],[nodeid],[maxCount],[images] FROM [dbo].[ZL_UserRoom]";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, null))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        /// <summary>得到全部列表
        /// </summary>
        public DataTable Select_All()
        {
            const string strSql = "SELECT [id],[names],[userids],[remark],[titles],[nodeid],[maxCount],[images] FROM [dbo].[ZL_UserRoom]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// Returns the rows whose userids list contains uid. Without any match it returns a new
        /// DataTable with no columns rather than null.
        /// </summary>
        public DataTable SelectAllByids(int uid)
        {
            DataTable dt = new DataTable();
            string str = "";
            DataTable temp_dt = Select_All();
            if (temp_dt != null && temp_dt.Rows.Count > 0)
            {
                
                    foreach (DataRow dr in temp_dt.Rows)
                    {
                        
                        // Index 2 is userids and index 0 is id, following the column order of
                        // Select_All. Empty entries from doubled or trailing commas are dropped.
                        String[] temp = dr[2].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (temp != null && temp.Length > 0)
                        {
                            for (int i = 0; i < temp.Length; i++)
                            {
                                if (temp[i] != null)
                                {
                                    // Convert.ToInt32 throws on any entry that is not a whole
                                    // number, which ends the whole scan.
                                    if (Convert.ToInt32(temp[i]) == uid)
                                    {

                                        // Builds the room id list. Example: rows 1 ("3,5") and 2
                                        // ("5,9") with uid 5 give "1,2", so the query becomes id
                                        // in( 1,2).
                                        if (str.Length == 0)
                                        {
                                            str += dr[0].ToString();
                                        }

                                        else
                                        {
                                            str += "," + dr[0].ToString();
                                        }
                                    }
                                    
                                }
                                
                            }
                        }

                    }
                    
                    if (str.Length > 0)
                    {
                        string strSql = @"SELECT [id],[names],[userids],[remark],[titles],[nodeid],[maxCount],[images] FROM [dbo].[ZL_UserRoom] where id in( " + str + ")";
                        dt = GetSelectTableBySql(strSql, null);
                    }
            }
            return dt;
        }

        /// <summary>
        /// Returns 1 when uid is already listed or the update succeeds, and 0 otherwise. msg
        /// carries the matching user-facing text.
        /// </summary>
        public int addId(int uid,int roomid,out string msg)//通过ID
        {
            int result = 0;
            msg = "抱歉，您的申请没有通过!";
            M_UserRoom userroom = GetSelect(roomid);
            // A null userids leaves result 0 with the default message.
            if (userroom != null && userroom.userids != null)
            {
                string str = userroom.userids.ToString();
                String[] temp = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if(temp!=null && temp.Length>0)
                {
                        for (int i   =0;i   <temp.Length;   i++)   
                        {
                            // The loop does not stop at the first match, but result stays 1 once
                            // set, so the update below is skipped.
                            if (Convert.ToInt32(temp[i]) == uid)
                                {
                                    result = 1;
                                    msg = "您已经是该群成员！";
                                }
                        }

                    }
                if (result == 0)
                {
                    // An empty list becomes just the new id. Otherwise the id is appended after a
                    // comma, turning "3,5" into "3,5,9" for uid 9.
                    userroom.userids = string.IsNullOrEmpty(userroom.userids) ? uid.ToString() : userroom.userids + "," + uid;
                    result = GetUpdate(userroom) == true ? 1 : 0;
                    msg = "恭喜，您的申请已通过!"; 
                }  
            }
            return result;
        }
        /// <summary>
        /// Plain pass-through to SqlHelper.ExecuteTable for caller-supplied SQL.
        /// </summary>
        public DataTable GetSelectTableBySql(string sql, params SqlParameter[] param)
        {
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }
        /// <summary>
        /// Positions 0 to 7 must match the Value assignments below. userids is declared with 2000
        /// characters as the most the member list may hold.
        /// </summary>
        private static SqlParameter[] GetParameters(M_UserRoom UserRoominfo)
        {
            SqlParameter[] prams = { 
									   new SqlParameter("@id",SqlDbType.Int,4),
									    new SqlParameter("@names",SqlDbType.VarChar,1000),
									    new SqlParameter("@userids",SqlDbType.VarChar,2000),
									    new SqlParameter("@remark",SqlDbType.VarChar,2000),
									    new SqlParameter("@titles",SqlDbType.VarChar,1000),
									    new SqlParameter("@nodeid",SqlDbType.Int,4),
									    new SqlParameter("@maxCount",SqlDbType.Int,4),
                new SqlParameter("@images",SqlDbType.VarChar,1000)
                                       };
            prams[0].Value = UserRoominfo.id;
            prams[1].Value = UserRoominfo.names;
            prams[2].Value = UserRoominfo.userids;
            prams[3].Value = UserRoominfo.remark;
            prams[4].Value = UserRoominfo.titles;
            prams[5].Value = UserRoominfo.nodeid;
            prams[6].Value = UserRoominfo.maxCount;
            prams[7].Value = UserRoominfo.images;
            return prams;
        }
        /// <summary>
        /// The reader is closed after one row, so callers cannot read further rows from it.
        /// </summary>
        private static M_UserRoom GetInfoFromReader(SqlDataReader rdr)
        {
            M_UserRoom UserRoominfo = new M_UserRoom();
            UserRoominfo.id = DataConverter.CLng(rdr["id"].ToString());
            UserRoominfo.names = rdr["names"].ToString();
            UserRoominfo.userids = rdr["userids"].ToString();
            UserRoominfo.remark = rdr["remark"].ToString();
            UserRoominfo.titles = rdr["titles"].ToString();
            UserRoominfo.nodeid = DataConverter.CLng(rdr["nodeid"].ToString());
            UserRoominfo.maxCount = DataConverter.CLng(rdr["maxCount"].ToString());
            UserRoominfo.images = rdr["images"].ToString();
            rdr.Close();
            rdr.Dispose();
            return UserRoominfo;
        }
        /// <summary>
        /// Reads until the reader is exhausted, then closes it. An empty result gives an empty
        /// list, not null.
        /// </summary>
        private static List<M_UserRoom> GetListInfoFromReader(SqlDataReader rdr)
        {
            List<M_UserRoom> listUserRoom = new List<M_UserRoom>();
            while (rdr.Read())
            {
                M_UserRoom UserRoominfo = new M_UserRoom();
                UserRoominfo.id = DataConverter.CLng(rdr["id"].ToString());
                UserRoominfo.names = rdr["names"].ToString();
                UserRoominfo.userids = rdr["userids"].ToString();
                UserRoominfo.remark = rdr["remark"].ToString();
                UserRoominfo.titles = rdr["titles"].ToString();
                UserRoominfo.nodeid = DataConverter.CLng(rdr["nodeid"].ToString());
                UserRoominfo.maxCount = DataConverter.CLng(rdr["maxCount"].ToString());
                UserRoominfo.images = rdr["images"].ToString();
                listUserRoom.Add(UserRoominfo);
            }
            rdr.Close();
            rdr.Dispose();
            return listUserRoom;
        }
        /// <summary>
        /// Only the first row is mapped, and an empty table yields a default-valued object.
        /// </summary>
        private static M_UserRoom GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_UserRoom UserRoominfo = new M_UserRoom();
            if (Rowsinfo.Rows.Count > 0)
            {
                UserRoominfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                UserRoominfo.names = Rowsinfo.Rows[0]["names"].ToString();
                UserRoominfo.userids = Rowsinfo.Rows[0]["userids"].ToString();
                UserRoominfo.remark = Rowsinfo.Rows[0]["remark"].ToString();
                UserRoominfo.titles = Rowsinfo.Rows[0]["titles"].ToString();
                UserRoominfo.nodeid = DataConverter.CLng(Rowsinfo.Rows[0]["nodeid"].ToString());
                UserRoominfo.maxCount = DataConverter.CLng(Rowsinfo.Rows[0]["maxCount"].ToString());
                UserRoominfo.images = Rowsinfo.Rows[0]["images"].ToString();
            }
            return UserRoominfo;
        }
        /// <summary>得到一级列表
        /// </summary>
        public DataTable SelectNodeOneAll()
        {
            // nodeid 0 marks first-level rows.
            string strSql = "select * from ZL_UserRoom where  nodeid=0";
          DataTable dr = SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
          return dr;
        }
        /// <summary>根据一级ID得到二级列表
        /// </summary>
        public DataTable SelectNodeTwoByOneId(int id)
        {
            // Returns the rows whose nodeid equals the given parent id.
            string  strSql = "select * from  ZL_UserRoom where  nodeid="+id+"";
            DataTable dr = SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
            return dr;
        }


        /// <summary>
        /// 返回单个会员组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetuserTbUserBaseByid(int id)
        {
            string strSql = "SELECT * FROM ZL_UserRoom WHERE 1=1";

            SqlParameter[] prams = { 
									   new SqlParameter("@id",SqlDbType.Int,4)
								   };
            // Ids of zero or below return null rather than an empty table, so callers must check
            // for null.
            if (id > 0)
            {
                strSql = strSql + " AND id = @id ";
                prams[0].Value = id;
                return SqlHelper.ExecuteTable(CommandType.Text, strSql, prams);
            }
            else
            {
                return null;
            }
        }

        public DataTable GetuserTbUserBase(string names)
        {
            string strSql = "SELECT * FROM ZL_UserRoom WHERE 1=1";
            if (!string.IsNullOrEmpty(names))
            {
                // The name is matched anywhere in names through LIKE, so % or _ inside it act as
                // wildcards. A null or empty name returns null.
                strSql = strSql + " AND names LIKE '%' + @names + '%' ";
                SqlParameter[] prams = { new SqlParameter("@names", names) };
                return SqlHelper.ExecuteTable(CommandType.Text, strSql, prams);
            }
            else
            {
                return null;
            }
        }




    }
}
