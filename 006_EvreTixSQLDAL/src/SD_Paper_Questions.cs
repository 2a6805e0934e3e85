/*
 * Maps rows of the ZL_Paper_Questions table to and from M_Paper_Questions objects through
 * SqlHelper, using parameterized SQL throughout. Insert and update share one parameter builder
 * that copies every model field into a fixed-order SqlParameter array. Single-row reads go through
 * a SqlDataReader and a row mapper that converts each column's string form with DataConverter.
 * Multi-row queries hand back raw DataTables, so their column set follows the table rather than
 * the model.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Paper_Questions : ID_Paper_Questions 
    {
        public SD_Paper_Questions () { }
        public int GetInsert(M_Paper_Questions paperquestions)
        {
			// The batch runs the INSERT and then selects @@IDENTITY, so ExecuteScalar returns the
			// new row's ID, which ObjectToInt32 converts to the int result.
			string strSql = "INSERT INTO [dbo].[ZL_Paper_Questions] ([QuestionTitle],[PaperID],[OrderBy],[QuestionType],[Subtitle],[Course],[QuesNum],[Remark],[QuestIDs],[CreateTime],[AddUser]) VALUES (@QuestionTitle,@PaperID,@OrderBy,@QuestionType,@Subtitle,@Course,@QuesNum,@Remark,@QuestIDs,@CreateTime,@AddUser);select @@IDENTITY";
			// The shared array also carries @ID; the INSERT text never references it, so the
			// model's ID value has no effect here.
			SqlParameter[] parameters = GetParameters(paperquestions);
			return SqlHelper.ObjectToInt32( SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters) );
        }

        public bool GetUpdate(M_Paper_Questions paperquestions)
        {
			// Every column is overwritten from the model, including CreateTime and AddUser, so
			// callers must load the existing record first or those values are replaced by whatever
			// the model holds; the row is located by the model's ID.
			string strSql = "UPDATE [dbo].[ZL_Paper_Questions] SET [QuestionTitle] = @QuestionTitle,[PaperID] = @PaperID,[OrderBy] = @OrderBy,[QuestionType] = @QuestionType,[Subtitle] = @Subtitle,[Course] = @Course,[QuesNum] = @QuesNum,[Remark] = @Remark,[QuestIDs] = @QuestIDs,[CreateTime] = @CreateTime,[AddUser] = @AddUser WHERE [ID] = @ID";
			SqlParameter[] parameters = GetParameters(paperquestions);
			return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 按ID删除Paper_Question记录
        /// </summary>
        /// <param name="ID">Paper_Question 主键ID值</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ID)
        {
            // Removes at most the one row whose primary key equals the argument, since ID is the
            // key matched here.
            string strSql = "DELETE FROM [dbo].[ZL_Paper_Questions] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        public M_Paper_Questions GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[QuestionTitle],[PaperID],[OrderBy],[QuestionType],[Subtitle],[Course],[QuesNum],[Remark],[QuestIDs],[CreateTime],[AddUser] FROM [dbo].[ZL_Paper_Questions] WHERE [ID] = @ID";
			SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int,4)};
			parameters[0].Value = ID;
			// The using block disposes the reader even when no row is found.
			using(SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
			{
				if(rdr.Read())
				{
					// Only the first matching row is mapped; the mapper closes the reader itself
					// before returning.
					return GetInfoFromReader(rdr);
                }
                // A missing ID yields a default-constructed model rather than null, so callers
                // cannot test for null to detect absence.
                return new M_Paper_Questions () ;
            }
        }
        public DataTable Select_All()
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Paper_Questions]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        public DataTable Select_PaperId(int paperid)
        {
            // Returns every question row for one paper in unspecified order; OrderBy is a column
            // here, not a sort.
            string strSql = "SELECT * FROM ZL_Paper_Questions WHERE PaperID=@PaperID";
            SqlParameter[] parameters = { new SqlParameter("@PaperID", paperid) };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// Values are assigned by array index below, so the declaration order here and the index
        /// assignments must stay aligned when adding or removing a column.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Paper_Questions Paper_Questionsinfo)
        {
           SqlParameter[] parameters = {
                    new SqlParameter("@ID",SqlDbType.Int,4),
                    new SqlParameter("@QuestionTitle",SqlDbType.NVarChar,50),
                    new SqlParameter("@PaperID",SqlDbType.Int,4),
                    new SqlParameter("@OrderBy",SqlDbType.Int,4),
                    new SqlParameter("@QuestionType",SqlDbType.Int,4),
                    new SqlParameter("@Subtitle",SqlDbType.NVarChar,500),
                    new SqlParameter("@Course",SqlDbType.Float),
                    new SqlParameter("@QuesNum",SqlDbType.Int,4),
                    new SqlParameter("@Remark",SqlDbType.NVarChar,500),
                    new SqlParameter("@QuestIDs",SqlDbType.NVarChar,500),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime,8),
                    new SqlParameter("@AddUser",SqlDbType.Int,4)
              };
			  parameters[0].Value = Paper_Questionsinfo.ID;
			  parameters[1].Value = Paper_Questionsinfo.QuestionTitle;
			  parameters[2].Value = Paper_Questionsinfo.PaperID;
			  parameters[3].Value = Paper_Questionsinfo.OrderBy ;
			  parameters[4].Value = Paper_Questionsinfo.QuestionType;
			  parameters[5].Value = Paper_Questionsinfo.Subtitle;
			  parameters[6].Value = Paper_Questionsinfo.Course;
			  parameters[7].Value = Paper_Questionsinfo.QuesNum;
			  parameters[8].Value = Paper_Questionsinfo.Remark;
			  parameters[9].Value = Paper_Questionsinfo.QuestIDs;
			  parameters[10].Value = Paper_Questionsinfo.CreateTime;
			  parameters[11].Value = Paper_Questionsinfo.AddUser;
              return parameters;
		}
		
		/// <summary>
		/// Reads the reader's current row, so the caller must already have called Read and got
		/// true.
		/// </summary>
		private static M_Paper_Questions GetInfoFromReader(SqlDataReader rdr)
		{
				M_Paper_Questions paperquestions = new M_Paper_Questions();
				
				// Each column is turned into a string before conversion, so the DataConverter
				// helpers decide what a NULL column becomes.
				paperquestions.ID = DataConverter.CLng(rdr["ID"].ToString());
				paperquestions.QuestionTitle = rdr["QuestionTitle"].ToString();
				paperquestions.PaperID = DataConverter.CLng(rdr["PaperID"].ToString());
				paperquestions.OrderBy = DataConverter.CLng(rdr["OrderBy"].ToString());
				paperquestions.QuestionType = DataConverter.CLng(rdr["QuestionType"].ToString());
				paperquestions.Subtitle = rdr["Subtitle"].ToString();
				paperquestions.Course = DataConverter.CDouble(rdr["Course"].ToString());
				paperquestions.QuesNum = DataConverter.CLng(rdr["QuesNum"].ToString());
				paperquestions.Remark = rdr["Remark"].ToString();
				paperquestions.QuestIDs = rdr["QuestIDs"].ToString();
				paperquestions.CreateTime = DataConverter.CDate(rdr["CreateTime"].ToString());
				paperquestions.AddUser = DataConverter.CLng(rdr["AddUser"].ToString());	
                // Closing here ends the reader for the caller too, so no further rows can be read
                // after this mapper runs.
                rdr.Close();
                rdr.Dispose();
                return paperquestions;
		}
		/// <summary>
		/// Maps only the first row of the table; an empty table returns a default-constructed model
		/// with no fields set from data.
		/// </summary>
		private static M_Paper_Questions GetInfoFromDataTable(DataTable Rowsinfo)
		{
			    M_Paper_Questions paperquestions=new M_Paper_Questions ();
				if(Rowsinfo.Rows.Count>0)
				{
				    paperquestions.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				    paperquestions.QuestionTitle = Rowsinfo.Rows[0]["QuestionTitle"].ToString();
				    paperquestions.PaperID = DataConverter.CLng(Rowsinfo.Rows[0]["PaperID"].ToString());
				    paperquestions.OrderBy = DataConverter.CLng(Rowsinfo.Rows[0]["OrderBy"].ToString());
				    paperquestions.QuestionType = DataConverter.CLng(Rowsinfo.Rows[0]["QuestionType"].ToString());
				    paperquestions.Subtitle = Rowsinfo.Rows[0]["Subtitle"].ToString();
				    paperquestions.Course = DataConverter.CDouble(Rowsinfo.Rows[0]["Course"].ToString());
				    paperquestions.QuesNum = DataConverter.CLng(Rowsinfo.Rows[0]["QuesNum"].ToString());
				    paperquestions.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
				    paperquestions.QuestIDs = Rowsinfo.Rows[0]["QuestIDs"].ToString();
				    paperquestions.CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
				    paperquestions.AddUser = DataConverter.CLng(Rowsinfo.Rows[0]["AddUser"].ToString());
				}
				return paperquestions;
		}
	}
}
