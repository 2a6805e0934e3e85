/*
 * Stores and retrieves rows of ZL_Questions_User as M_Questions_User models through SqlHelper,
 * implementing ID_Questions_User. Rows are keyed by p_id and grouped by paper_Id. Insert and
 * update share GetParameters, which binds thirteen fields by array position, and the INSERT
 * returns the new identity through select @@IDENTITY. GetSelect reads one row through a
 * SqlDataReader and GetInfoFromReader. GetSelectByPId and SelectQuestionUsers load a DataTable and
 * hand it to SelectDataTable, which maps every row. These three return an empty model or list
 * rather than null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Questions_User
    /// </summary>
    public class SD_Questions_User : EvreTix.IDAL.ID_Questions_User
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Questions_User questionsuser)
        {
            // p_id is left out of the column list so the database assigns it. select @@IDENTITY
            // returns that key, which ObjectToInt32 converts to the returned int.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO [dbo].[ZL_Questions_User] ([p_title],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_User],[paper_Id]) VALUES (@p_title,@p_Difficulty,@p_Class,@p_Views,@p_Inputer,@p_Type,@p_Knowledge,@p_Answer,@p_Content,@p_CreateTime,@p_User,@paper_Id);select @@IDENTITY");
            // The shared array also carries @p_id, which this statement does not use. Every
            // placeholder named in VALUES must have a parameter of the same name in the array.
            SqlParameter[] parameters = GetParameters(questionsuser);
            int value = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql.ToString(), parameters));
            return value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Questions_User questionsuser)
        {
            StringBuilder strSql = new StringBuilder();
            // All twelve non-key columns, including p_CreateTime and paper_Id, are overwritten
            // from the model, so unset model fields replace stored values. The row is chosen by
            // the model's p_id.
            strSql.Append("UPDATE [dbo].[ZL_Questions_User] SET [p_title] = @p_title,[p_Difficulty] = @p_Difficulty,[p_Class] = @p_Class,[p_Views] = @p_Views,[p_Inputer] = @p_Inputer,[p_Type] = @p_Type,[p_Knowledge] = @p_Knowledge,[p_Answer] = @p_Answer,[p_Content] = @p_Content,[p_CreateTime] = @p_CreateTime,[p_User] = @p_User,[paper_Id]=@paper_Id WHERE [p_id] = @p_id");
            SqlParameter[] parameters = GetParameters(questionsuser);
            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int p_id)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes one question by its p_id key. An unknown key deletes nothing.
            strSql.Append("DELETE FROM [dbo].[ZL_Questions_User] WHERE [p_id] = @p_id");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@p_id", SqlDbType.Int,4)            };
            parameters[0].Value = p_id;

            return SqlHelper.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Questions_User GetSelect(int p_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT [p_id],[p_title],[paper_Id],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_User] FROM [dbo].[ZL_Questions_User] WHERE [p_id] = @p_id");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@p_id", SqlDbType.Int,4)            };
            parameters[0].Value = p_id;


            // The using disposes the reader when GetInfoFromReader returns, and that helper has
            // already closed it by then.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql.ToString(), parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A p_id with no row returns a new model rather than null.
                    return new Model.M_Questions_User();
                }
            }

        }
        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<EvreTix.Model.M_Questions_User> GetSelectByPId(int QuestionsPaperId)
        {
            StringBuilder strSql = new StringBuilder();
            // Filters on paper_Id, so every question stored under one paper comes back. The SELECT
            // column order differs from the INSERT, but mapping is by column name, so the order
            // does not matter.
            strSql.Append("SELECT [p_id],[p_title],[paper_Id],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_User] FROM [dbo].[ZL_Questions_User] WHERE [paper_Id] = @paper_Id");
            SqlParameter[] parameters = new SqlParameter[]{ new SqlParameter("@paper_Id", SqlDbType.Int,4)};
            parameters[0].Value = QuestionsPaperId;
            DataTable Rowsinfo = SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString(), parameters);
            // SelectDataTable already turns a null or empty table into an empty list, and both
            // branches below return a list, so callers can iterate the result without a null
            // check.
            List<EvreTix.Model.M_Questions_User> infoclass = SelectDataTable(Rowsinfo);
            if (infoclass != null && infoclass.Count > 0)
            {
                return infoclass;
            }
            else
                return new List<EvreTix.Model.M_Questions_User>();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select_All()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT [p_id],[p_title],[paper_Id],[p_Difficulty],[p_Class],[p_Views],[p_Inputer],[p_Type],[p_Knowledge],[p_Answer],[p_Content],[p_CreateTime],[p_User] FROM [dbo].[ZL_Questions_User]");
            // Loads the whole table with no filter. SelectQuestionUsers builds its list from this
            // result.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql.ToString(), (SqlParameter[])null);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据集
        /// </summary>
        public List<EvreTix.Model.M_Questions_User> SelectQuestionUsers()
        {
            // Reuses Select_All's query, so any change to its column list reaches this mapping
            // too. SelectDataTable reads every column by name and throws if one is missing.
            DataTable Rowsinfo = Select_All();
            List<EvreTix.Model.M_Questions_User> infoclass = SelectDataTable(Rowsinfo);
            if (infoclass == null)
            {
                return new List<EvreTix.Model.M_Questions_User>();
            }
            else
                return infoclass;
        }
        //把dataTable进行绑定
        private List<EvreTix.Model.M_Questions_User> SelectDataTable(DataTable Rowsinfo)
        {
            // A null table and a table with zero rows both produce an empty list. Otherwise rows
            // are mapped in table order, one model per row, so a three-row table gives three
            // models with index 0 matching row 0.
            if (Rowsinfo != null && Rowsinfo.Rows.Count > 0)
            {
                List<EvreTix.Model.M_Questions_User> classinfo = new List<Model.M_Questions_User>();
                for (int i = 0; i < Rowsinfo.Rows.Count; i++)
                {
                    EvreTix.Model.M_Questions_User mm = new Model.M_Questions_User();

                    mm.p_id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_id"].ToString());
                    mm.p_title = Rowsinfo.Rows[i]["p_title"].ToString();
                    mm.p_Difficulty = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_Difficulty"].ToString());
                    mm.p_Class = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_Class"].ToString());
                    mm.p_Views = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_Views"].ToString());
                    mm.p_Inputer = Rowsinfo.Rows[i]["p_Inputer"].ToString();
                    mm.p_Type = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_Type"].ToString());
                    // This column is handed to CLng as the raw cell object rather than its
                    // ToString form, as paper_Id is below. The other numeric columns are converted
                    // from strings.
                    mm.p_Knowledge = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["p_Knowledge"]);
                    mm.p_Answer = Rowsinfo.Rows[i]["p_Answer"].ToString();
                    mm.p_Content = Rowsinfo.Rows[i]["p_Content"].ToString();
                    mm.p_CreateTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[i]["p_CreateTime"].ToString());
                    // The model property is Paper_Id while the column is paper_Id. The indexer
                    // string must match the column name, not the property.
                    mm.Paper_Id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[i]["paper_Id"]);
                    mm.p_User = Rowsinfo.Rows[i]["p_User"].ToString();

                    classinfo.Add(mm);
                }
                return classinfo;
            }
            else
                return new List<EvreTix.Model.M_Questions_User>();

        }


        #endregion  ExtensionMethod

        private static SqlParameter[] GetParameters(EvreTix.Model.M_Questions_User Questions_Userinfo)
        {
            // The order is fixed because the index assignments below depend on it, so
            // parameters[12] has to remain @paper_Id. The two NText entries for answer and content
            // declare no size, while the NVarChar text fields declare 255.
            SqlParameter[] parameters = new SqlParameter[]{					new SqlParameter("@p_id", SqlDbType.Int,4),
					new SqlParameter("@p_title", SqlDbType.NVarChar,255),
					new SqlParameter("@p_Difficulty", SqlDbType.Int,4),
					new SqlParameter("@p_Class", SqlDbType.Int,4),
					new SqlParameter("@p_Views", SqlDbType.Int,4),
					new SqlParameter("@p_Inputer", SqlDbType.NVarChar,255),
					new SqlParameter("@p_Type", SqlDbType.Int,4),
					new SqlParameter("@p_Knowledge", SqlDbType.Int,4),
					new SqlParameter("@p_Answer", SqlDbType.NText),
					new SqlParameter("@p_Content", SqlDbType.NText),
					new SqlParameter("@p_CreateTime", SqlDbType.DateTime,8),
					new SqlParameter("@p_User", SqlDbType.NVarChar,255),
					new SqlParameter("@paper_Id", SqlDbType.Int,4)};
            parameters[0].Value = Questions_Userinfo.p_id;
            parameters[1].Value = Questions_Userinfo.p_title;
            parameters[2].Value = Questions_Userinfo.p_Difficulty;
            parameters[3].Value = Questions_Userinfo.p_Class;
            parameters[4].Value = Questions_Userinfo.p_Views;
            parameters[5].Value = Questions_Userinfo.p_Inputer;
            parameters[6].Value = Questions_Userinfo.p_Type;
            parameters[7].Value = Questions_Userinfo.p_Knowledge;
            parameters[8].Value = Questions_Userinfo.p_Answer;
            parameters[9].Value = Questions_Userinfo.p_Content;
            parameters[10].Value = Questions_Userinfo.p_CreateTime;
            parameters[11].Value = Questions_Userinfo.p_User;
            parameters[12].Value = Questions_Userinfo.Paper_Id;
            return parameters;

        }



        /// <summary>
        /// Reads by column name, so it does not depend on the SELECT's column order. Text columns
        /// map DBNull to an empty string through ToString.
        /// </summary>
        private static EvreTix.Model.M_Questions_User GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Questions_User Questions_Userinfo = new Model.M_Questions_User();
            Questions_Userinfo.p_id = EvreTix.Common.DataConverter.CLng(rdr["p_id"].ToString());
            Questions_Userinfo.p_title = rdr["p_title"].ToString();
            Questions_Userinfo.p_Difficulty = EvreTix.Common.DataConverter.CLng(rdr["p_Difficulty"].ToString());
            Questions_Userinfo.p_Class = EvreTix.Common.DataConverter.CLng(rdr["p_Class"].ToString());
            Questions_Userinfo.p_Views = EvreTix.Common.DataConverter.CLng(rdr["p_Views"].ToString());
            Questions_Userinfo.p_Inputer = rdr["p_Inputer"].ToString();
            Questions_Userinfo.p_Type = EvreTix.Common.DataConverter.CLng(rdr["p_Type"].ToString());
            Questions_Userinfo.p_Knowledge = EvreTix.Common.DataConverter.CLng(rdr["p_Knowledge"]);
            Questions_Userinfo.p_Answer = rdr["p_Answer"].ToString();
            Questions_Userinfo.p_Content = rdr["p_Content"].ToString();
            Questions_Userinfo.p_CreateTime = EvreTix.Common.DataConverter.CDate(rdr["p_CreateTime"].ToString());
            Questions_Userinfo.p_User = rdr["p_User"].ToString();
            Questions_Userinfo.Paper_Id = EvreTix.Common.DataConverter.CLng(rdr["paper_Id"]);
            // Closing here ends the reader's use, so this method suits only single-row reads such
            // as GetSelect.
            rdr.Close();
            rdr.Dispose();
            return Questions_Userinfo;
        }

        private static EvreTix.Model.M_Questions_User GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Questions_User Questions_Userinfo = new Model.M_Questions_User();
            // Only row 0 is mapped. An empty table leaves a default model, and a null table throws
            // when Rows is read.
            if (Rowsinfo.Rows.Count > 0)
            {
                Questions_Userinfo.p_id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_id"].ToString());
                Questions_Userinfo.p_title = Rowsinfo.Rows[0]["p_title"].ToString();
                Questions_Userinfo.p_Difficulty = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_Difficulty"].ToString());
                Questions_Userinfo.p_Class = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_Class"].ToString());
                Questions_Userinfo.p_Views = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_Views"].ToString());
                Questions_Userinfo.p_Inputer = Rowsinfo.Rows[0]["p_Inputer"].ToString();
                Questions_Userinfo.p_Type = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_Type"].ToString());
                Questions_Userinfo.p_Knowledge = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["p_Knowledge"]);
                Questions_Userinfo.p_Answer = Rowsinfo.Rows[0]["p_Answer"].ToString();
                Questions_Userinfo.p_Content = Rowsinfo.Rows[0]["p_Content"].ToString();
                Questions_Userinfo.p_CreateTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["p_CreateTime"].ToString());
                Questions_Userinfo.p_User = Rowsinfo.Rows[0]["p_User"].ToString();
                Questions_Userinfo.Paper_Id = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["paper_Id"]);
            }
            return Questions_Userinfo;
        }
    }
}
