/*
 * Reads and writes ZL_EditWord rows, which hold a user's document with its type, title, content,
 * binary status and creation time. It also keeps browse counts in zl_browsercounts, looks up a
 * node's parent in zl_node, and fetches content from a model table that ZL_CommonModel names. Each
 * method builds its own SQL text and parameters, passes them to SqlHelper, and closes any reader
 * it opened before returning, so no state is kept between calls. Select_Content depends on
 * Select_C_Tname, which packs a table name and an item ID into one comma-joined string that
 * Select_Content splits apart again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Model.User;

namespace EvreTix.SQLDAL
{
    public class SD_EditWord : EvreTix.IDAL.ID_EditWord
    {
        #region  ExtendedMethod

        /// <summary>
        /// Parameters are filled by array position, so slots 0 to 6 must stay in the same order as
        /// the constructor list above; adding a column means changing both lists.
        /// </summary>
        private static SqlParameter[] GetParameters(M_EditWord m_EditWord)
        {
            SqlParameter[] parameters = new SqlParameter[]{
						new SqlParameter("@ID", SqlDbType.Int,4),
						new SqlParameter("@UserID", SqlDbType.Int,4),
						new SqlParameter("@Type", SqlDbType.NVarChar,4000),
						new SqlParameter("@Content", SqlDbType.NVarChar,4000),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@Title", SqlDbType.NVarChar,4000),
						new SqlParameter("@Status", SqlDbType.Int,4)};
            parameters[0].Value = m_EditWord.ID;
            parameters[1].Value = m_EditWord.UserID;
            parameters[2].Value = m_EditWord.Type;
            parameters[3].Value = m_EditWord.Content;
            parameters[4].Value = m_EditWord.CreateTime;
            parameters[5].Value = m_EditWord.Title;
            parameters[6].Value = m_EditWord.Status;
            return parameters;
        }

        #region 次数统计 

        public int AddBnum(M_Bnum Bnum)
        {
            // ACid is not in the insert list; UpdateBnum later finds rows by that column. The
            // result is the affected-row count from ExecuteNonQuery, so a successful insert
            // returns 1.
            string strsql = "insert into zl_browsercounts(Uid,Gid,browserTime,browserNum,NodeID) values(@Uid,@Gid,@browserTime,@browserNum,@NodeID)";
            SqlParameter[] para = new SqlParameter[]{
                                         new SqlParameter("@Uid",SqlDbType.Int),
                                         new SqlParameter("@Gid",SqlDbType.Int),
                                         new SqlParameter("@browserTime",SqlDbType.DateTime),
                                         new SqlParameter("@browserNum",SqlDbType.Int),
                                         new SqlParameter("@NodeID",SqlDbType.Int)
                                         
            };
            para[0].Value = Bnum.Uid;
            para[1].Value = Bnum.Gid;
            para[2].Value = Bnum.browserTime;
            para[3].Value = Bnum.browserNum;
            para[4].Value = Bnum.NodeID;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strsql, para);
        }
        //跟新
        public int UpdateBnum(M_Bnum Bnum)
        {
            // Only browserNum changes. The row is chosen by Bnum.ACid, so the caller must already
            // hold a real ACid, for example from SelectBnum.
            string strsql = "update zl_browsercounts set browserNum=@browserNum     where  ACid=@ACid";        
            SqlParameter[] para={
                                     new SqlParameter("@browserNum",SqlDbType.Int),
                                     new SqlParameter("@ACid",SqlDbType.Int)
                                     

            };
            para[0].Value = Bnum.browserNum;
            para[1].Value = Bnum.ACid;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strsql, para);
        }

        public int GetTime(string time)
        {
            int sss=0;
            // DATEDIFF runs on the server, so the result uses the database clock and counts minute
            // boundaries crossed. For example, a time 90 minutes before now gives 90.
            string sql = "select datediff(Minute,@time,getdate()) time";
            // A null time is sent as DBNull. The query then yields NULL, and Convert.ToInt32
            // throws on that value. If no row comes back, 0 is returned.
            SqlParameter[] para = { new SqlParameter("@time", (object)time ?? DBNull.Value) };
            SqlDataReader rader=SqlHelper.ExecuteReader(CommandType.Text,sql,para);
            if (rader.Read())
            {
                sss = Convert.ToInt32(rader["time"]);
            }
            rader.Close();
            return sss; 
        }
        public M_Bnum SelectBnum(string where)
        {
            string sql = "";
            // The where text is appended raw after "where", and an empty string selects the whole
            // table. Only the first returned row is mapped; with no rows the caller gets an M_Bnum
            // with default field values.
            if (where == "")
            {
                sql = "select * from zl_browsercounts";
            }
            else
            {
                sql = "select * from zl_browsercounts where " + where;
            }
            M_Bnum Bnum = new M_Bnum();
            SqlDataReader rader=SqlHelper.ExecuteReader(CommandType.Text,sql);
            if (rader.Read())
            {
                Bnum.ACid = Convert.ToInt32(rader["ACid"]);
                Bnum.Uid = Convert.ToInt32(rader["Uid"]);
                Bnum.Gid = EvreTix.Common.DataConverter.CLng(rader["Gid"]);
                Bnum.NodeID = EvreTix.Common.DataConverter.CLng(rader["NodeID"]);
                Bnum.browserTime = Convert.ToDateTime(rader["browserTime"]);
                Bnum.browserNum=EvreTix.Common.DataConverter.CLng(rader["browserNum"]);
            }
            rader.Close();
            return Bnum;
        }
        /// <param name="where">要统计的字段|修改的字段</param>
        public int BnumCount(string where)
        {
            // Both branches count only rows whose browsertime falls in the current week, where
            // DATEDIFF(week) is 0. The result is the first column of the first row converted by
            // CLng, or 0 when nothing is read.
            string sql = "";
            int id = 0;
            if (where == "")
            {
                sql = "select count(*) from zl_browsercounts where  datediff(week,browsertime,getdate())=0";
            }
            else
            {
                // The text before '|' becomes the select list and the text after it is appended
                // after the week condition. For example, "sum(browserNum)|and Uid=5" runs "select
                // sum(browserNum) ... =0 and Uid=5". A string without '|' makes ss[1] throw
                // IndexOutOfRangeException.
                string[] ss = where.Split('|');
                sql = "select "+ss[0]+" from zl_browsercounts where    datediff(week,browsertime,getdate())=0 " + ss[1];
            }
            SqlDataReader dr=SqlHelper.ExecuteReader(CommandType.Text,sql);
            if (dr.Read())
            {
                id =EvreTix.Common.DataConverter.CLng(dr[0]);
            }
            dr.Close();
            return id;
        }

        //取出父Nid
        public int GetPaNid(string nodeid)
        {
            string sql = "";
            int id = 0;
            // Returns the node's parentid, or 0 when no zl_node row matches.
            sql = "select parentid from zl_node where nodeid=@nodeid";
            SqlParameter[] para = { new SqlParameter("@nodeid", (object)nodeid ?? DBNull.Value) };
            SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, sql, para);
            if (dr.Read())
            {
                id = EvreTix.Common.DataConverter.CLng(dr["parentid"]);
            }
            dr.Close();
            return id;
        }
        #endregion
       
        /// <summary>
        /// Maps the reader's current row, which the caller must already have moved to with Read(),
        /// and then closes and disposes the reader, so the caller cannot read from it again.
        /// Content is not copied, and Status is cast straight to byte[].
        /// </summary>
        private static M_EditWord GetInfoFromReader(SqlDataReader rdr)
        {
            M_EditWord m_EditWord = new M_EditWord();
            m_EditWord.ID = EvreTix.Common.DataConverter.CLng(rdr["ID"].ToString());
            m_EditWord.UserID = EvreTix.Common.DataConverter.CLng(rdr["UserID"].ToString());
            m_EditWord.Type = rdr["Type"].ToString();
            m_EditWord.CreateTime = EvreTix.Common.DataConverter.CDate(rdr["CreateTime"].ToString());
            m_EditWord.Title = rdr["Title"].ToString();
            m_EditWord.Status = (byte[])rdr["Status"];
            
            rdr.Close();
            rdr.Dispose();
            return m_EditWord;
        }
        public int Add(M_EditWord m_EditWord)
        {
            // The trailing select @@IDENTITY makes ExecuteScalar return the new row's ID, which
            // ObjectToInt32 converts to the return value.
            string strSql = "INSERT INTO [dbo].[ZL_EditWord] ([UserID],[Type],[CreateTime],[Title],[Status],[Content])" +
            " VALUES (@UserID,@Type,@CreateTime,@Title,@Status,@Con);select @@IDENTITY";
            // String values longer than the declared sizes (Type 10, Title 50, content 500) are
            // cut to that length when sent. Passing DbType rather than SqlDbType for @CreateTime
            // picks the name-and-value constructor, so that parameter's type comes from the value
            // assigned below.
            SqlParameter[] para ={
                                  new SqlParameter("@UserID",SqlDbType.Int),
			                      new SqlParameter("@Type",SqlDbType.VarChar,10),
			                      new SqlParameter("@CreateTime",DbType.DateTime),
			                      new SqlParameter("@Title",SqlDbType.VarChar,50),
			                      new SqlParameter("@Status",SqlDbType.Binary),
                                  new SqlParameter("@Con",SqlDbType.VarChar,500)
                                  };
            para[0].Value = m_EditWord.UserID;
            para[1].Value = m_EditWord.Type;
            para[2].Value = m_EditWord.CreateTime;
            para[3].Value = m_EditWord.Title;
            para[4].Value = m_EditWord.Status;
            para[5].Value = m_EditWord.Content;
            
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, para));
            
        }
        /// <summary>
        /// 取得文档中的内容数据。
        /// </summary>
        /// <returns></returns>
        public string SeleCon(int id)
        {
            string con = "";
                // The integer id is joined into the query text. An empty string is returned when
                // no row matches.
                string sql2 = "select Content from ZL_EditWord where id=" + id;
            SqlDataReader sdr2 = SqlHelper.ExecuteReader(CommandType.Text, sql2);
            if (sdr2.Read())
            {
                con = sdr2["content"].ToString();
            }
            sdr2.Close();
            return con;
        }
        public int AddTg(string content, int userid)
        {
            // Stores only content and user, with Type fixed to 'doc', and returns the new identity
            // just as Add does.
            string strSql = "INSERT INTO ZL_EditWord(Content,UserID,Type) VALUES (@con,@uid,'doc');select @@IDENTITY";
            SqlParameter[] para ={
                                  new SqlParameter("@con",SqlDbType.VarChar,500),
                                  new SqlParameter("@uid",SqlDbType.Int)
                                  };
            para[0].Value = content;
            para[1].Value = userid;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, para));
        }
        public bool Update(Byte[] status, int id, string title, string content)
        {
            // CreateTime is stamped with the application's DateTime.Now, not the database clock.
            // The result is ExecuteSql's bool.
            string sql = "UPDATE  ZL_EditWord set Status=@Status,title=@Title,CreateTime=@CreateTime,Content=@con WHERE  ID = @ID";
            SqlParameter[] para = {
						new SqlParameter("@Status", SqlDbType.Binary),
			            new SqlParameter("@Title",SqlDbType.VarChar,50),
						new SqlParameter("@CreateTime", DbType.DateTime),
                        new SqlParameter("@con",SqlDbType.VarChar,500),
						new SqlParameter("@ID", SqlDbType.Int)};
            // Values are assigned by index out of visual order; index 2 is @CreateTime and is set
            // last.
            para[0].Value = status;
            para[1].Value = title;
            para[3].Value = content;
            para[4].Value = id;
            para[2].Value = DateTime.Now;
            return SqlHelper.ExecuteSql(sql, para);
        }
        public int UpdateTg(string content, int id,bool istitle)
        {
            string sql = "";
            // When istitle is false the title is also overwritten with the literal 'test'; when it
            // is true the title stays as it was.
            if (!istitle)
            {
                sql = "UPDATE  ZL_EditWord set Content=@content,CreateTime=@CreateTime,title='test' WHERE  ID = @ID";
            }
            else
            {
                sql = "UPDATE  ZL_EditWord set Content=@content,CreateTime=@CreateTime WHERE  ID = @ID";
            }
            SqlParameter[] sqlpCategory = { 
                                        new SqlParameter("@content",SqlDbType.VarChar,500),
                                          new SqlParameter("@CreateTime", DbType.DateTime),
						 new SqlParameter("@ID", SqlDbType.Int)};
            sqlpCategory[0].Value = content;
            sqlpCategory[2].Value = id;
            sqlpCategory[1].Value = DateTime.Now;
            // ExecuteSql's result is discarded, so the id passed in is returned whether or not any
            // row matched.
            SqlHelper.ExecuteSql(sql, sqlpCategory);
            return id;
        }

        public bool Del(int ID)
        {
            string sql = "delete  from [dbo].[ZL_EditWord] where [ID]=@ID";
            SqlParameter[] para = { new SqlParameter("@ID", ID) };
            return SqlHelper.ExecuteSql(sql, para);
        }
        public DataTable Sel(int ID)
        {
            // The returned table holds the rows whose ID matches, and is empty when none does.
            string sql = "select * from [dbo].[ZL_EditWord] where [ID]=@ID";
            SqlParameter[] para = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            para[0].Value = ID;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, para);
            return dt;
        }
        public bool Delete_Where(string strSQL)
        {
            return false;
        }
        public DataTable SelectByUserID(int UserID)
        {
            // Newest documents come first because of the Createtime desc order.
            string sql = "select * from [dbo].[ZL_EditWord] where UserID=@UserID  order by Createtime desc";
            SqlParameter[] para ={
                                     new SqlParameter("@UserID",UserID)
                                 };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, para);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby) { return new DataTable(); }
        public DataTable Select_All() { return new DataTable(); }
        /// <summary>
        /// 选择指定ItemId的表数据。
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public string Select_Content(int ItemId)
        {
            // The placeholder text is what callers get when there is no ZL_CommonModel entry or no
            // matching content row.
            string con = "**暂无数据**";
            //获取表名。
            string tname = Select_C_Tname(ItemId);
            // Select_C_Tname returns "" when nothing matches, and splitting "" gives a single
            // empty element, so the check below skips the query. "T,12" splits into tn[0]="T" and
            // tn[1]="12".
            string[] tn = tname.Split(',');
            //获取数据
            if (tn[0] != "")
            {
                // The table name and item id are joined into the SQL text. SQL Server ignores
                // trailing blanks in = comparisons, so the space before the closing quote does not
                // stop the tablename from matching.
                string sql = "select zl_c.content from ZL_CommonModel Zl_com," + tn[0] + "  zl_c  where zl_c.id=Zl_com.ItemID and Zl_com.tablename='" + tn[0] + " ' and zl_c.id=" + tn[1];
                SqlDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, sql);
                if (sdr.Read())
                {
                    con = sdr["content"].ToString();
                }
                sdr.Close();
            }
            return con;
        }
        /// <summary>
        /// 取出表名与ItemId
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public string Select_C_Tname(int ItemId)
        {
            string tname = "";
            // The row is looked up by GeneralID and returned as "tablename,ItemID", or "" when no
            // row matches; Select_Content relies on this comma layout.
            string sql = "select tablename,ItemID from ZL_CommonModel where GeneralID=@itemid";
            SqlParameter[] para ={new SqlParameter("@itemid",ItemId)};
            SqlDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, sql, para);
            if (sdr.Read())
            {
                tname = sdr["tablename"] + "," + sdr["ItemID"];
            }
            sdr.Close();
            return tname;
        }
        #endregion
    }
}
