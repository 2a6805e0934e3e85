/*
 * Reads and writes rows of the ZL_Exam_Type table through SqlHelper, mapping them to and from
 * M_Exam_Type. Both writes take their values from GetParameters, which binds all six model fields
 * to named parameters; each statement uses only the names it needs. Reads go through GetTypeBySql,
 * which turns each result row into a model and returns an empty list rather than null when nothing
 * matches. The single-row lookups therefore fall back to a new, empty M_Exam_Type. Select_Pid
 * instead hands back the raw DataTable of the types used by one paper's questions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:Questions_Type
    /// </summary>
    public class SD_Exam_Type : ID_Exam_Type
    {

        #region ID_Questions_Type 成员

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetAdd(EvreTix.Model.M_Exam_Type questionstype)
        {
            // The trailing select @@IDENTITY returns the last identity value of the session, which
            // ExecuteScalar reads as the first column of the first row; t_id is not in the column
            // list, so the model's t_id has no effect on the insert.
            string strSql = "INSERT INTO [dbo].[ZL_Exam_Type] ([t_name],[t_type],[t_remark],[t_createtime],[t_creatuser]) VALUES (@t_name,@t_type,@t_remark,@t_createtime,@t_creatuser);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(questionstype);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Exam_Type questionstype)
        {
            // Every column except t_id is overwritten from the model, so the caller must pass a
            // fully filled object or stored values are replaced by whatever the model holds; t_id
            // only selects the row.
            string strSql = "UPDATE [dbo].[ZL_Exam_Type] SET [t_name] = @t_name,[t_type] = @t_type,[t_remark] = @t_remark,[t_createtime] = @t_createtime,[t_creatuser] = @t_creatuser WHERE [t_id] = @t_id";
            SqlParameter[] parameters = GetParameters(questionstype);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="tid">分类ID</param>
        /// <returns></returns>
        public bool GetDelete(int tid)
        {
            string sql = "DELETE FROM [ZL_Exam_Type] WHERE [t_id]=@t_id";
            SqlParameter[] para = new SqlParameter[] { new SqlParameter("@t_id", tid) };
            return SqlHelper.ExecuteSql(sql, para);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public EvreTix.Model.M_Exam_Type GetSelectById(int typeId)
        {
            // The id is written into the SQL text instead of being bound, so GetTypeBySql runs
            // with no parameters.
            string sql = "SELECT * FROM [ZL_Exam_Type] WHERE [t_id]=" + typeId;
            System.Collections.Generic.List<M_Exam_Type> list = GetTypeBySql(sql);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            // When no row has this id the caller gets a fresh M_Exam_Type, not null, so a miss has
            // to be told apart by its field values.
            return new M_Exam_Type();
        }


        /// <summary>
        /// 是否已存在同名的分类
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public M_Exam_Type GetSelectByName(string name)
        {
            string sql = "SELECT * FROM [ZL_Exam_Type] WHERE [t_name]=@t_name";
            // Coalescing null to an empty string keeps a value bound to @t_name, so a null name
            // searches for rows whose name equals the empty string.
            SqlParameter[] para = new SqlParameter[] { new SqlParameter("@t_name", (object)(name ?? "")) };
            System.Collections.Generic.List<M_Exam_Type> list = GetTypeBySql(sql, para);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            // A miss yields an empty model rather than null, as in GetSelectById.
            return new M_Exam_Type();
        }

        /// <summary>
        /// 获得所有考试试题分类
        /// </summary>
        public System.Collections.Generic.List<EvreTix.Model.M_Exam_Type> SelectAll()
        {
            string sql = "SELECT * FROM [ZL_Exam_Type]";
            return GetTypeBySql(sql);
        }

        /// <summary>
        /// 获获取指定的分类
        /// </summary>
        /// <returns></returns>
        public DataTable Select_Pid(int pid)
        {
            // Returns each type that appears as QuestionType in at least one ZL_Paper_Questions
            // row for the given PaperID; because of the IN subquery, a type used by many questions
            // is still listed once.
            string sql = "SELECT * FROM [ZL_Exam_Type] WHERE t_id IN (SELECT QuestionType from ZL_Paper_Questions where PaperID=@PaperID)";
            SqlParameter[] para = new SqlParameter[] { new SqlParameter("@PaperID", pid) };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, para);
        }
        #region 私有方法
        /// <summary>
        /// 根据SQL查询出一个数据字典集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<EvreTix.Model.M_Exam_Type> GetTypeBySql(string sql, params SqlParameter[] para)
        {
            // Because para is a params array, callers may omit it, and the query then runs with an
            // empty parameter list.
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, para);
            if (dt != null && dt.Rows.Count > 0)
            {
                System.Collections.Generic.List<M_Exam_Type> list = new System.Collections.Generic.List<M_Exam_Type>();
                foreach (DataRow row in dt.Rows)
                {
                    M_Exam_Type info = new M_Exam_Type();
                    // Each column is read through ToString, so a DBNull value reaches
                    // DataConverter as an empty string, and the numeric and date fields depend on
                    // how CLng and CDate treat that text.
                    info.t_id = DataConverter.CLng(row["t_id"].ToString());
                    info.t_name = row["t_name"].ToString();
                    info.t_type = DataConverter.CLng(row["t_type"].ToString());
                    info.t_remark = row["t_remark"].ToString();
                    info.t_createtime = DataConverter.CDate(row["t_createtime"].ToString());
                    info.t_creatuser = DataConverter.CLng(row["t_creatuser"].ToString());
                    list.Add(info);
                }
                return list;
            }
            // A null or empty table still yields an empty list, so callers of this method never
            // receive null.
            return new System.Collections.Generic.List<M_Exam_Type>();
        }
        #endregion
        #region

        /// <summary>
        /// 参数
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Exam_Type Questions_Typeinfo)
        {
            // One array serves both the insert and the update; t_name is declared with size 50 and
            // t_remark with size 500.
            SqlParameter[] parameters = {
					new SqlParameter("@t_id", SqlDbType.Int,4),
					new SqlParameter("@t_name", SqlDbType.NVarChar,50),
					new SqlParameter("@t_type", SqlDbType.Int,4),
					new SqlParameter("@t_remark", SqlDbType.NVarChar,500),
					new SqlParameter("@t_createtime", SqlDbType.DateTime,8),
					new SqlParameter("@t_creatuser", SqlDbType.Int,4)};
            // Values are assigned by index, so this order must match the declaration order above:
            // 0 is t_id and 5 is t_creatuser.
            parameters[0].Value = Questions_Typeinfo.t_id;
            parameters[1].Value = Questions_Typeinfo.t_name;
            parameters[2].Value = Questions_Typeinfo.t_type;
            parameters[3].Value = Questions_Typeinfo.t_remark;
            parameters[4].Value = Questions_Typeinfo.t_createtime;
            parameters[5].Value = Questions_Typeinfo.t_creatuser;
            return parameters;
        }

        #endregion
        #endregion
    }
}
