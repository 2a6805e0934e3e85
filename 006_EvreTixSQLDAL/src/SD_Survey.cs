/*
 * Reads and writes survey data in SQL Server: surveys in ZL_Survey, their questions in
 * ZL_Question, answers in ZL_Answer and submission records in ZL_Answer_Recode. Each method builds
 * a typed SqlParameter array and hands it to SqlHelper with either inline SQL or a stored
 * procedure name, and the class itself keeps no connection or other state between calls. Inserts
 * and the survey delete go through stored procedures, while lookups, counts and the two updates
 * use inline SQL. Private helpers map model objects to parameter arrays and reader rows back to
 * models, and questions are ordered and navigated by their OrderID.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Every member of ID_Survey is implemented explicitly, so these methods can only be called
	/// through an ID_Survey reference, never through a variable typed as SD_Survey.
	/// </summary>
	public class SD_Survey : ID_Survey
	{
		#region 问卷调查
		/// <summary>
		/// All nine survey fields, including SurveyID and CreateDate, are sent to PR_Survey_Add, so
		/// the parameter names built in GetSurveyParameters must match the ones the procedure
		/// declares.
		/// </summary>
		bool ID_Survey.AddSurvey(M_Survey m_Survey)
		{
			string strSql = "PR_Survey_Add";
			SqlParameter[] prams = GetSurveyParameters(m_Survey);

			return SqlHelper.ExecuteProc(strSql, prams);
		}

		bool ID_Survey.UpdateSurvey(M_Survey m_Survey)
		{
			SqlParameter[] prams = GetSurveyParameters(m_Survey);

			// CreateDate is bound but absent from the SET list, so an update never changes a
			// survey's creation date; SurveyID only selects the row.
			string sql = "update ZL_Survey set SurveyName=@SurveyName,Description=@Description,EndTime=@EndTime,IsOpen=@IsOpen,NeedLogin=@NeedLogin,SurType=@SurType,IPRepeat=@IPRepeat where SurveyID=@SurveyID";
			return SqlHelper.ExecuteSql(sql, prams);
		}

		M_Survey ID_Survey.GetSurveyBySid(int SurveyID)
		{
			SqlParameter[] prams =
	{
		new SqlParameter("@ID", SqlDbType.Int)
	};
			prams[0].Value = SurveyID;
			// The reader is opened here but closed inside GetSurveyFromReader, and the using block
			// disposes it once more; only the first matching row is ever read.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, "select * from ZL_Survey where SurveyID=@ID", prams))
			{
				if (reader.Read())
				{
					return GetSurveyFromReader(reader);
				}
				else
				{
					// When no row matches, an M_Survey built with the true argument is returned
					// instead of null, so callers receive an object either way.
					return new M_Survey(true);
				}
			}
		}

		bool ID_Survey.DelSurveyBySid(int SurveyID)
		{
			SqlParameter[] prams =
	{
		new SqlParameter("@ID", SqlDbType.Int)
	};
			prams[0].Value = SurveyID;

			return SqlHelper.ExecuteProc("PR_Survey_Delete", prams);

		}

		DataTable ID_Survey.GetSurveyList()
		{
			// Newest surveys come first by ID; EndTime ascending only orders rows that share the
			// same SurveyID.
			string sql = "select * from ZL_Survey order by SurveyID Desc,EndTime ASC";
			return SqlHelper.ExecuteTable(CommandType.Text, sql);
		}
		bool ID_Survey.IsExistSur(string SurveyName)
		{
			string sql = "select count(SurveyID) from ZL_Survey where SurveyName=@SurveyName";
			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyName",SqlDbType.VarChar,50)
	    };
			prams[0].Value = SurveyName;
			// ExistsSql receives a count query here and in the other existence checks below, so
			// each of them depends on how it turns that count into a boolean.
			return SqlHelper.ExistsSql(sql, prams);
		}
		DataTable ID_Survey.SearchSur(string SurKey)
		{
			string sql = "select * from ZL_Survey where SurveyName like @SurKey order by SurveyID Desc,EndTime ASC";
			SqlParameter[] prams =
       {
		   new SqlParameter("@SurKey",SqlDbType.NVarChar)
	    };
			// The key becomes a prefix pattern: "abc" is sent as "abc%" and matches every name
			// that starts with abc.
			prams[0].Value = SurKey + "%";
			return SqlHelper.ExecuteTable(CommandType.Text, sql, prams);
		}
		bool ID_Survey.HasQuestion(int SurveyID)
		{
			string sql = "select count(QID) from ZL_Question where SurveyID=@SurveyID";
			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyID",SqlDbType.Int)
	    };
			prams[0].Value = SurveyID;
			return SqlHelper.ExistsSql(sql, prams);
		}
		bool ID_Survey.AddQuestion(M_Question info)
		{
			string sql = "PR_Question_Add";
			SqlParameter[] prams = GetQueParameters(info);
			return SqlHelper.ExecuteProc(sql, prams);
		}
		bool ID_Survey.DelQuestion(int QuestionID)
		{
			string strSql = "PR_Question_Del";
			SqlParameter[] prams =
       {
		   new SqlParameter("@QID",SqlDbType.Int)
	    };
			prams[0].Value = QuestionID;
			return SqlHelper.ExecuteProc(strSql, prams);
		}
		M_Question ID_Survey.GetQuestion(int QID)
		{
			string sql = "select * from ZL_Question where QID=@QID";
			SqlParameter[] prams =
{
	new SqlParameter("@QID",SqlDbType.Int)
	};
			prams[0].Value = QID;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
			{
				if (reader.Read())
				{
					M_Question info = GetQuestionFromReader(reader);
					return info;
				}
				else
				{
					// As with surveys, a missing question yields an M_Question built with true
					// rather than null.
					return new M_Question(true);
				}
			}
		}
		/// <summary>
		/// 在问卷中是否存在相同标题
		/// </summary>
		bool ID_Survey.ExistQue(int SID, string Title)
		{
			// Title matches are limited to one survey, so the same title in a different survey
			// does not count as a duplicate.
			string sql = "select count(QID) from ZL_Question where SurveyID=@SurveyID and QTitle=@QTitle";
			SqlParameter[] prams =
   {
	   new SqlParameter("@SurveyID",SqlDbType.Int),
	   new SqlParameter("@QTitle",SqlDbType.VarChar)
	};
			prams[0].Value = SID;
			prams[1].Value = Title;
			return SqlHelper.ExistsSql(sql, prams);
		}
		DataTable ID_Survey.GetQuestionList(int SurveyID)
		{
			DataTable dt = null;
			string sql = "select * from ZL_Question where SurveyID=@SurveyID order by OrderID Asc";
			SqlParameter[] prams =
   {
	   new SqlParameter("@SurveyID",SqlDbType.Int)
	};
			prams[0].Value = SurveyID;
			dt = SqlHelper.ExecuteTable(CommandType.Text, sql, prams);
			return dt;
		}
		IList<M_Question> ID_Survey.GetQueList(int SurveyID)
		{
			// Same query as GetQuestionList, but each row is mapped through GetQuestionFromReader,
			// which must leave the reader open or the loop would end after the first row.
			string sql = "select * from ZL_Question where SurveyID=@SurveyID order by OrderID Asc";
			SqlParameter[] prams =
   {
	   new SqlParameter("@SurveyID",SqlDbType.Int)
	};
			prams[0].Value = SurveyID;
			IList<M_Question> list = new List<M_Question>();
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
			{
				while (reader.Read())
				{
					list.Add(GetQuestionFromReader(reader));
				}
				reader.Close();
				reader.Dispose();
			}
			return list;
		}
		int ID_Survey.GetMaxOrderID(int SurveyID)
		{
			// With no questions in the survey MAX yields NULL, and the returned int is whatever
			// ObjectToInt32 makes of that scalar; the same applies to the minimum below.
			string sql = "select max(OrderID) from ZL_Question where SurveyID=@SurveyID";

			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyID",SqlDbType.Int)
	    };
			prams[0].Value = SurveyID;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		//CurrentID:当前题
		int ID_Survey.PreQusID(int SurveyID, int CurOrderID)
		{
			// The argument is an OrderID and the result is a QID. For questions with OrderIDs 1, 3
			// and 5 and CurOrderID 3, rows below 3 sorted descending give the QID at order 1; from
			// order 1 no row exists and the result is whatever ObjectToInt32 returns for an empty
			// scalar.
			string strSql = "select top 1 Qid from ZL_Question where SurveyID=@SurveyID and OrderID<@CurrentID order by OrderId Desc";
			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyID",SqlDbType.Int),
		   new SqlParameter("@CurrentID",SqlDbType.Int)
	    };
			prams[0].Value = SurveyID;
			prams[1].Value = CurOrderID;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, prams));
		}
		//CurrentID：当前题
		int ID_Survey.NexQusID(int SurveyID, int CurOrderID)
		{
			// Mirror of PreQusID: for OrderIDs 1, 3 and 5 and CurOrderID 3, rows above 3 sorted
			// ascending give the QID at order 5; from order 5 no row is found.
			string strSql = "select Top 1 Qid from ZL_Question where SurveyID=@SurveyID and OrderId>@CurrentID order by OrderId Asc";
			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyID",SqlDbType.Int),
		   new SqlParameter("@CurrentID",SqlDbType.Int)
	    };
			prams[0].Value = SurveyID;
			prams[1].Value = CurOrderID;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, prams));
		}
		int ID_Survey.GetMinOrderID(int SurveyID)
		{
			// Together with GetMaxOrderID this gives the first and last positions of a survey's
			// question order.
			string sql = "select min(OrderID) from ZL_Question where SurveyID=@SurveyID";

			SqlParameter[] prams =
       {
		   new SqlParameter("@SurveyID",SqlDbType.Int)
	    };
			prams[0].Value = SurveyID;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		#region 答案
		bool ID_Survey.AddAnswer(M_Answer info)
		{
			// All seven fields from GetAnswerParameters, AID included, are handed to
			// PR_Answer_Add.
			string sql = "PR_Answer_Add";
			SqlParameter[] prams = GetAnswerParameters(info);
			return SqlHelper.ExecuteProc(sql, prams);
		}
		/// <summary>
		/// 该问题的答案数量
		/// </summary>
		int ID_Survey.GetAnsCount(int QID)
		{
			string sql = "select count(AID) from ZL_Answer where QID=@QID";
			SqlParameter[] prams =
     {
		 new SqlParameter("@QID",SqlDbType.Int)
	  };
			prams[0].Value = QID;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		/// <summary>
		/// 选择该项的人数
		/// </summary>
		int ID_Survey.GetAnsOptionCount(int Qid, string Ovalue)
		{
			// Ovalue is used as the LIKE pattern exactly as given, with no wildcards added, so "A"
			// matches only an answer equal to "A" and not "A,B" unless the caller supplies %
			// itself.
			string sql = "select count(AID) from ZL_Answer where QID=@QID and AnswerContent like @Answer";
			SqlParameter[] prams =
    {
		 new SqlParameter("@QID",SqlDbType.Int),
		 new SqlParameter("@Answer",SqlDbType.NVarChar)
	 };
			prams[0].Value = Qid;
			prams[1].Value = Ovalue;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		#endregion
		#region 参与记录
		/// <summary>
		/// 新增一条记录：SID:问卷ID UserID：用户ID SubmitIP提交IP SubmitDate：提交时间
		/// </summary>
		bool ID_Survey.AddAnswerRecord(int SID, int UserID, string SubmitIP, DateTime SubmitDate)
		{
			// The submit time comes from the caller's DateTime, not from the database clock.
			string sql = "PR_AnswerRe_Add";
			SqlParameter[] prams =
     {
		new SqlParameter("@SID",SqlDbType.Int),
		new SqlParameter("@UserID",SqlDbType.Int),
		new SqlParameter("@SubmitIP",SqlDbType.NVarChar),
		new SqlParameter("@SubmitDate",SqlDbType.DateTime)
	   };
			prams[0].Value = SID;
			prams[1].Value = UserID;
			prams[2].Value = SubmitIP;
			prams[3].Value = SubmitDate;
			return SqlHelper.ExecuteProc(sql, prams);
		}
		bool ID_Survey.HasAnswerBySID(int SID, int UserID)
		{
			// Records are matched on both survey and user, so a user's records in other surveys
			// are not counted here.
			string sql = "select count(RID) from ZL_Answer_Recode where SID=@SID and UserID=@UserID";
			SqlParameter[] prams =
    {
		new SqlParameter("@SID",SqlDbType.Int),
		new SqlParameter("@UserID",SqlDbType.Int)
	  };
			prams[0].Value = SID;
			prams[1].Value = UserID;
			return SqlHelper.ExistsSql(sql, prams);
		}
		int ID_Survey.HasAnswerCountIP(int SID, string SubmitIP)
		{
			// Returns the raw number of records from this IP for the survey instead of a yes/no,
			// so the caller can compare it against a limit.
			string sql = "select count(RID) from ZL_Answer_Recode where SID=@SID and SubmitIP=@SubmitIP";
			SqlParameter[] prams =
    {
		new SqlParameter("@SID",SqlDbType.Int),
		new SqlParameter("@SubmitIP",SqlDbType.NVarChar,50)
	  };
			prams[0].Value = SID;
			prams[1].Value = SubmitIP;
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
		}
		#endregion
		#region 参数化
		/// <summary>
		/// 问卷
		/// </summary>
		private M_Survey GetSurveyFromReader(SqlDataReader reader)
		{
			// Reads only the current row and then closes and disposes the reader, so it fits
			// single-row lookups like GetSurveyBySid and cannot be used inside a read loop.
			M_Survey info = new M_Survey();
			info.SurveyID = DataConverter.CLng(reader["SurveyID"].ToString());
			// ToString turns a NULL column (DBNull) into an empty string rather than null.
			info.SurveyName = reader["SurveyName"].ToString();
			info.Description = reader["Description"].ToString();
			info.CreateDate = DataConverter.CDate(reader["CreateDate"].ToString());
			info.EndTime = DataConverter.CDate(reader["EndTime"].ToString());
			info.IsOpen = DataConverter.CBool(reader["IsOpen"].ToString());
			info.NeedLogin = DataConverter.CBool(reader["NeedLogin"].ToString());
			info.SurType = DataConverter.CLng(reader["SurType"]);
			info.IPRepeat = DataConverter.CLng(reader["IPRepeat"]);
			reader.Close();
			reader.Dispose();
			return info;
		}
		private SqlParameter[] GetSurveyParameters(M_Survey m_Survey)
		{
			SqlParameter[] prams =
		 {
		   new SqlParameter("@SurveyID", SqlDbType.Int),
		   new SqlParameter("@SurveyName", SqlDbType.VarChar,100),
		   new SqlParameter("@Description", SqlDbType.VarChar,4000),
		   new SqlParameter("@CreateDate", SqlDbType.DateTime),
		   new SqlParameter("@EndTime", SqlDbType.DateTime),
		   new SqlParameter("@IsOpen", SqlDbType.Char, 1),
		   new SqlParameter("@NeedLogin", SqlDbType.Char, 1),
		   new SqlParameter("@SurType", SqlDbType.Int),
		   new SqlParameter("@IPRepeat", SqlDbType.Int)
		 };
			prams[0].Value = m_Survey.SurveyID;
			prams[1].Value = m_Survey.SurveyName;
			prams[2].Value = m_Survey.Description;
			prams[3].Value = m_Survey.CreateDate;
			prams[4].Value = m_Survey.EndTime;
			// The two flags are stored as a single character, "1" for true and "0" for false,
			// matching the Char(1) parameter type.
			prams[5].Value = m_Survey.IsOpen ? "1" : "0";
			prams[6].Value = m_Survey.NeedLogin ? "1" : "0";
			prams[7].Value = m_Survey.SurType;
			prams[8].Value = m_Survey.IPRepeat;
			return prams;
		}
		/// <summary>
		/// 问题
		/// </summary>
		private M_Question GetQuestionFromReader(SqlDataReader reader)
		{
			// Unlike GetSurveyFromReader it leaves the reader open, so GetQueList can keep calling
			// Read on it.
			M_Question info = new M_Question();
			info.QuestionID = DataConverter.CLng(reader["QID"].ToString());
			info.SurveyID = DataConverter.CLng(reader["SurveyID"].ToString());
			info.TypeID = DataConverter.CLng(reader["TypeID"].ToString());
			info.QuestionTitle = reader["QTitle"].ToString();
			info.QuestionContent = reader["QContent"].ToString();
			info.OrderID = DataConverter.CLng(reader["OrderID"]);
			return info;
		}
		private SqlParameter[] GetQueParameters(M_Question m_Question)
		{
			SqlParameter[] prams =
		 {
		   new SqlParameter("@QID", SqlDbType.Int),
		   new SqlParameter("@SurveyID", SqlDbType.Int),
		   new SqlParameter("@TypeID", SqlDbType.Int),
		   new SqlParameter("@QTitle", SqlDbType.VarChar,100),
		   new SqlParameter("@QContent", SqlDbType.VarChar,4000),
		   new SqlParameter("@OrderID", SqlDbType.Int)
		 };
			// QuestionID is sent as well, so PR_Question_Add receives the same six names that
			// GetQuestionFromReader reads back.
			prams[0].Value = m_Question.QuestionID;
			prams[1].Value = m_Question.SurveyID;
			prams[2].Value = m_Question.TypeID;
			prams[3].Value = m_Question.QuestionTitle;
			prams[4].Value = m_Question.QuestionContent;
			prams[5].Value = m_Question.OrderID;
			return prams;
		}
		/// <summary>
		/// 答案
		/// </summary>
		private M_Answer GetAnswerFromReader(SqlDataReader reader)
		{
			// Maps one ZL_Answer row and, like the question mapper, leaves the reader open for
			// further reads.
			M_Answer info = new M_Answer();
			info.AnswerID = DataConverter.CLng(reader["AID"].ToString());
			info.SurveyID = DataConverter.CLng(reader["SurveyID"].ToString());
			info.QuestionID = DataConverter.CLng(reader["QID"].ToString());
			info.AnswerContent = reader["AnswerContent"].ToString();
			info.UserID = DataConverter.CLng(reader["UserID"]);
			info.SubmitDate = DataConverter.CDate(reader["SubmitDate"]);
			info.SubmitIP = reader["SubmitIP"].ToString();
			return info;
		}
		private SqlParameter[] GetAnswerParameters(M_Answer m_Answer)
		{
			SqlParameter[] prams =
		 {
		  new SqlParameter("@AID", SqlDbType.Int),
		  new SqlParameter("@SurveyID", SqlDbType.Int),
		  new SqlParameter("@QID", SqlDbType.Int),
		  new SqlParameter("@AnswerContent", SqlDbType.VarChar,4000),
		  new SqlParameter("@UserID", SqlDbType.Int),
		  new SqlParameter("@SubmitDate", SqlDbType.DateTime),
		  new SqlParameter("@SubmitIP", SqlDbType.VarChar)
		 };
			prams[0].Value = m_Answer.AnswerID;
			prams[1].Value = m_Answer.SurveyID;
			prams[2].Value = m_Answer.QuestionID;
			prams[3].Value = m_Answer.AnswerContent;
			prams[4].Value = m_Answer.UserID;
			prams[5].Value = m_Answer.SubmitDate;
			prams[6].Value = m_Answer.SubmitIP;
			return prams;
		}
		#endregion
		#endregion

		bool ID_Survey.UpdateQuestion(M_Question info)
		{
			// Only OrderId is written and every other field of info is ignored, so this just moves
			// a question within its survey's order; for example, setting OrderID 5 on QID 12
			// changes where PreQusID and NexQusID place that question.
			string sql = "update ZL_Question set OrderId=@OrderId where QId=@QId";
			SqlParameter[] prams =
			{
				new SqlParameter("@OrderId",SqlDbType.Int)
				,new SqlParameter("@QId",SqlDbType.Int)
				};
			prams[0].Value = info.OrderID;
			prams[1].Value = info.QuestionID;
			return SqlHelper.ExecuteSql(sql, prams);
		}
	}
}
