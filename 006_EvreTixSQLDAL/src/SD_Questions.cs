/*
 * Stores and reads exam questions in the ZL_Questions table through SqlHelper, mapping rows to and
 * from M_Questions. Writes use GetParameters to build one fixed parameter array that both the
 * insert and the update statements read by name. Single-row reads go through a SqlDataReader and
 * GetInfoFromReader, while list reads load a DataTable and convert it with GetSelByDataTable.
 * GetSelectByCondition builds its filter text at run time, and GetClassIDstr widens a class filter
 * to that class and every class found beneath it through SD_Exam_Class.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_Questions over SQL Server and holds no state of its own, so each call opens
    /// its own command through SqlHelper.
    /// </summary>
    public class SD_Questions : ID_Questions
    {

        public SD_Questions()
        {
        }

        public int GetInsert(M_Questions questions)
        {

            string sqlstr = @"INSERT INTO [dbo].[ZL_Questions] ([p_title],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[paper_Id],[p_Order]) VALUES (@p_title,@p_Difficulty,@p_Class,@p_Views,@p_Inputer,@p_Type,@p_Knowledge,@p_Answer,@p_Content,@p_CreateTime,@paper_Id,@p_Order);select @@IDENTITY";
            SqlParameter[] parms = GetParameters(questions);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, parms));

        }

        /// <summary>
        /// Overwrites every column of the row whose p_id equals questions.p_id, including p_Views
        /// and p_CreateTime, so callers must load the current values first or those columns are
        /// replaced with whatever the model holds.
        /// </summary>
        public bool GetUpdate(M_Questions questions)
        {

            string sqlstr = @"UPDATE [dbo].[ZL_Questions] SET [p_title] = @p_title,[p_Difficulty] = @p_Difficulty,[p_Class] = @p_Class,[p_Views] = @p_Views,[p_Inputer] = @p_Inputer,[p_Type] = @p_Type,[p_Knowledge] = @p_Knowledge,[p_Answer] = @p_Answer,[p_Content] = @p_Content,[p_CreateTime] = @p_CreateTime,[paper_Id]=@paper_Id,[p_Order]=@p_Order WHERE [p_id] = @p_id";
            SqlParameter[] parms = GetParameters(questions);
            return SqlHelper.ExecuteSql(sqlstr, parms);

        }


        /// <summary>
        /// Deletes the single question whose p_id matches and returns SqlHelper.ExecuteSql's
        /// result.
        /// </summary>
        public bool DeleteByGroupID(int p_id)
        {

            string sqlstr = @"DELETE FROM [dbo].[ZL_Questions] WHERE [p_id] = @p_id";

            SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[] {
                                   new System.Data.SqlClient.SqlParameter("@p_id",SqlDbType.Int,4)
            };

            parms[0].Value = p_id;

            return SqlHelper.ExecuteSql(sqlstr, parms);

        }

        /// <summary>
        /// Returns the question with this p_id, or a new blank M_Questions rather than null when no
        /// row matches, so callers must inspect the returned fields to tell a miss from a hit.
        /// </summary>
        public M_Questions GetSelect(int p_id)
        {

            string sqlstr = @"SELECT [p_id],[p_title],[p_Difficulty],[paper_Id],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_Order] FROM [dbo].[ZL_Questions] WHERE [p_id] = @p_id";

            SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[] {
                                   new System.Data.SqlClient.SqlParameter("@p_id",SqlDbType.Int,4)
            };

            parms[0].Value = p_id;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, parms))
            {
                // Only the first row is mapped, which is enough because p_id selects at most one
                // row; GetInfoFromReader also closes the reader before the using block ends.
                if (rdr.Read())
                {

                    return GetInfoFromReader(rdr);

                }
                else
                {
                    return new M_Questions();
                }
            }

        }

        /// <summary>
        /// Lists the questions attached to one paper, newest p_id first, and always returns a list
        /// rather than null.
        /// </summary>
        public List<M_Questions> GetSelectByPId(int questionsPId)
        {
            string sqlstr = @"SELECT [p_id],[p_title],[p_Difficulty],[paper_Id],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_Order] FROM [dbo].[ZL_Questions] WHERE [paper_Id] = @paper_Id order by p_id desc";

            SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[] {
                                   new System.Data.SqlClient.SqlParameter("@paper_Id",SqlDbType.Int,4)
            };

            parms[0].Value = questionsPId;

            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sqlstr, parms);
            List<M_Questions> mqlist = this.GetSelByDataTable(dt);
            // GetSelByDataTable already returns an empty list for an empty table, so this branch
            // only makes the non-null result explicit.
            if (mqlist != null && mqlist.Count > 0)
            {
                return mqlist;

            }
            else
            {
                return new List<M_Questions>();
            }
        }



        /// <summary>
        /// 根据标题和内容查到一道题
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <returns></returns>
         public M_Questions GetSelectByCon(string title, string content)
        {

            // LIKE treats the inputs as patterns: without % or _ supplied by the caller it acts as
            // an exact match on both title and content, and with several matches the highest p_id
            // wins.
            string sqlstr = @"SELECT [p_id],[p_title],[p_Difficulty],[paper_Id],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_Order] FROM [dbo].[ZL_Questions] WHERE [p_title] like @p_title AND [p_Content] like @p_Content order by p_id desc";


            SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[] {
                                   new System.Data.SqlClient.SqlParameter("@p_title",SqlDbType.NVarChar,255),
                                     new System.Data.SqlClient.SqlParameter("@p_Content",SqlDbType.NText)
            };

            parms[0].Value = title;
            parms[1].Value = content;


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlstr, parms))
            {
                // Only the first row of the descending order is returned, so among duplicates the
                // most recently inserted question is chosen.
                if (rdr.Read())
                {

                    return GetInfoFromReader(rdr);

                }
                else
                {
                    return new M_Questions();
                }
            }

        }

        /// <summary>
        /// Builds a filtered query over all columns; each argument of 0 or less drops its filter,
        /// so passing all zeros returns the whole table unsorted.
        /// </summary>
        public DataTable GetSelectByCondition(int nd, int tx, int order, int c_ids, int k_ids)
        {

            // The constant "1=1" lets every optional filter below be appended with a leading "
            // and" whether or not an earlier one was added.
            string sqlstr = @"SELECT * FROM [dbo].[ZL_Questions] WHERE 1=1";
            if (nd > 0)
            {
                sqlstr = sqlstr + " and p_Difficulty=" + nd;
            }
            if (tx > 0)
            {

                sqlstr = sqlstr + " and p_Type=" + tx;
            }
            // A class filter also matches all of its descendant classes; for example c_ids = 5
            // with a child 8 gives "p_Class in (5,8,8)", as traced at GetClassIDstr.
            if (c_ids > 0)
            {
                sqlstr = sqlstr + " and p_Class in (" + this.GetClassIDstr(c_ids) + ")";

            }
            //知识点
            if (k_ids > 0)
            {
                sqlstr = sqlstr + " and p_Knowledge=" + k_ids;

            }


            // Only 1 (by p_Views, most viewed first) and 2 (by p_CreateTime, newest first) add a
            // sort; any other positive value leaves the order to the database. Example: nd = 2, tx
            // = 0, order = 1 yields "... WHERE 1=1 and p_Difficulty=2 order by p_Views desc".
            if (order > 0)
            {
                if (order == 1)
                {
                    sqlstr = sqlstr + " order by p_Views desc";
                }
                else if (order == 2)
                {
                    sqlstr = sqlstr + " order by p_CreateTime desc";
                }
            }



            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);

        }

        /// <summary>
        /// Returns Cid followed by the ids of all its descendants, found depth first by asking
        /// SD_Exam_Class for the direct children of each class and recursing on each child.
        /// </summary>
        public string GetClassIDstr(int Cid)
        {
            string str = Cid.ToString();
            SD_Exam_Class myCss = new SD_Exam_Class();
            DataTable dt = myCss.GetSelectByC_ClassId(Cid);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                str = str + "," + dt.Rows[i]["C_id"].ToString();
                // The recursive call's result starts with the child's own id, so ids repeat: class
                // 5 with child 8, which has child 12, gives "5,8,8,12,12"; repeats do not change
                // what an IN list matches.
                string cstr=GetClassIDstr(DataConverter.CLng(dt.Rows[i]["C_id"].ToString()));
                if (cstr != "")
                {
                    str = str + "," + cstr;
                }

            }

            return str;

        }

        /// <summary>
        /// 获取所有的题目
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {

            // Returns every question as a DataTable, newest p_id first, with no paging, so the
            // full table is loaded in one call.
            string sqlstr = @"SELECT [p_id],[p_title],[p_Difficulty],[paper_Id],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_Order] FROM [dbo].[ZL_Questions] order by p_id desc";


            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);

        }



        /// <summary>
        /// 获取所有的题目
        /// </summary>
        /// <returns></returns>
        public List<M_Questions> SelectQuestions()
        {

            // Wraps Select_All and converts the table to models; the result is never null.
            DataTable dt = this.Select_All();

            List<M_Questions> mqlist = this.GetSelByDataTable(dt);
            if (mqlist != null && mqlist.Count > 0)
            {
                return mqlist;

            }
            else
            {
                return new List<M_Questions>();
            }
        }


        /// <summary>
        /// 获取指定的题目通过datatable
        /// </summary>
        /// <returns></returns>
        public DataTable SelectSession(string sessionid)
        {
            // A single trailing comma is removed first, so "3,7," becomes "3,7" before splitting.
            if (sessionid != "" && BaseClass.Right(sessionid, 1) == ",")
            {
                sessionid = BaseClass.Left(sessionid, sessionid.Length - 1);
            }
            if (sessionid != null && sessionid != "")
            {
                List<string> ids = new List<string>();
                // Each piece is trimmed and kept only if it parses as an int, then rewritten from
                // the parsed value; for example "3, 7,x" yields ids "3" and "7" and the clause "in
                // (3,7)", so only digits reach the SQL text.
                foreach (string id in sessionid.Split(','))
                {
                    int value;
                    if (int.TryParse(id.Trim(), out value))
                    {
                        ids.Add(value.ToString());
                    }
                }
                // If every piece failed to parse there is nothing to put in the IN list, which
                // could not be empty, so null is returned as in the empty-input case.
                if (ids.Count == 0)
                {
                    return null;
                }
                string sqlstr = @"SELECT [p_id],[p_title],[p_Difficulty],[paper_Id],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_Order] FROM [dbo].[ZL_Questions] where [p_id] in (" + string.Join(",", ids) + ")";


                return SqlHelper.ExecuteTable(CommandType.Text, sqlstr);

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据datatable返回题目
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<M_Questions> GetSelByDataTable(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Questions> iModel = new List<M_Questions>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Questions myqe = new M_Questions();
                    myqe.p_id = DataConverter.CLng(dr["p_id"]);
                    myqe.p_title = dr["p_title"].ToString();
                    myqe.p_CreateTime = DataConverter.CDate(dr["p_CreateTime"]);
                    myqe.p_Content = dr["p_Content"].ToString();

                    myqe.p_Answer = dr["p_Answer"].ToString();
                    myqe.p_Class = DataConverter.CLng(dr["p_Class"]);
                    myqe.p_Difficulty = DataConverter.CLng(dr["p_Difficulty"]);
                    myqe.p_Inputer = dr["p_inputer"].ToString();
                    myqe.p_Knowledge = DataConverter.CLng(dr["p_Knowledge"]);
                    myqe.p_Type = DataConverter.CLng(dr["p_type"]);
                    myqe.p_Views = DataConverter.CLng(dr["p_views"]);
                    myqe.Paper_Id = DataConverter.CLng(dr["paper_Id"]);
                    myqe.p_Order = DataConverter.CLng(dr["p_Order"]);
                    iModel.Add(myqe);

                }

                return iModel;
            }
            else
            {
                return new List<M_Questions>();
            }
        }

        /// <summary>
        /// Builds the thirteen parameters shared by GetInsert and GetUpdate; each Value index below
        /// must stay aligned with the position of its parameter in this array.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Questions Questionsinfo)
        {
            SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[] {
				new SqlParameter("@p_id",SqlDbType.Int,4),
				new SqlParameter("@p_title",SqlDbType.NVarChar,255),
				new SqlParameter("@p_Difficulty",SqlDbType.Int,4),
				new SqlParameter("@p_Class",SqlDbType.Int,4),
				new SqlParameter("@p_Views",SqlDbType.Int,4),
				new SqlParameter("@p_Inputer",SqlDbType.NVarChar,255),
				new SqlParameter("@p_Type",SqlDbType.Int,4),
				new SqlParameter("@p_Knowledge",SqlDbType.Int,4),
				new SqlParameter("@p_Answer",SqlDbType.NText),
				new SqlParameter("@p_Content",SqlDbType.NText),
				new SqlParameter("@p_CreateTime",SqlDbType.DateTime,8),
                new SqlParameter("@paper_Id",SqlDbType.Int,4),
                new SqlParameter("@p_Order",SqlDbType.Int)
                                        };


            parms[0].Value = Questionsinfo.p_id;
            parms[1].Value = Questionsinfo.p_title;
            parms[2].Value = Questionsinfo.p_Difficulty;
            parms[3].Value = Questionsinfo.p_Class;
            parms[4].Value = Questionsinfo.p_Views;
            parms[5].Value = Questionsinfo.p_Inputer;
            parms[6].Value = Questionsinfo.p_Type;
            parms[7].Value = Questionsinfo.p_Knowledge;
            parms[8].Value = Questionsinfo.p_Answer;
            parms[9].Value = Questionsinfo.p_Content;
            parms[10].Value = Questionsinfo.p_CreateTime;
            parms[11].Value = Questionsinfo.Paper_Id;
            parms[12].Value = Questionsinfo.p_Order;

            return parms;


        }

        /// <summary>
        /// Maps the reader's current row, so the caller must have called Read and got true; it then
        /// closes and disposes the reader, which leaves it unusable for any further rows.
        /// </summary>
        private static M_Questions GetInfoFromReader(SqlDataReader rdr)
        {
            M_Questions myp = new M_Questions();
            myp.p_id = DataConverter.CLng(rdr["p_id"].ToString());
            myp.p_title = rdr["p_title"].ToString();
            myp.p_Difficulty = DataConverter.CLng(rdr["p_Difficulty"].ToString());
            myp.p_Class = DataConverter.CLng(rdr["p_Class"].ToString());
            myp.p_Views = DataConverter.CLng(rdr["p_Views"].ToString());
            myp.p_Inputer = rdr["p_Inputer"].ToString();
            myp.p_Type = DataConverter.CLng(rdr["p_Type"].ToString());
            myp.p_Knowledge = DataConverter.CLng(rdr["p_Knowledge"]);
            myp.p_Answer = rdr["p_Answer"].ToString();
            myp.p_Content = rdr["p_Content"].ToString();
            myp.p_CreateTime = DataConverter.CDate(rdr["p_CreateTime"].ToString());

            myp.Paper_Id = DataConverter.CLng(rdr["paper_Id"]);
            myp.p_Order = DataConverter.CLng(rdr["p_Order"]);


            rdr.Close();
            rdr.Dispose();

            return myp;
        }

        /// <summary>
        /// Maps only the first row of the table and returns a blank M_Questions when the table has
        /// no rows; a null table throws.
        /// </summary>
        private static M_Questions GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Questions myp = new M_Questions();

            if (Rowsinfo.Rows.Count > 0)
            {
                myp.p_id = DataConverter.CLng(Rowsinfo.Rows[0]["p_id"].ToString());
                myp.p_title = Rowsinfo.Rows[0]["p_title"].ToString();
                myp.p_Difficulty = DataConverter.CLng(Rowsinfo.Rows[0]["p_Difficulty"].ToString());
                myp.p_Class = DataConverter.CLng(Rowsinfo.Rows[0]["p_Class"].ToString());
                myp.p_Views = DataConverter.CLng(Rowsinfo.Rows[0]["p_Views"].ToString());
                myp.p_Inputer = Rowsinfo.Rows[0]["p_Inputer"].ToString();
                myp.p_Type = DataConverter.CLng(Rowsinfo.Rows[0]["p_Type"].ToString());
                myp.p_Knowledge = DataConverter.CLng(Rowsinfo.Rows[0]["p_Knowledge"]);
                myp.p_Answer = Rowsinfo.Rows[0]["p_Answer"].ToString();
                myp.p_Content = Rowsinfo.Rows[0]["p_Content"].ToString();
                myp.p_CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["p_CreateTime"].ToString());

                myp.Paper_Id = DataConverter.CLng(Rowsinfo.Rows[0]["paper_Id"]);
                myp.p_Order = DataConverter.CLng(Rowsinfo.Rows[0]["p_Order"]);
            }
            return myp;
        }
    }
}
