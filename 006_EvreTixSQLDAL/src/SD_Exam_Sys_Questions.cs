/*
 * Reads and writes rows of the ZL_Exam_Sys_Questions exam question table through SqlHelper and
 * maps each row to an M_Exam_Sys_Questions model. Inserts and updates share one positional
 * parameter array from GetParameters. Single-row reads go through GetInfoFromReader, and list
 * reads go through GetSelByDataTable. Most list queries keep only top-level rows, those whose
 * parentId is null or not positive, while Select_ParentId fetches the rows attached to a given
 * parent. Comma-separated id lists pass through ToIdList before they are placed in an IN clause,
 * and a class filter is widened to the class's descendants by GetClassIDstr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
    public class SD_Exam_Sys_Questions : EvreTix.IDAL.ID_Exam_Sys_Questions
    {
        public SD_Exam_Sys_Questions()
        {
        }

        /// <summary>
        ///执行插入操作。
        /// </summary>
        public int GetInsert(M_Exam_Sys_Questions questions)
        {
           // The trailing select @@IDENTITY runs in the same batch, so ExecuteScalar returns the
           // identity value generated by this insert, and ObjectToInt32 turns it into the returned
           // new p_id.
           string sqlstr="INSERT INTO [dbo].[ZL_Exam_Sys_Questions] ([p_title],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[Paper_Id],[p_Order],[p_Shipin],[p_Optioninfo],[p_ChoseNum],[p_shuming],[p_defaultScores],[IsToShare],[parentId]) VALUES (@p_title,@p_Difficulty,@p_Class,@p_Views,@p_Inputer,@p_Type,@p_Knowledge,@p_Answer,@p_Content,@p_CreateTime,@Paper_Id,@p_Order,@p_Shipin,@p_Optioninfo,@p_ChoseNum,@p_shuming,@p_defaultScores,@IsToShare,@parentId);select @@IDENTITY";
		   SqlParameter[] Paramers = GetParameters(questions);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, Paramers));
        }
        /// <summary>
        ///执行更新操作。
        /// </summary>
		public bool GetUpdate(M_Exam_Sys_Questions questions)
        {
            // Every column is overwritten from the model, including p_Views and p_CreateTime, so a
            // caller should load the row first (for example with GetSelect) and change only what
            // it needs. The row is matched by the model's p_id.
            string sqlstr="UPDATE [dbo].[ZL_Exam_Sys_Questions] SET [p_title] = @p_title,[p_Difficulty] = @p_Difficulty,[p_Class] = @p_Class,[p_Views] = @p_Views,[p_Inputer] = @p_Inputer,[p_Type] = @p_Type,[p_Knowledge] = @p_Knowledge,[p_Answer] = @p_Answer,[p_Content] = @p_Content,[p_CreateTime] = @p_CreateTime,[Paper_Id] = @Paper_Id,[p_Order] = @p_Order,[p_Shipin] = @p_Shipin,[p_Optioninfo] = @p_Optioninfo,[p_ChoseNum] = @p_ChoseNum,[p_shuming] = @p_shuming,[p_defaultScores]=@p_defaultScores,[IsToShare]=@IsToShare,[parentId]=@parentId WHERE [p_id] = @p_id";
			SqlParameter[] Paramers = GetParameters(questions);
            return SqlHelper.ExecuteSql(sqlstr, Paramers);
        }

		/// <summary>
        ///执行删除操作。
        /// </summary>
        public bool DeleteByGroupID(int p_id)
        {
            // Only this row is removed; rows whose parentId points to it are not touched by this
            // statement.
            string sqlstr ="DELETE FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_id] = @p_id";
            SqlParameter[] Paramers = new SqlParameter[]{new SqlParameter("@p_id", SqlDbType.Int, 4)};
            Paramers[0].Value = p_id;
            return SqlHelper.ExecuteSql(sqlstr, Paramers);
        }
        /// <summary>
        /// 读取值
        /// </summary>
		public M_Exam_Sys_Questions GetSelect(int p_id)
        {
            string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_id] = @p_id";
            SqlParameter[] Paramers = new SqlParameter[]{new SqlParameter("@p_id", SqlDbType.Int, 4)};
            Paramers[0].Value = p_id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text,sqlstr,Paramers))
            {
                // Only the first matching row is mapped. When nothing matches, a freshly
                // constructed model is returned instead of null, so callers must inspect its
                // fields rather than test for null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Exam_Sys_Questions();
            }
        }
        /// <summary>
        /// 根据ParentId获取对应的父级题目
        /// </summary>
        /// <param name="parentid"></param>
        /// <returns></returns>
        public DataTable Select_ParentId(int parentid)
        {
            // Returns the rows whose parentId equals the given id, that is, the questions attached
            // under that parent; the top-level filter used by the other queries is absent here.
            string sql = "SELECT * FROM ZL_Exam_Sys_Questions WHERE parentId=@parentId";
            SqlParameter[] parameter = new SqlParameter[]{new SqlParameter("@parentId",parentid)};
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameter);
        }

        public M_Exam_Sys_Questions GetSelectByCon(string title, string content)
        {
            // LIKE gets the values exactly as passed; no % is added, so without wildcards from the
            // caller this matches whole values only. Only top-level rows are searched, newest
            // first, so the result is the matching row with the highest p_id, or an empty model
            // when none match.
            string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_title] like @p_title AND [p_Content] like @p_Content AND (parentId <=0 OR parentId is null) order by p_id desc";
            SqlParameter[] Paramers = new SqlParameter[2];
            Paramers[0] = new SqlParameter("@p_title", SqlDbType.NVarChar, 255);
            Paramers[0].Value = title;
            Paramers[1] = new SqlParameter("@p_Content", SqlDbType.NText);
            Paramers[1].Value = content;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, Paramers))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Exam_Sys_Questions();
            }
        }
        public M_Exam_Sys_Questions GetSelectByShipin(string title, string shipin)
        {
            // Same lookup as GetSelectByCon, but the second condition matches p_Shipin instead of
            // p_Content.
            string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_title] like @p_title AND [p_Shipin] like @p_Shipin AND (parentId <=0 OR parentId is null) order by p_id desc";
            SqlParameter[] Paramers = new SqlParameter[2];
            Paramers[0] = new SqlParameter("@p_title", SqlDbType.NVarChar, 255);
            Paramers[0].Value = title;
            Paramers[1] = new SqlParameter("@p_Shipin", SqlDbType.NVarChar, 255);
            Paramers[1].Value = shipin;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, Paramers))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Exam_Sys_Questions();
            }
        }
        public DataTable GetSelectByCondition(int nd,int tx,int order,int c_ids,int k_ids)
        {
            // WHERE 1=1 lets each optional filter be appended with a leading 'and'. Every filter
            // argument is an int, so only its decimal text is appended, and a filter is skipped
            // when its argument is zero or negative.
            string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE 1=1 AND (parentId <=0 OR parentId is null)";
            if (nd > 0)
            {
                sqlstr += " and p_Difficulty=" + nd.ToString();
            }
            if (tx > 0)
            {
                sqlstr += " and p_Type=" + tx.ToString();
            }
            if (c_ids > 0)
            {
                // The class id expands to the class plus all its descendants, for example 'p_Class
                // in (5,7,7)' for class 5 with a single child 7.
                sqlstr += " and p_Class in (" + GetClassIDstr(c_ids) + ")";
            }
            if (k_ids > 0)
            {
                sqlstr += " and p_Knowledge=" + k_ids.ToString();
            }
            // order 1 sorts by views and 2 by creation time, both descending; any other value
            // leaves the rows unordered. Example: nd=2, tx=0, c_ids=0, k_ids=3, order=2 gives '...
            // and p_Difficulty=2 and p_Knowledge=3 order by p_CreateTime desc'.
            if (order > 0)
            {
                if (order == 1)
                {
                    sqlstr += " order by p_Views desc";
                }
                else if (order == 2)
                {
                    sqlstr += " order by p_CreateTime desc";
                }
            }            
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);
        }
        #region 子类
        /// <summary>
        /// 根据父ClassID,递归获取子类字符串
        /// </summary>
        /// <param name="Cid"></param>
        /// <returns></returns>
        public string GetClassIDstr(int Cid)
        {
            // The result starts with Cid itself. For each direct child returned by SD_Exam_Class,
            // it adds the child id and then the child's own result, which again begins with that
            // id. Trace: class 5 has child 7, and 7 has child 9. The call for 9 gives '9', the
            // call for 7 gives '7,9,9', and the outer result is '5,7,7,9,9'. Repeated ids don't
            // change an IN match. Each level issues one query per class visited.
            string ccids = Cid.ToString();
            SD_Exam_Class exam_class = new SD_Exam_Class();
            DataTable dt = exam_class.GetSelectByC_ClassId(Cid);            
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ccids = ccids + "," + dt.Rows[i]["C_id"].ToString();
                string child = GetClassIDstr(DataConverter.CLng(dt.Rows[i]["C_id"].ToString()));
                if (child != "")
                {
                    ccids = ccids +"," + child;
                }
            }
            return ccids;
              
        }
        #endregion
        /// <summary>
        /// 应用程序中的左侧栏中的 试题库管理 所用到的查询方法，查询出来的结果会在 试题库管理-》查看试题 中显示
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
             // Lists every top-level question, newest p_id first; SelectQuestions converts this
             // table into models.
             string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE (parentId <=0 OR parentId is null) order by p_id desc";
             return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);
        }
        public System.Data.DataTable Select_ids(string ids)
        {
            // ToIdList reduces ids to plain integers before they are spliced into the IN list, so
            // non-numeric tokens are dropped.
            string sqlstr = "SELECT * FROM  [dbo].[ZL_Exam_Sys_Questions] WHERE p_id IN (" + ToIdList(ids) + ") AND (parentId <=0 OR parentId is null)";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);
        }
        public DataTable Select_Type(int type,int num, int Classid)
        {
            // num is an int, so TOP receives only a number. order by newid() shuffles the rows, so
            // each call returns a random selection of up to num top-level questions of that type
            // in exactly that class; descendant classes are not included.
            string sqlstr = "SELECT Top " + num + " * FROM ZL_Exam_Sys_Questions WHERE p_Type=@p_Type AND p_Class=@p_Class  AND (parentId <=0 OR parentId is null) order by newid()";
            SqlParameter[] parameter = new SqlParameter[] {new SqlParameter("@p_Type", type), new SqlParameter("@p_Class",Classid) };
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, parameter);
        }

        public List<M_Exam_Sys_Questions> SelectQuestions()
        {
            DataTable dt = Select_All();
            List<M_Exam_Sys_Questions> list = GetSelByDataTable(dt);
            // GetSelByDataTable already returns an empty list for a null or empty table, so the
            // value returned here is never null.
            if (list != null && list.Count > 0)
            {
                return list;
            }
            return new List<M_Exam_Sys_Questions>();
        }  
        /// <summary>
        /// 读取值
        /// </summary>
        public DataTable SelectSession(string sessionid)
        {
            // One trailing comma is removed first, so '4,8,' becomes '4,8'. An empty string skips
            // the query and yields null rather than an empty table.
            if (sessionid != "" && BaseClass.Right(sessionid, 1) == ",")
            {
                sessionid =  BaseClass.Left(sessionid, sessionid.Length - 1);
            }
            if (sessionid != null && sessionid != "")
            {
                string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] where [p_id] in (" + ToIdList(sessionid) + ") AND (parentId <=0 OR parentId is null)";
                return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);
            }
            return null;
        }
        /// <summary>
        /// 只保留逗号分隔的整数ID
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Null or empty input is returned unchanged. Otherwise each comma-separated token is
            // trimmed and kept only if it parses as an int, then rewritten in plain form: ' 3,
            // x,012,' gives '3,12'.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            List<string> idlist = new List<string>();
            foreach (string id in ids.Split(','))
            {
                int value;
                if (int.TryParse(id.Trim(), out value))
                {
                    idlist.Add(value.ToString());
                }
            }
            return string.Join(",", idlist.ToArray());
        }
/// <summary>
        /// 查询登录者的所有试题
        /// </summary>
/// <returns></returns>
        public List<M_Exam_Sys_Questions> SelectByInputer(string adminName,int IsToShare)
        {
            // Returns the admin's own questions plus every row whose IsToShare equals the given
            // value, newest first. Unlike the other list queries there is no parentId filter, so
            // child rows are included.
            string sqlstr = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_Inputer]=@p_Inputer OR IsToShare=@IsToShare order by p_id DESC";
            SqlParameter[] parameter = new SqlParameter[] { new SqlParameter("@p_Inputer", adminName), new SqlParameter("@IsToShare", IsToShare) };            
            DataTable dt=SqlHelper.ExecuteTable(CommandType.Text, sqlstr, parameter);

            List<M_Exam_Sys_Questions> listModel = GetSelByDataTable(dt);
            if (listModel != null && listModel.Count > 0)
            {
                return listModel;
            }
            return new List<M_Exam_Sys_Questions>();
        }

        private List<M_Exam_Sys_Questions> GetSelByDataTable(DataTable dt)
        {
            // Each row is mapped field by field. DataRow column lookup by name is
            // case-insensitive, so spellings such as 'p_inputer' and 'P_shuming' still resolve to
            // their columns.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Exam_Sys_Questions> datalist = new List<M_Exam_Sys_Questions>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Exam_Sys_Questions info = new M_Exam_Sys_Questions();
                    info.p_id = DataConverter.CLng(dr["p_id"]);
                    info.p_title = dr["p_title"].ToString();
                    info.p_CreateTime = DataConverter.CDate(dr["p_CreateTime"]);
                    info.p_Content = dr["p_Content"].ToString();
                    info.p_Answer = dr["p_Answer"].ToString();
                    info.p_Class = DataConverter.CLng(dr["p_Class"]);
                    info.p_Difficulty = DataConverter.CLng(dr["p_Difficulty"]);
                    info.p_Inputer = dr["p_inputer"].ToString();
                    info.p_Knowledge = DataConverter.CLng(dr["p_Knowledge"]);
                    info.p_Type = DataConverter.CLng(dr["p_type"]);
                    info.p_Views = DataConverter.CLng(dr["p_views"]);
                    info.Paper_Id = DataConverter.CLng(dr["paper_Id"]);
                    info.p_Order = DataConverter.CLng(dr["p_Order"]);
                    info.p_Shipin = dr["p_Shipin"].ToString();
                    info.p_shuming = dr["P_shuming"].ToString();
                    info.p_defaultScores = DataConverter.CFloat(dr["p_defaultScores"]);
                    info.IsToShare = DataConverter.CLng(dr["IsToShare"]);
                    info.p_Optioninfo = dr["p_Optioninfo"].ToString();
                    info.p_ChoseNum = DataConverter.CLng(dr["p_ChoseNum"]);
                    datalist.Add(info);
                }
                return datalist;
            }
            return new List<M_Exam_Sys_Questions>();
        }

        //添加参数
        private static SqlParameter[] GetParameters(M_Exam_Sys_Questions Questionsinfo)
        {
            // The order of this array is the contract: values are assigned below by index, so
            // adding or moving a parameter means changing both lists together. Index 0 is @p_id,
            // which GetUpdate's WHERE clause uses.
            SqlParameter[] parameter = new SqlParameter[]{
					new SqlParameter("@p_id", SqlDbType.Int, 4),
                    new SqlParameter("@p_title", SqlDbType.NVarChar,255),
                    new SqlParameter("@p_Difficulty", SqlDbType.Int, 4),
                    new SqlParameter("@p_Class", SqlDbType.Int, 4),
                    new SqlParameter("@p_Views", SqlDbType.Int, 4),
                    new SqlParameter("@p_Inputer", SqlDbType.NVarChar, 255),
                    new SqlParameter("@p_Type", SqlDbType.Int, 4),
                    new SqlParameter("@p_Knowledge", SqlDbType.Int, 4),
                    new SqlParameter("@p_Answer", SqlDbType.NText),
                    new SqlParameter("@p_Content", SqlDbType.NText),
                    new SqlParameter("@p_CreateTime", SqlDbType.DateTime, 8),
                    new SqlParameter("@Paper_Id", SqlDbType.Int, 4),
                    new SqlParameter("@p_Order", SqlDbType.Int, 4),
                    new SqlParameter("@p_Shipin", SqlDbType.NVarChar,255),
                    new SqlParameter("@p_Optioninfo", SqlDbType.NVarChar,1000),
                    new SqlParameter("@p_ChoseNum", SqlDbType.Int,4),
                    new SqlParameter("@p_shuming", SqlDbType.VarChar,255),
                    new SqlParameter("@p_defaultScores", SqlDbType.Float),
            		new SqlParameter("@IsToShare", SqlDbType.Int, 4),
                    new SqlParameter("@parentId",SqlDbType.Int,4)
			};	
            				
            parameter[0].Value = Questionsinfo.p_id;
            parameter[1].Value = Questionsinfo.p_title;
            parameter[2].Value = Questionsinfo.p_Difficulty;
            parameter[3].Value = Questionsinfo.p_Class;
            parameter[4].Value = Questionsinfo.p_Views;
            parameter[5].Value = Questionsinfo.p_Inputer;
            parameter[6].Value = Questionsinfo.p_Type;
            parameter[7].Value = Questionsinfo.p_Knowledge;
            parameter[8].Value = Questionsinfo.p_Answer;
            parameter[9].Value = Questionsinfo.p_Content;
            parameter[10].Value = Questionsinfo.p_CreateTime;
            parameter[11].Value = Questionsinfo.Paper_Id;
            parameter[12].Value = Questionsinfo.p_Order;
            parameter[13].Value = Questionsinfo.p_Shipin;
            parameter[14].Value = Questionsinfo.p_Optioninfo;
            parameter[15].Value = Questionsinfo.p_ChoseNum;
            parameter[16].Value = Questionsinfo.p_shuming;
            parameter[17].Value = Questionsinfo.p_defaultScores;
            parameter[18].Value = Questionsinfo.IsToShare;
            parameter[19].Value = Questionsinfo.parentId;
            return parameter;
        }
        //读取值
        private static M_Exam_Sys_Questions GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the reader's current row, then closes and disposes the reader, so a caller gets
            // exactly one row and must not read from the reader afterwards.
            M_Exam_Sys_Questions questionsinfo = new M_Exam_Sys_Questions();
            questionsinfo.p_id = DataConverter.CLng(rdr["p_id"].ToString());
            questionsinfo.p_title = rdr["p_title"].ToString();
            questionsinfo.p_Difficulty = DataConverter.CLng(rdr["p_Difficulty"].ToString());
            questionsinfo.p_Class = DataConverter.CLng(rdr["p_Class"].ToString());
            questionsinfo.p_Views = DataConverter.CLng(rdr["p_Views"].ToString());
            questionsinfo.p_Inputer = rdr["p_Inputer"].ToString();
            questionsinfo.p_Type = DataConverter.CLng(rdr["p_Type"].ToString());
            questionsinfo.p_Knowledge = DataConverter.CLng(rdr["p_Knowledge"].ToString());
            questionsinfo.p_Answer = rdr["p_Answer"].ToString();
            questionsinfo.p_Content = rdr["p_Content"].ToString();
            questionsinfo.p_CreateTime = DataConverter.CDate(rdr["p_CreateTime"].ToString());
            questionsinfo.Paper_Id = DataConverter.CLng(rdr["Paper_Id"].ToString());
            questionsinfo.p_Order = DataConverter.CLng(rdr["p_Order"].ToString());
            questionsinfo.p_Shipin = rdr["p_Shipin"].ToString();
            questionsinfo.p_Optioninfo = rdr["p_Optioninfo"].ToString();
            questionsinfo.p_ChoseNum = DataConverter.CLng(rdr["p_ChoseNum"].ToString());
            questionsinfo.p_shuming = rdr["p_shuming"].ToString();
            questionsinfo.p_defaultScores = DataConverter.CFloat(rdr["p_defaultScores"].ToString());
            questionsinfo.IsToShare = DataConverter.CLng(rdr["IsToShare"]);
            questionsinfo.parentId = DataConverter.CLng(rdr["parentId"]);
            rdr.Close();
            rdr.Dispose();
            return questionsinfo;
        }
        /// <summary>
        /// 加载Model
        /// </summary>
        private static M_Exam_Sys_Questions GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Exam_Sys_Questions questionsinfo = new M_Exam_Sys_Questions();
            // Only the first row is mapped; an empty table yields a freshly constructed model.
            if (Rowsinfo.Rows.Count > 0)
            {
                questionsinfo.p_id = DataConverter.CLng(Rowsinfo.Rows[0]["p_id"].ToString());
                questionsinfo.p_title = Rowsinfo.Rows[0]["p_title"].ToString();
                questionsinfo.p_Difficulty = DataConverter.CLng(Rowsinfo.Rows[0]["p_Difficulty"].ToString());
                questionsinfo.p_Class = DataConverter.CLng(Rowsinfo.Rows[0]["p_Class"].ToString());
                questionsinfo.p_Views = DataConverter.CLng(Rowsinfo.Rows[0]["p_Views"].ToString());
                questionsinfo.p_Inputer = Rowsinfo.Rows[0]["p_Inputer"].ToString();
                questionsinfo.p_Type = DataConverter.CLng(Rowsinfo.Rows[0]["p_Type"].ToString());
                questionsinfo.p_Knowledge = DataConverter.CLng(Rowsinfo.Rows[0]["p_Knowledge"].ToString());
                questionsinfo.p_Answer = Rowsinfo.Rows[0]["p_Answer"].ToString();
                questionsinfo.p_Content = Rowsinfo.Rows[0]["p_Content"].ToString();
                questionsinfo.p_CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["p_CreateTime"].ToString());
                questionsinfo.Paper_Id = DataConverter.CLng(Rowsinfo.Rows[0]["Paper_Id"].ToString());
                questionsinfo.p_Order = DataConverter.CLng(Rowsinfo.Rows[0]["p_Order"].ToString());
                questionsinfo.p_Shipin = Rowsinfo.Rows[0]["p_Shipin"].ToString();
                questionsinfo.p_Optioninfo = Rowsinfo.Rows[0]["p_Optioninfo"].ToString();
                questionsinfo.p_ChoseNum = DataConverter.CLng(Rowsinfo.Rows[0]["p_ChoseNum"].ToString());
                questionsinfo.p_shuming = Rowsinfo.Rows[0]["p_shuming"].ToString();
                questionsinfo.p_defaultScores = DataConverter.CFloat(Rowsinfo.Rows[0]["p_defaultScores"]);
                questionsinfo.IsToShare = DataConverter.CLng(Rowsinfo.Rows[0]["IsToShare"]);
                questionsinfo.parentId = DataConverter.CLng(Rowsinfo.Rows[0]["parentId"]);
            }
            return questionsinfo;
        }
    }
}
