/*
 * Reads and writes ZL_Microb rows through SqlHelper, and also counts ZL_Mbtopic rows and joins to
 * zl_user and zl_userbase. Single-row lookups open a SqlDataReader, read one row and map it with
 * GetInfoFromReader, returning a new M_Microb when no row exists. List queries hand back the raw
 * DataTable. Inserts and full updates share the positional parameter array built by GetParameters.
 * Most lookups bind their values as parameters. Select_u, GetSelectCon and GetSelectByFans instead
 * assemble the statement text from their arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_Microb
	/// </summary>
	public class SD_Microb : ID_Microb
	{
		public SD_Microb()
		{}
		#region  常用操作方法

		#region 方法区

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Microb GetSelect(int id)
        {
            // Binds id as a 4-byte Int parameter, and maps only the first row the reader returns.
            string strSql = "SELECT * FROM [dbo].[ZL_Microb] WHERE [id] = @id";

            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@id", SqlDbType.Int,4)
                                    };
            parameters[0].Value = id;


            // GetInfoFromReader closes and disposes the reader itself before returning. The using
            // block disposes it again on exit, and when no row is read the using block alone
            // releases it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Microb();
                }
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Microb GetSelectUserid(int userid)
        {
            // Looks up by UserId rather than id. The query has no ORDER BY, so if a user owns
            // several rows, which one is read first is left to the server.
            string strSql = "SELECT * FROM [dbo].[ZL_Microb] WHERE [UserId] = @UserId";

            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@UserId", SqlDbType.Int,4)
                                    };
            parameters[0].Value = userid;


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Microb();
                }
            }

        }

        /// <summary>
        /// 得到全部数据
        /// </summary>
        public DataTable Select_All()
        {
            // Returns every ZL_Microb row, unfiltered and unsorted.
            string strSql = "SELECT * FROM [dbo].[ZL_Microb]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <summary>
        /// 按用户ID列表查询
        /// </summary>
        public DataTable Select_u(string user)
        {
            // A null or empty user string leaves the statement without a WHERE clause, so the
            // whole table is returned.
            string strSql = "SELECT * FROM ZL_Microb";
            if (!string.IsNullOrEmpty(user))
            {
                List<string> ids = new List<string>();
                // Each comma-separated piece is trimmed and kept only if it parses as an int. The
                // parsed number, not the original text, is what enters the SQL, so " 3, x,12"
                // yields the list 3,12.
                foreach (string item in user.Split(','))
                {
                    int uid;
                    if (int.TryParse(item.Trim(), out uid))
                    {
                        ids.Add(uid.ToString());
                    }
                }
                // When no piece parses, in(0) is written so the clause stays valid; for "a,b" the
                // statement ends in "userid in(0)".
                strSql += " WHERE userid in(" + (ids.Count > 0 ? string.Join(",", ids.ToArray()) : "0") + ")";
            }
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        //用户话题数量
        /// <summary>
        /// 得到用户发布的话题数量
        /// </summary>
        public int Select_Unum(string Username)
        {
            // Counts rows in ZL_Mbtopic, not ZL_Microb, whose Inputer equals the name. A null name
            // is sent as an empty string, so it counts rows with an empty Inputer.
            string strSql = "SELECT count(*) FROM [dbo].[ZL_Mbtopic] where Inputer=@Inputer";
            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@Inputer", (object)(Username ?? ""))
                                    };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        //主题数量
        /// <summary>
        /// 得到一个主题数量方法
        /// </summary>
        public int Select_themecou(string theme)
        {
            // theme is wrapped in % on both sides, so any ThemeId containing it is counted. For
            // "5", both "15" and "5,6" match. A null theme concatenates to "%%", which matches
            // every non-null ThemeId.
            string strSql = "SELECT count(1) FROM [dbo].[ZL_Microb] WHERE ThemeId LIKE @ThemeId";
            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@ThemeId", "%" + theme + "%")
                                    };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        public DataTable GetSelectCon(string con, int num)
        {
            // TOP is added only for positive num, so 0 or a negative value returns all rows. con
            // is appended straight after the table name and must bring its own leading space. num
            // 5 with " where UserId=3" gives "select TOP 5 * from [ZL_Microb] where UserId=3".
            string strSql = "select ";
            if (num > 0)
            {
                strSql += "TOP " + num;
            }
            strSql += " * from [ZL_Microb]" + con;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }


        //更新域名
        /// <summary>
        /// 更新空间域名
        /// </summary>
        public bool UpdateDoma(int userid,string Doman)
         {
             // Filters by UserId rather than id, so Doman is set on every ZL_Microb row the user
             // owns.
             string strSql = "update zl_microb set Doman=@Doman where UserId=@UserId";
       
             SqlParameter[] parameters = 
                                     {
                                             new SqlParameter("@Doman", Doman),
                                             new SqlParameter("@UserId",userid)
                                     };
             return SqlHelper.ExecuteSql(strSql, parameters);
        }

        //域名查找用户
        /// <summary>
        /// 得到一个域名查找用户
        /// </summary>
        public M_Microb Select_Doman(string demon)
        {
            // Exact match on Doman. Only the first row read is mapped, so if two rows share a
            // Doman the other is never returned.
            string strSql = "SELECT * FROM [dbo].[ZL_Microb] WHERE Doman =@Doman";

            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@Doman", demon)
                                    };


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Microb();
                }
            }

        }

        //标签查找用户
        /// <summary>
        /// 得到一个标签查找用户
        /// </summary>
        public DataTable GetSelectByUser(string lables)
        {
            // The label is wrapped in commas and %, so it matches a whole entry of a
            // comma-separated BiaoQian list. Label "ab" matches ",ab,cd," but not ",abc,". The
            // first and last stored entries only match if the stored value has commas at both
            // ends.
            string strSql = "SELECT * FROM [dbo].[ZL_Microb] WHERE BiaoQian LiKE @BiaoQian";
            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@BiaoQian", "%," + lables + ",%")
                                    };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }


        /// <summary>
        /// 得到一个标签查找用户
        /// </summary>
        public DataTable GetSelectByUsers(string lables)
        {
            // Uses the same label pattern as GetSelectByUser but returns zl_user rows. Because of
            // the IN subquery, each zl_user row appears at most once even if the user has several
            // matching ZL_Microb rows.
            string strSql = "SELECT * FROM zl_user where userid in (SELECT userid  FROM [dbo].[ZL_Microb] WHERE BiaoQian LiKE @BiaoQian)";
            SqlParameter[] parameters = 
                                    {
                                            new SqlParameter("@BiaoQian", "%," + lables + ",%")
                                    };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        //查询粉丝最多的用户
        public DataTable GetSelectByFans(int Num)
        {
            // The inner joins on userid drop any ZL_Microb row lacking a matching zl_userbase and
            // zl_user row. Rows are ordered by Fans descending, so Num 10 gives the ten
            // most-followed rows with UserFace and username attached. Num 0 or less returns them
            // all.
            string strSql = "select";
            if (Num > 0)
                strSql += " Top " + Num;
            strSql += " a.*,b.UserFace,c.username from ZL_Microb as a,zl_user as c,zl_userbase as b where a.userid=b.userid and b.userid=c.userid ORDER BY Fans DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }


        /// <summary>
        /// 添加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Microb microb)
        {
            // The batch ends with select @@IDENTITY, so the scalar is the new row's identity
            // value. Columns not in the list, such as Doman, BiaoQian and the school and work
            // fields, get whatever the table supplies.
            string strSql = "INSERT INTO [dbo].[ZL_Microb] ([Mbtitle],[MbContent],[MbAdd],[Keywords],[Record],[Description],[Start],[Attention],[Comment],[Reprinted],[Fans],[MicroBoUrl],[BlogURL],[Certification],[Elect],[AddTime],[CRemark],[ThemeId],[Remark],[UserId],[CommentPrivacy],[PrivateLetter]) VALUES (@Mbtitle,@MbContent,@MbAdd,@Keywords,@Record,@Description,@Start,@Attention,@Comment,@Reprinted,@Fans,@MicroBoUrl,@BlogURL,@Certification,@Elect,@AddTime,@CRemark,@ThemeId,@Remark,@UserId,@CommentPrivacy,@PrivateLetter);select @@IDENTITY";

            SqlParameter[] parameters = GetParameters(microb);
            int result = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Microb microb)
        {
            // Overwrites the columns that GetParameters fills on the row whose id is microb.id.
            // Doman, BiaoQian and the other columns outside that set keep their stored values;
            // Doman is changed through UpdateDoma.
            string strSql = @"UPDATE [dbo].[ZL_Microb] SET [Mbtitle] = @Mbtitle,[MbContent] = @MbContent,[MbAdd] = @MbAdd,
                            [Keywords] = @Keywords,[Record] = @Record,[Description] = @Description,[Start] = @Start,
                            [Attention] = @Attention,[Comment] = @Comment,[Reprinted] = @Reprinted,[Fans] = @Fans,
                            [MicroBoUrl] = @MicroBoUrl,[BlogURL] = @BlogURL,[Certification] = @Certification,[Elect] = @Elect,
                            [AddTime] = @AddTime,[CRemark] = @CRemark,[ThemeId] = @ThemeId,[Remark] = @Remark,[UserId]=@UserId
                            ,[PrivateLetter]=@PrivateLetter,[CommentPrivacy]=@CommentPrivacy
                            WHERE [id] = @id";

            SqlParameter[] parameters = GetParameters(microb);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        public bool GetUpdate(int id, int start)
        {
            // Changes only the Start column of one row.
            string strSql = "UPDATE [dbo].[ZL_Microb] SET [Start] = @Start WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] {
                                                            new SqlParameter("@Start",start),
                                                            new SqlParameter("@id",id)
                                                            };
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // Deletes the single row whose id column equals id.
            string strSql = "DELETE FROM [dbo].[ZL_Microb] WHERE [id] = @id";

            SqlParameter[] parameters = 
                                   {
                                           new SqlParameter("@id", SqlDbType.Int,4 )
                                   };
            parameters[0].Value = id;

            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        public bool DelByuserId(int userid)
        {
            // Removes every ZL_Microb row with the given UserId, however many there are.
            string strSql = "DELETE FROM [dbo].[ZL_Microb] WHERE [UserId] = @UserId";

            SqlParameter[] parameters = 
                                   {
                                           new SqlParameter("@UserId", SqlDbType.Int,4 )
                                   };
            parameters[0].Value = userid;

            return SqlHelper.ExecuteSql(strSql, parameters);
        }


		/// <summary>
		/// 参数设置
		/// </summary>
		private static SqlParameter[] GetParameters (M_Microb Microbinfo)
		{
			// Values are filled by array index below, so this declaration order and those index
			// assignments must change together. Inserting a parameter in the middle shifts every
			// later index.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@Mbtitle", SqlDbType.NVarChar,255),
					new SqlParameter("@MbContent", SqlDbType.NText),
					new SqlParameter("@MbAdd", SqlDbType.NVarChar,500),
					new SqlParameter("@Keywords", SqlDbType.NVarChar,1000),
					new SqlParameter("@Record", SqlDbType.NVarChar,500),
					new SqlParameter("@Description", SqlDbType.NVarChar,1000),
					new SqlParameter("@Start", SqlDbType.Int,4),
					new SqlParameter("@Attention", SqlDbType.Int,4),
					new SqlParameter("@Comment", SqlDbType.Int,4),
					new SqlParameter("@Reprinted", SqlDbType.Int,4),
					new SqlParameter("@Fans", SqlDbType.Int,4),
					new SqlParameter("@MicroBoUrl", SqlDbType.NVarChar,255),
					new SqlParameter("@BlogURL", SqlDbType.NVarChar,255),
					new SqlParameter("@Certification", SqlDbType.Int,4),
					new SqlParameter("@Elect", SqlDbType.Int,4),
					new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					new SqlParameter("@CRemark", SqlDbType.NVarChar,500),
					new SqlParameter("@ThemeId", SqlDbType.NVarChar,500),
					new SqlParameter("@Remark", SqlDbType.NVarChar,100),
					new SqlParameter("@UserId", SqlDbType.Int,4),
                    new SqlParameter("@CommentPrivacy", SqlDbType.Int,4),
                    new SqlParameter("@PrivateLetter", SqlDbType.Int,4)
                    
			                                      };

			// Each index matches its declared position: 0 is @id, 7 is @Start, 16 is @AddTime and
			// 22 is @PrivateLetter.
			parameters[0].Value = Microbinfo.id;
			parameters[1].Value = Microbinfo.Mbtitle;
			parameters[2].Value = Microbinfo.MbContent;
			parameters[3].Value = Microbinfo.MbAdd;
			parameters[4].Value = Microbinfo.Keywords;
			parameters[5].Value = Microbinfo.Record;
			parameters[6].Value = Microbinfo.Description;
			parameters[7].Value = Microbinfo.Start;
			parameters[8].Value = Microbinfo.Attention;
			parameters[9].Value = Microbinfo.Comment;
			parameters[10].Value = Microbinfo.Reprinted;
			parameters[11].Value = Microbinfo.Fans;
			parameters[12].Value = Microbinfo.MicroBoUrl;
			parameters[13].Value = Microbinfo.BlogURL;
			parameters[14].Value = Microbinfo.Certification;
			parameters[15].Value = Microbinfo.Elect;
			parameters[16].Value = Microbinfo.AddTime;
			parameters[17].Value = Microbinfo.CRemark;
			parameters[18].Value = Microbinfo.ThemeId;
			parameters[19].Value = Microbinfo.Remark;
            parameters[20].Value = Microbinfo.UserId;
            parameters[21].Value = Microbinfo.CommentPrivacy;
            parameters[22].Value = Microbinfo.PrivateLetter;

			return parameters;
		}


		/// <summary>
		/// 对象实体绑定数据
		/// </summary>
		private static M_Microb GetInfoFromReader(SqlDataReader rdr)
        {
            // Reads columns by name from the current row, so the query must return every column
            // listed here; a missing name makes the reader's indexer throw. Text columns go
            // through ToString, so NULL becomes an empty string. Numeric and date columns are
            // converted from that string by DataConverter.CLng and CDate. This maps more columns
            // than GetParameters writes, including Secrets, Doman, BiaoQian and the school and
            // work fields.
            M_Microb Microbinfo = new M_Microb();

            Microbinfo.id=EvreTix.Common.DataConverter.CLng(rdr["id"].ToString());
            Microbinfo.Mbtitle = rdr["Mbtitle"].ToString();
            Microbinfo.MbContent = rdr["MbContent"].ToString();
            Microbinfo.MbAdd = rdr["MbAdd"].ToString();
            Microbinfo.Keywords = rdr["Keywords"].ToString();
            Microbinfo.Record = rdr["Record"].ToString();
            Microbinfo.Description = rdr["Description"].ToString();
            Microbinfo.Start = EvreTix.Common.DataConverter.CLng(rdr["Start"].ToString());
            Microbinfo.Attention = EvreTix.Common.DataConverter.CLng(rdr["Attention"].ToString());
            Microbinfo.Comment = EvreTix.Common.DataConverter.CLng(rdr["Comment"].ToString());
            Microbinfo.Reprinted = EvreTix.Common.DataConverter.CLng(rdr["Reprinted"].ToString());
            Microbinfo.Fans = EvreTix.Common.DataConverter.CLng(rdr["Fans"].ToString());
            Microbinfo.MicroBoUrl = rdr["MicroBoUrl"].ToString();
            Microbinfo.BlogURL = rdr["BlogURL"].ToString();
            Microbinfo.Certification = EvreTix.Common.DataConverter.CLng(rdr["Certification"].ToString());
            Microbinfo.Elect = EvreTix.Common.DataConverter.CLng(rdr["Elect"].ToString());
            Microbinfo.AddTime = EvreTix.Common.DataConverter.CDate(rdr["AddTime"].ToString());
            Microbinfo.CRemark = rdr["CRemark"].ToString();
            Microbinfo.ThemeId = rdr["ThemeId"].ToString();
            Microbinfo.Remark = rdr["Remark"].ToString();
            Microbinfo.UserId = EvreTix.Common.DataConverter.CLng(rdr["UserId"].ToString());
            Microbinfo.Secrets = rdr["Secrets"].ToString();
            Microbinfo.Danwei = rdr["Danwei"].ToString();
            Microbinfo.Bumen = rdr["Bumen"].ToString();
            Microbinfo.School = rdr["School"].ToString();
            Microbinfo.Class = rdr["Class"].ToString();
            Microbinfo.BeginTime = rdr["BeginTime"].ToString();
            Microbinfo.EndTime = rdr["EndTime"].ToString();
            Microbinfo.WorkBegin = rdr["WorkBegin"].ToString();
            Microbinfo.WorkEnd = rdr["WorkEnd"].ToString();
            Microbinfo.Doman = rdr["Doman"].ToString();
            Microbinfo.CommentPrivacy = EvreTix.Common.DataConverter.CLng(rdr["CommentPrivacy"].ToString());
            Microbinfo.PrivateLetter = EvreTix.Common.DataConverter.CLng(rdr["PrivateLetter"].ToString());
            Microbinfo.BiaoQian = rdr["BiaoQian"].ToString();
            // The reader is closed here, so each call consumes one reader and maps exactly one
            // row.
            rdr.Close();
            rdr.Dispose();
            return Microbinfo;
        }

        /// <summary>
        /// Maps only the first row of the table, with the same column conversions as
        /// GetInfoFromReader. An empty table gives a fresh M_Microb with nothing copied from the
        /// table.
        /// </summary>
        private static M_Microb GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Microb Microbinfo = new M_Microb();
            if (Rowsinfo.Rows.Count > 0)
            {
                Microbinfo.id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Microbinfo.Mbtitle = Rowsinfo.Rows[0]["Mbtitle"].ToString();
                Microbinfo.MbContent = Rowsinfo.Rows[0]["MbContent"].ToString();
                Microbinfo.MbAdd = Rowsinfo.Rows[0]["MbAdd"].ToString();
                Microbinfo.Keywords = Rowsinfo.Rows[0]["Keywords"].ToString();
                Microbinfo.Record = Rowsinfo.Rows[0]["Record"].ToString();
                Microbinfo.Description = Rowsinfo.Rows[0]["Description"].ToString();
                Microbinfo.Start = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Start"].ToString());
                Microbinfo.Attention = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Attention"].ToString());
                Microbinfo.Comment = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Comment"].ToString());
                Microbinfo.Reprinted = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Reprinted"].ToString());
                Microbinfo.Fans = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Fans"].ToString());
                Microbinfo.MicroBoUrl = Rowsinfo.Rows[0]["MicroBoUrl"].ToString();
                Microbinfo.BlogURL = Rowsinfo.Rows[0]["BlogURL"].ToString();
                Microbinfo.Certification = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Certification"].ToString());
                Microbinfo.Elect = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["Elect"].ToString());
                Microbinfo.AddTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Microbinfo.CRemark = Rowsinfo.Rows[0]["CRemark"].ToString();
                Microbinfo.ThemeId = Rowsinfo.Rows[0]["ThemeId"].ToString();
                Microbinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                Microbinfo.UserId = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                Microbinfo.Secrets = Rowsinfo.Rows[0]["Secrets"].ToString();
                Microbinfo.Danwei = Rowsinfo.Rows[0]["Danwei"].ToString();
                Microbinfo.Bumen = Rowsinfo.Rows[0]["Bumen"].ToString();
                Microbinfo.School = Rowsinfo.Rows[0]["School"].ToString();
                Microbinfo.Class = Rowsinfo.Rows[0]["Class"].ToString();
                Microbinfo.BeginTime = Rowsinfo.Rows[0]["BeginTime"].ToString();
                Microbinfo.EndTime = Rowsinfo.Rows[0]["EndTime"].ToString();
                Microbinfo.WorkBegin = Rowsinfo.Rows[0]["WorkBegin"].ToString();
                Microbinfo.WorkEnd = Rowsinfo.Rows[0]["WorkEnd"].ToString();
                Microbinfo.Doman = Rowsinfo.Rows[0]["Doman"].ToString();
                Microbinfo.CommentPrivacy = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["CommentPrivacy"].ToString());
                Microbinfo.PrivateLetter = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["PrivateLetter"].ToString());
                Microbinfo.BiaoQian = Rowsinfo.Rows[0]["BiaoQian"].ToString();
            }
            return Microbinfo;
        }

		#endregion

		#endregion
	}
}
