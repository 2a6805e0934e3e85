/*
 * Reads and writes exam score records in the ZL_ScoreStatics table through the static SqlHelper
 * methods, plus one lookup of question rows in ZL_Exam_Sys_Questions. Single records come back as
 * M_ScoreStatics objects built by the private mappers; lists come back as DataTables, and the
 * max/min statistics come back as raw scalars. GetInsertUpdate first calls GetSelect by ID, then
 * chooses GetUpdate or GetInsert, and both of those take their parameters from the same
 * GetParameters builder. UpdateScore and the two Select_state queries share the ProfileScore flag:
 * 0 means not yet graded and 1 means graded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;


namespace EvreTix.SQLDAL
{
	public class SD_ScoreStatics:ID_ScoreStatics
    {
        //取值
        public M_ScoreStatics GetSelect(int ID)
        {
            string sql = "SELECT * FROM [dbo].[ZL_ScoreStatics] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int,4){ Value =ID}
			};
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader maps only the current row and closes the reader itself;
                    // the using block then disposes it again on exit.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing row yields an unpopulated model instead of null, so callers such
                    // as GetInsertUpdate check ID > 0 to detect absence.
                    return new M_ScoreStatics();
                }
            }
        }

        public DataTable GetSelect(string qids)
        {
            List<string> names = new List<string>();
            List<SqlParameter> param = new List<SqlParameter>();
            // A null qids value is treated as empty. Each comma piece is trimmed and parsed, and
            // pieces that are not integers are skipped, so "3, x,7" binds @qid0=3 and @qid1=7.
            foreach (string qid in (qids ?? "").Split(','))
            {
                int value;
                if (!int.TryParse(qid.Trim(), out value)) { continue; }
                // param.Count is used as the suffix so each placeholder name is unique and lines
                // up with its parameter in the list.
                names.Add("@qid" + param.Count);
                param.Add(new SqlParameter(names[names.Count - 1], value));
            }
            // With no valid IDs the clause becomes IN (NULL), which matches no rows, so an empty
            // table with the question columns is returned instead of malformed SQL.
            string sql = "SELECT * FROM [dbo].[ZL_Exam_Sys_Questions] WHERE [p_id] in (" + (names.Count > 0 ? string.Join(",", names) : "NULL") + ")";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param.ToArray());
        }

        public DataTable Select_All()
        {
            string sql = "SELECT * FROM [dbo].[ZL_ScoreStatics] order by id DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        //阅卷
        public DataTable Select_state()
        {
            // Lists ungraded submissions, meaning rows whose Answer is non-empty and whose
            // ProfileScore is 0; the Answer<>'' test also drops NULL answers. UpdateScore moves a
            // row from this list to Select_state1.
            string sql = "SELECT * FROM ZL_ScoreStatics where ProfileScore=0 and Answer<>'' order by id DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        //已阅试卷
        public DataTable Select_state1()
        {
            string sql = "SELECT * FROM ZL_ScoreStatics where ProfileScore=1 and Answer<>'' order by id DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        //根据试卷返回试卷内容
        public DataTable Select_PaperId(int paperid)
        {
            string sql = "SELECT * FROM ZL_ScoreStatics WHERE [PID]=@ID";
            SqlParameter[] param ={
                   new SqlParameter("@ID",paperid)
                                };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        //统计最高分
        public Object SelectMaxFraction(int id)
        {
            // The result is the highest Fraction for paper PID. If the paper has no rows the
            // aggregate is SQL NULL rather than a number, so callers must handle a null-like
            // result.
            string sql = "select max(Fraction) from ZL_ScoreStatics where [PID]=@ID";
            SqlParameter[] param ={
                   new SqlParameter("@ID",id)
                                };
            return SqlHelper.ExecuteScalar(CommandType.Text, sql, param);
        }

        //统计最低分
        public Object SelectMinFraction(int id)
        {
            string sql = "select min(Fraction) from ZL_ScoreStatics where [PID]=@ID";
            SqlParameter[] param ={
                   new SqlParameter("@ID",id)
                                };
            return SqlHelper.ExecuteScalar(CommandType.Text, sql, param);
        }

        //个人成绩
        public DataTable SelectByName(int name)
        {
            // Despite its name, the int argument is matched against UserID, and all of that user's
            // records are returned, graded or not.
            string sql = "select * from ZL_ScoreStatics where [UserID]=@UserID order by ID DESC";
            SqlParameter[] param ={
                   new SqlParameter("@UserID",name)
                                };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        //个人成绩
        public DataTable SelectScoreByName(int name)
        {
            // Same as SelectByName, but it keeps only graded rows (ProfileScore=1).
            string sql = "select * from ZL_ScoreStatics where [UserID]=@UserID and ProfileScore=1  order by ID DESC";
            SqlParameter[] param ={
                   new SqlParameter("@UserID",name)
                                };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        //修改分数
        public bool UpdateScore(int sid, double score, string admin)
        {
            // Writes the grade and sets ProfileScore=1 in one statement, which marks the row as
            // graded. A null admin is sent as DBNull.
            string sql = "update ZL_ScoreStatics set ProfileScore=1,Fraction=@Fraction,GraderWill=@GraderWill where ID=@ID";
            SqlParameter[] param ={
                   new SqlParameter("@Fraction",score),
                   new SqlParameter("@GraderWill",(object)admin ?? DBNull.Value),
                   new SqlParameter("@ID",sid)
                                };
            return SqlHelper.ExecuteSql(sql, param);
        }


        //插入或更新
        public int GetInsertUpdate(EvreTix.Model.M_ScoreStatics mstatics)
        {
            // Upsert keyed on mstatics.ID. If a row exists, every column is overwritten and the
            // same ID is returned, or 0 if the update fails. Otherwise a new row is inserted and
            // its generated identity is returned.
            M_ScoreStatics model = GetSelect(mstatics.ID);
            if (model != null && model.ID > 0)
            {
                bool flag = GetUpdate(mstatics);
                if (flag) { return mstatics.ID; }
                else { return 0; }
            }
            else { return GetInsert(mstatics); }
        }

        public bool DeleteScoreStatics(int sid)
        {
            string sql = "delete from ZL_ScoreStatics where ID=@ID";
            SqlParameter[] param ={
                   new SqlParameter("@ID",sid)
                                };
            return SqlHelper.ExecuteSql(sql, param);
        }

        public int GetInsert(M_ScoreStatics scorestatics)
        {
            // The INSERT leaves ID to the database, and the trailing select @@IDENTITY returns the
            // generated value. The @ID parameter from GetParameters is bound but not referenced in
            // this statement.
            string sql = "INSERT INTO [dbo].[ZL_ScoreStatics] ([CourseID],[PID],[UserID],[Fraction],[ExamTime],[ErrorID],[QuestionIDs],[Answer],[ProfileScore],[GraderWill]) VALUES (@CourseID,@PID,@UserID,@Fraction,@ExamTime,@ErrorID,@QuestionIDs,@Answer,@ProfileScore,@GraderWill);select @@IDENTITY";
            SqlParameter[] param = GetParameters(scorestatics);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
        public bool GetUpdate(M_ScoreStatics scorestatics)
        {
            // Every column is overwritten from the model, so fields left unset on scorestatics
            // replace the stored values.
            string sql = "UPDATE [dbo].[ZL_ScoreStatics] SET [CourseID] = @CourseID,[PID] = @PID,[UserID] = @UserID,[Fraction] = @Fraction,[ExamTime] = @ExamTime,[ErrorID] = @ErrorID,[QuestionIDs] = @QuestionIDs,[Answer] = @Answer,[ProfileScore] = @ProfileScore,[GraderWill] = @GraderWill WHERE [ID] = @ID";
            SqlParameter[] param = GetParameters(scorestatics);
            return SqlHelper.ExecuteSql(sql, param);
        }
        public bool DeleteByGroupID(int ID)
        {
            // Deletes the single row with this ID, the same statement DeleteScoreStatics runs.
            string sql = "DELETE FROM [dbo].[ZL_ScoreStatics] WHERE [ID] = @ID";
            SqlParameter[] param = new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int,4){Value = ID}			};
            return SqlHelper.ExecuteSql(sql, param);
        }
        private static SqlParameter[] GetParameters(M_ScoreStatics ScoreStaticsinfo)
        {
            // Builds all eleven parameters in a fixed set so the INSERT and UPDATE statements can
            // share it. Each statement references only the names it needs. Typed sizes such as
            // 250, 500 and 50 cap the text values sent for QuestionIDs, Answer and GraderWill.
            SqlParameter[] param = new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int,4){Value = ScoreStaticsinfo.ID},
				new SqlParameter("@CourseID", SqlDbType.Int,4){Value = ScoreStaticsinfo.CourseID},
				new SqlParameter("@PID", SqlDbType.Int,4){Value = ScoreStaticsinfo.PID},
				new SqlParameter("@UserID", SqlDbType.Int,4){Value = ScoreStaticsinfo.UserID},
				new SqlParameter("@Fraction", SqlDbType.Float){Value = ScoreStaticsinfo.Fraction},
				new SqlParameter("@ExamTime", SqlDbType.DateTime,8){Value = ScoreStaticsinfo.ExamTime},
				new SqlParameter("@ErrorID", SqlDbType.Int,4){Value = ScoreStaticsinfo.ErrorID},
				new SqlParameter("@QuestionIDs", SqlDbType.NVarChar,250){Value = ScoreStaticsinfo.QuestionIDs},
				new SqlParameter("@Answer", SqlDbType.NVarChar,500){Value = ScoreStaticsinfo.Answer},
				new SqlParameter("@ProfileScore", SqlDbType.Float){Value = ScoreStaticsinfo.ProfileScore},
				new SqlParameter("@GraderWill", SqlDbType.NVarChar,50){Value = ScoreStaticsinfo.GraderWill}			};
            return param;
        }

        private static M_ScoreStatics GetInfoFromReader(SqlDataReader rdr)
        {
            M_ScoreStatics info = new M_ScoreStatics();
            // Each column is read through ToString and then converted by DataConverter, so
            // conversion of DBNull or odd values depends on those helpers. Text columns are copied
            // as strings.
            info.ID = DataConverter.CLng(rdr["ID"].ToString());
            info.CourseID = DataConverter.CLng(rdr["CourseID"].ToString());
            info.PID = DataConverter.CLng(rdr["PID"].ToString());
            info.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            info.Fraction = DataConverter.CDouble(rdr["Fraction"].ToString());
            info.ExamTime = DataConverter.CDate(rdr["ExamTime"].ToString());
            info.ErrorID = DataConverter.CLng(rdr["ErrorID"].ToString());
            info.QuestionIDs = rdr["QuestionIDs"].ToString();
            info.Answer = rdr["Answer"].ToString();
            info.ProfileScore = DataConverter.CDouble(rdr["ProfileScore"].ToString());
            info.GraderWill = rdr["GraderWill"].ToString();
            // The reader is closed here, so no further rows can be read after the first record is
            // mapped.
            rdr.Close();
            rdr.Dispose();
            return info;
        }
        private static M_ScoreStatics GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_ScoreStatics info = new M_ScoreStatics();
            // Only the first row is mapped. An empty table returns the unpopulated model, which
            // matches GetSelect's behaviour when no row is found.
            if (Rowsinfo.Rows.Count > 0)
            {
                info.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                info.CourseID = DataConverter.CLng(Rowsinfo.Rows[0]["CourseID"].ToString());
                info.PID = DataConverter.CLng(Rowsinfo.Rows[0]["PID"].ToString());
                info.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                info.Fraction = DataConverter.CDouble(Rowsinfo.Rows[0]["Fraction"].ToString());
                info.ExamTime = DataConverter.CDate(Rowsinfo.Rows[0]["ExamTime"].ToString());
                info.ErrorID = DataConverter.CLng(Rowsinfo.Rows[0]["ErrorID"].ToString());
                info.QuestionIDs = Rowsinfo.Rows[0]["QuestionIDs"].ToString();
                info.Answer = Rowsinfo.Rows[0]["Answer"].ToString();
                info.ProfileScore = DataConverter.CDouble(Rowsinfo.Rows[0]["ProfileScore"].ToString());
                info.GraderWill = Rowsinfo.Rows[0]["GraderWill"].ToString();
            }
            return info;
        }
    }
}
