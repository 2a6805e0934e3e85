/*
 * Reads and writes rows of the ZL_BBS_Forums table through PlugHelper, with every statement
 * written here as inline SQL text. Insert and full update share GetParameters, which fills 22
 * typed parameters from an M_BBS_Forums entity in a fixed index order. Rows read back are mapped
 * into the entity field by field through DataConverter, either from an open SqlDataReader or from
 * DataTable rows. Forums are linked to a parent through ParentID: one group query keeps only rows
 * whose ParentID is -1, and DeleteForumByFid also removes rows pointing at the deleted id. The
 * remaining methods return raw DataTables or a summed counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EvreTix.Common;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:ZL_BBS_Forums
    /// </summary>
    public class SD_BBS_Forums : ID_BBS_Forums
    {
        public SD_BBS_Forums()
        { }

        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="bbsforums">M_ZL_BBS_Forums实体类</param>
        /// <returns></returns>
        public int GetInsert(M_BBS_Forums bbsforums)
        {
            // Every column except ForumID is listed, and the trailing select @@IDENTITY in the
            // same batch makes ExecuteScalar return the identity value just generated.
            // ObjectToInt32 turns that into the new forum's id.
            string sqlStr = @"INSERT INTO [dbo].[ZL_BBS_Forums] ([GroupID],[ParentID],[SortOrder],[ForumName],[Moderated],[TotalCategorys],[ForumDescription],[TodayPosts],[TotalThreads],[TotalPosts],[ForumUrl],[IsActive],[MostRecentThreadID],[MostRecentPostSubject],[MostRecentPostAuthor],[MostRecentPostDate],[ForumRules],[ModerateNewThread],[ModerateNewPost],[DateCreated] ,[DisplayMode]) VALUES (@GroupID,@ParentID,@SortOrder,@ForumName,@Moderated,@TotalCategorys,@ForumDescription,@TodayPosts,@TotalThreads,@TotalPosts,@ForumUrl,@IsActive,@MostRecentThreadID,@MostRecentPostSubject,@MostRecentPostAuthor,@MostRecentPostDate,@ForumRules,@ModerateNewThread,@ModerateNewPost,@DateCreated,@DisplayMode);select @@IDENTITY";
            // The shared builder also adds @ForumID, which this INSERT text never references, so
            // any ForumID already set on the entity has no effect on the new row.
            SqlParameter[] parameters = GetParameters(bbsforums);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_BBS_Forums bbsforums)
        {
            // Every column, including counters and DateCreated, is overwritten with the entity's
            // values for the row matched on ForumID. A caller should start from a fully loaded
            // entity, for example from GetSelect, or fields left at their defaults replace the
            // stored data.
            string sqlStr = @"UPDATE [dbo].[ZL_BBS_Forums] SET [GroupID] = @GroupID,[ParentID] = @ParentID,[SortOrder] = @SortOrder,[ForumName] = @ForumName,[Moderated] = @Moderated,[TotalCategorys] = @TotalCategorys,[ForumDescription] = @ForumDescription,[TodayPosts] = @TodayPosts,[TotalThreads] = @TotalThreads,[TotalPosts] = @TotalPosts,[ForumUrl] = @ForumUrl,[IsActive] = @IsActive,[MostRecentThreadID] = @MostRecentThreadID,[MostRecentPostSubject] = @MostRecentPostSubject,[MostRecentPostAuthor] = @MostRecentPostAuthor,[MostRecentPostDate] = @MostRecentPostDate,[ForumRules] = @ForumRules,[ModerateNewThread] = @ModerateNewThread,[ModerateNewPost] = @ModerateNewPost,[DateCreated] = @DateCreated ,[DisplayMode]=@DisplayMode" +
                            " WHERE [ForumID] = @ForumID";
            SqlParameter[] parameters = GetParameters(bbsforums);
            return PlugHelper.ExecuteSql(sqlStr, parameters);
        }
        /// <summary>
        /// The type argument is not read. This overload touches only SortOrder and ForumName of the
        /// row matching ForumID and leaves every other column unchanged.
        /// </summary>
        public void GetUpdate(M_BBS_Forums bbsforums,string type)
        {
            // SortOrder is concatenated into the SQL text as its string form, while the name and
            // the id are passed as parameters.
            string sqlStr = @"UPDATE ZL_BBS_Forums SET SortOrder =" + bbsforums.SortOrder + " , ForumName =@forumname WHERE ForumID=@forumid";
            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@forumname",(object)bbsforums.ForumName ?? ""),
                new SqlParameter("@forumid",bbsforums.ForumID)
            };
            PlugHelper.ExecuteNonQuery(CommandType.Text, sqlStr, parameters);
        }

        /// <summary>
        ///删除
        /// </summary>
        /// <param name="ForumID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ForumID)
        {
            // Despite the method name, the statement matches ForumID and removes only that one
            // row. Rows whose ParentID points at it stay in place, unlike with DeleteForumByFid.
            string strSql = @"DELETE FROM [dbo].[ZL_BBS_Forums] WHERE [ForumID] = @ForumID";
            SqlParameter[] parameters = {
					new SqlParameter("@ForumID", SqlDbType.Int,4)			};
            parameters[0].Value = ForumID;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ForumID">主键ID</param>
        public M_BBS_Forums GetSelect(int ForumID)
        {

            string strSql = @"SELECT [ForumID],[GroupID],[ParentID],[SortOrder],[ForumName],[Moderated],[TotalCategorys],[ForumDescription],[TodayPosts],[TotalThreads],[TotalPosts],[ForumUrl],[IsActive],[MostRecentThreadID],[MostRecentPostSubject],[MostRecentPostAuthor],[MostRecentPostDate],[ForumRules],[ModerateNewThread],[ModerateNewPost],[DateCreated] ,[DisplayMode] FROM [dbo].[ZL_BBS_Forums] WHERE [ForumID] = @ForumID";
            SqlParameter[] parameters = {
					new SqlParameter("@ForumID", SqlDbType.Int,4)			};
            parameters[0].Value = ForumID;
            using (SqlDataReader ZL_BBS_Forumsinfo = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // Only the first row is read. The key is the table's ForumID, so at most one row
                // is expected.
                if (ZL_BBS_Forumsinfo.Read())
                {
                    // GetInfoFromReader closes and disposes this reader itself before the using
                    // block disposes it again.
                    return GetInfoFromReader(ZL_BBS_Forumsinfo);
                }
                else
                {
                    // A missing id yields a new default entity rather than null, so callers must
                    // inspect its fields to detect that no forum was found.
                    return new M_BBS_Forums();
                }
            }
        }
        public DataTable GetSelectByGroupID(int GroupID)
        {
            // Only rows of the group whose ParentID is -1 are returned. SELECT * means the columns
            // follow the table's current schema.
            string strSql = "SELECT * FROM ZL_BBS_Forums WHERE GroupID = @GroupID and ParentID=-1";
            SqlParameter[] parameters = {
					new SqlParameter("@GroupID", SqlDbType.Int,4)
			};
            parameters[0].Value = GroupID;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// The argument is compared with ParentID, not GroupID, so this returns the forums directly
        /// below the given parent.
        /// </summary>
        public IList<M_BBS_Forums> GetListByGroupID(int ParentID)
        {
            string strSql = "SELECT * FROM ZL_BBS_Forums WHERE ParentID = @ParentID";
            SqlParameter[] parameters = {
					new SqlParameter("@ParentID", SqlDbType.Int,4)
			};
            parameters[0].Value = ParentID;
            DataTable test = PlugHelper.ExecuteTable(CommandType.Text, strSql, parameters);
            // When no rows match, the result is null rather than an empty list, so callers must
            // null-check before iterating.
            if (test != null && test.Rows.Count > 0)
            {
                // GetListFromReader reads every column by name, which works here because SELECT *
                // includes all 22 mapped columns.
                return GetListFromReader(test);
            }
            else
                return null;
        }
        public int SelectTodayThreadNum()
        {
            // The sum covers every forum's TodayPosts. SUM yields NULL on an empty table, and the
            // result then depends on how ObjectToInt32 treats that value.
            string sqlStr = @"select SUM(TodayPosts) from [dbo].[ZL_BBS_Forums]";
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr));
        }

        /// <summary>
        /// 得到全部数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string strSql = @"SELECT [ForumID],[GroupID],[ParentID],[SortOrder],[ForumName],[Moderated],[TotalCategorys],[ForumDescription],[TodayPosts],[TotalThreads],[TotalPosts],[ForumUrl],[IsActive],[MostRecentThreadID],[MostRecentPostSubject],[MostRecentPostAuthor],[MostRecentPostDate],[ForumRules],[ModerateNewThread],[ModerateNewPost],[DateCreated] ,[DisplayMode] FROM [dbo].[ZL_BBS_Forums]";
            return PlugHelper.ExecuteTable(CommandType.Text, strSql);
        }


        /// <summary>
        /// 清零今日发帖数
        /// </summary>
        public void Claer_All()
        {
            // TodayPosts is reset on every row with no WHERE clause, so SelectTodayThreadNum reads
            // 0 right after this runs.
            string strSql = @"Update [dbo].[ZL_BBS_Forums] set TodayPosts=0";
            PlugHelper.ExecuteNonQuery(CommandType.Text, strSql);
        }

        public DataTable GetAllForumsByGroupId(int groupID)
        {
            // Unlike GetSelectByGroupID, there is no ParentID filter, so rows at every level of
            // the group are returned.
            string strSql = @"SELECT * FROM ZL_BBS_Forums WHERE GroupID=@groupid";
            SqlParameter[] pam = {
                                new SqlParameter("@groupid",groupID)
                               };
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, pam);
        }
        public void DeleteForumByFid(int id)
        {
            // Both statements run in one batch and share @forumid. The first deletes the forum,
            // and the second deletes rows whose parentid equals it. Example: with forum 5 (parent
            // -1), 8 (parent 5) and 12 (parent 8), deleting 5 removes 5 and 8 but leaves 12,
            // because only one level is matched.
            string sqlstr = @"DELETE  FROM  ZL_BBS_Forums WHERE forumid=@forumid;DELETE FROM zl_bbs_forums WHERE parentid=@forumid";
            SqlParameter[] pam = { 
                                new SqlParameter("@forumid",id)
                                };
            PlugHelper.ExecuteNonQuery(CommandType.Text, sqlstr, pam);
        }

        #endregion  BasicMethod
        #region 公用方法

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_Forums BBS_Forumsinfo)
        {
            // Values are assigned by array index below, so a column added here must be added at
            // the same position in the assignment list. The declared sizes also cap string
            // lengths, so a 300-character ForumName is cut to 255 when sent.
            SqlParameter[] parameters = {
					new SqlParameter("@ForumID", SqlDbType.Int,4),
					new SqlParameter("@GroupID", SqlDbType.Int,4),
					new SqlParameter("@ParentID", SqlDbType.Int,4),
					new SqlParameter("@SortOrder", SqlDbType.Int,4),
					new SqlParameter("@ForumName",SqlDbType.NVarChar,255),
					new SqlParameter("@Moderated", SqlDbType.NVarChar,255),
					new SqlParameter("@TotalCategorys", SqlDbType.NVarChar,255),
					new SqlParameter("@ForumDescription",SqlDbType.NVarChar,255),
					new SqlParameter("@TodayPosts", SqlDbType.Int,4),
					new SqlParameter("@TotalThreads", SqlDbType.Int,4),
					new SqlParameter("@TotalPosts",SqlDbType.Int,4),
					new SqlParameter("@ForumUrl",SqlDbType.NVarChar,255),
					new SqlParameter("@IsActive", SqlDbType.Int,4),
					new SqlParameter("@MostRecentThreadID",SqlDbType.Int,4),
					new SqlParameter("@MostRecentPostSubject", SqlDbType.NVarChar,255),
					new SqlParameter("@MostRecentPostAuthor",SqlDbType.NVarChar,50),
					new SqlParameter("@MostRecentPostDate",SqlDbType.DateTime ),
					new SqlParameter("@ForumRules", SqlDbType.NText),
					new SqlParameter("@ModerateNewThread",SqlDbType.Int,4),
					new SqlParameter("@ModerateNewPost",SqlDbType.Int,4),
					new SqlParameter("@DateCreated",SqlDbType.DateTime ),
					new SqlParameter("@DisplayMode",SqlDbType.NVarChar,50)
					};
            // Index 0 is ForumID, which the full update uses in its WHERE clause.
            parameters[0].Value = BBS_Forumsinfo.ForumID;
            parameters[1].Value = BBS_Forumsinfo.GroupID;
            parameters[2].Value = BBS_Forumsinfo.ParentID;
            parameters[3].Value = BBS_Forumsinfo.SortOrder;
            parameters[4].Value = BBS_Forumsinfo.ForumName;
            parameters[5].Value = BBS_Forumsinfo.Moderated;
            parameters[6].Value = BBS_Forumsinfo.TotalCategorys;
            parameters[7].Value = BBS_Forumsinfo.ForumDescription;
            parameters[8].Value = BBS_Forumsinfo.TodayPosts;
            parameters[9].Value = BBS_Forumsinfo.TotalThreads;
            parameters[10].Value = BBS_Forumsinfo.TotalPosts;
            parameters[11].Value = BBS_Forumsinfo.ForumUrl;
            parameters[12].Value = BBS_Forumsinfo.IsActive;
            parameters[13].Value = BBS_Forumsinfo.MostRecentThreadID;
            parameters[14].Value = BBS_Forumsinfo.MostRecentPostSubject;
            parameters[15].Value = BBS_Forumsinfo.MostRecentPostAuthor;
            // SqlDbType.DateTime cannot hold dates before 1753, so an unset DateTime.MinValue in
            // either date field makes the command fail.
            parameters[16].Value = BBS_Forumsinfo.MostRecentPostDate;
            parameters[17].Value = BBS_Forumsinfo.ForumRules;
            parameters[18].Value = BBS_Forumsinfo.ModerateNewThread;
            parameters[19].Value = BBS_Forumsinfo.ModerateNewPost;
            parameters[20].Value = BBS_Forumsinfo.DateCreated;
            parameters[21].Value = BBS_Forumsinfo.DisplayMode;
            return parameters;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_BBS_Forums GetInfoFromReader(SqlDataReader rdr)
        {
            // Each column is converted with ToString first, so a DBNull becomes "" before
            // DataConverter parses it. The result for null columns therefore depends on how CLng
            // and CDate handle an empty string.
            M_BBS_Forums Bbsinfo = new M_BBS_Forums();
            Bbsinfo.ForumID = DataConverter.CLng(rdr["ForumID"].ToString());
            Bbsinfo.GroupID = DataConverter.CLng(rdr["GroupID"].ToString());
            Bbsinfo.ParentID = DataConverter.CLng(rdr["ParentID"].ToString());
            Bbsinfo.SortOrder = DataConverter.CLng(rdr["SortOrder"].ToString());
            Bbsinfo.ForumName = rdr["ForumName"].ToString();
            Bbsinfo.Moderated = rdr["Moderated"].ToString();
            Bbsinfo.TotalCategorys = rdr["TotalCategorys"].ToString();
            Bbsinfo.ForumDescription = rdr["ForumDescription"].ToString();
            Bbsinfo.TodayPosts = DataConverter.CLng(rdr["TodayPosts"].ToString());
            Bbsinfo.TotalThreads = DataConverter.CLng(rdr["TotalThreads"].ToString());
            Bbsinfo.TotalPosts = DataConverter.CLng(rdr["TotalPosts"].ToString());
            Bbsinfo.ForumUrl = rdr["ForumUrl"].ToString();
            Bbsinfo.IsActive = DataConverter.CLng(rdr["IsActive"].ToString());
            Bbsinfo.MostRecentThreadID = DataConverter.CLng(rdr["MostRecentThreadID"].ToString());
            Bbsinfo.MostRecentPostSubject = rdr["MostRecentPostSubject"].ToString();
            Bbsinfo.MostRecentPostAuthor = rdr["MostRecentPostAuthor"].ToString();
            Bbsinfo.MostRecentPostDate = DataConverter.CDate(rdr["MostRecentPostDate"].ToString());
            Bbsinfo.ForumRules = rdr["ForumRules"].ToString();
            Bbsinfo.ModerateNewThread = DataConverter.CLng(rdr["ModerateNewThread"].ToString());
            Bbsinfo.ModerateNewPost = DataConverter.CLng(rdr["ModerateNewPost"].ToString());
            Bbsinfo.DateCreated = DataConverter.CDate(rdr["DateCreated"].ToString());
            Bbsinfo.DisplayMode = rdr["DisplayMode"].ToString();
            // The reader passed in is closed here, so no further rows can be read from it. This
            // mapper fits only single-row reads such as GetSelect.
            rdr.Close();
            rdr.Dispose();
            return Bbsinfo;
        }
        /// <summary>
        /// One entity is built per row, in the table's row order. The mapping repeats
        /// GetInfoFromReader's, so a column change has to be made in all three mappers.
        /// </summary>
        private static IList<M_BBS_Forums> GetListFromReader(DataTable Froumtable)
        {
            IList<M_BBS_Forums> ForumList = new List<M_BBS_Forums>();
            for (int i = 0; i < Froumtable.Rows.Count; i++)
            {
                M_BBS_Forums Bbsinfo = new M_BBS_Forums();
                Bbsinfo.ForumID = DataConverter.CLng(Froumtable.Rows[i]["ForumID"].ToString());
                Bbsinfo.GroupID = DataConverter.CLng(Froumtable.Rows[i]["GroupID"].ToString());
                Bbsinfo.ParentID = DataConverter.CLng(Froumtable.Rows[i]["ParentID"].ToString());
                Bbsinfo.SortOrder = DataConverter.CLng(Froumtable.Rows[i]["SortOrder"].ToString());
                Bbsinfo.ForumName = Froumtable.Rows[i]["ForumName"].ToString();
                Bbsinfo.Moderated = Froumtable.Rows[i]["Moderated"].ToString();
                Bbsinfo.TotalCategorys = Froumtable.Rows[i]["TotalCategorys"].ToString();
                Bbsinfo.ForumDescription = Froumtable.Rows[i]["ForumDescription"].ToString();
                Bbsinfo.TodayPosts = DataConverter.CLng(Froumtable.Rows[i]["TodayPosts"].ToString());
                Bbsinfo.TotalThreads = DataConverter.CLng(Froumtable.Rows[i]["TotalThreads"].ToString());
                Bbsinfo.TotalPosts = DataConverter.CLng(Froumtable.Rows[i]["TotalPosts"].ToString());
                Bbsinfo.ForumUrl = Froumtable.Rows[i]["ForumUrl"].ToString();
                Bbsinfo.IsActive = DataConverter.CLng(Froumtable.Rows[i]["IsActive"].ToString());
                Bbsinfo.MostRecentThreadID = DataConverter.CLng(Froumtable.Rows[i]["MostRecentThreadID"].ToString());
                Bbsinfo.MostRecentPostSubject = Froumtable.Rows[i]["MostRecentPostSubject"].ToString();
                Bbsinfo.MostRecentPostAuthor = Froumtable.Rows[i]["MostRecentPostAuthor"].ToString();
                Bbsinfo.MostRecentPostDate = DataConverter.CDate(Froumtable.Rows[i]["MostRecentPostDate"].ToString());
                Bbsinfo.ForumRules = Froumtable.Rows[i]["ForumRules"].ToString();
                Bbsinfo.ModerateNewThread = DataConverter.CLng(Froumtable.Rows[i]["ModerateNewThread"].ToString());
                Bbsinfo.ModerateNewPost = DataConverter.CLng(Froumtable.Rows[i]["ModerateNewPost"].ToString());
                Bbsinfo.DateCreated = DataConverter.CDate(Froumtable.Rows[i]["DateCreated"].ToString());
                Bbsinfo.DisplayMode = Froumtable.Rows[i]["DisplayMode"].ToString();
                ForumList.Add(Bbsinfo);
            }
            return ForumList;
        }
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private static M_BBS_Forums GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Forums Bbsinfo = new M_BBS_Forums();
            // Only the first row is mapped and later rows are ignored. An empty table returns the
            // default entity unchanged.
            if (Rowsinfo.Rows.Count > 0)
            {
                Bbsinfo.ForumID = DataConverter.CLng(Rowsinfo.Rows[0]["ForumID"].ToString());
                Bbsinfo.GroupID = DataConverter.CLng(Rowsinfo.Rows[0]["GroupID"].ToString());
                Bbsinfo.ParentID = DataConverter.CLng(Rowsinfo.Rows[0]["ParentID"].ToString());
                Bbsinfo.SortOrder = DataConverter.CLng(Rowsinfo.Rows[0]["SortOrder"].ToString());
                Bbsinfo.ForumName = Rowsinfo.Rows[0]["ForumName"].ToString();
                Bbsinfo.Moderated = Rowsinfo.Rows[0]["Moderated"].ToString();
                Bbsinfo.TotalCategorys = Rowsinfo.Rows[0]["TotalCategorys"].ToString();
                Bbsinfo.ForumDescription = Rowsinfo.Rows[0]["ForumDescription"].ToString();
                Bbsinfo.TodayPosts = DataConverter.CLng(Rowsinfo.Rows[0]["TodayPosts"].ToString());
                Bbsinfo.TotalThreads = DataConverter.CLng(Rowsinfo.Rows[0]["TotalThreads"].ToString());
                Bbsinfo.TotalPosts = DataConverter.CLng(Rowsinfo.Rows[0]["TotalPosts"].ToString());
                Bbsinfo.ForumUrl = Rowsinfo.Rows[0]["ForumUrl"].ToString();
                Bbsinfo.IsActive = DataConverter.CLng(Rowsinfo.Rows[0]["IsActive"].ToString());
                Bbsinfo.MostRecentThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["MostRecentThreadID"].ToString());
                Bbsinfo.MostRecentPostSubject = Rowsinfo.Rows[0]["MostRecentPostSubject"].ToString();
                Bbsinfo.MostRecentPostAuthor = Rowsinfo.Rows[0]["MostRecentPostAuthor"].ToString();
                Bbsinfo.MostRecentPostDate = DataConverter.CDate(Rowsinfo.Rows[0]["MostRecentPostDate"].ToString());
                Bbsinfo.ForumRules = Rowsinfo.Rows[0]["ForumRules"].ToString();
                Bbsinfo.ModerateNewThread = DataConverter.CLng(Rowsinfo.Rows[0]["ModerateNewThread"].ToString());
                Bbsinfo.ModerateNewPost = DataConverter.CLng(Rowsinfo.Rows[0]["ModerateNewPost"].ToString());
                Bbsinfo.DateCreated = DataConverter.CDate(Rowsinfo.Rows[0]["DateCreated"].ToString());
                Bbsinfo.DisplayMode = Rowsinfo.Rows[0]["DisplayMode"].ToString();
            }
            return Bbsinfo;
        }
        #endregion 公用方法
    }
}
