/*
 * Reads and writes ZL_Exam_Class rows as M_Exam_Class models for the ID_Exam_Class interface.
 * Insert and update bind their values from the shared GetParameters array. Single-row lookups open
 * a SqlDataReader through SqlHelper and pass the first row to GetInfoFromReader, which closes the
 * reader itself. List reads load a DataTable and convert every row in GetSelectByDt. A lookup that
 * finds nothing returns an empty model or an empty list instead of null.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Exam_Class:ID_Exam_Class
    {

        public SD_Exam_Class()
        { }

        #region  BasicMethod

        /// <summary>
        /// 添加
        /// </summary>
        public int GetInsert(M_Exam_Class questionsclass)
        {
            // The trailing select @@IDENTITY makes ExecuteScalar return the identity value
            // produced by the insert, and ObjectToInt32 turns it into the int result. C_id is not
            // in the column list, so the database assigns it.
            string strSql = "INSERT INTO [dbo].[ZL_Exam_Class] ([C_ClassName],[C_Classid],[C_OrderBy]) VALUES (@C_ClassName,@C_Classid,@C_OrderBy);select @@IDENTITY";
            // GetParameters also yields @C_id, which this insert text never references; GetUpdate
            // uses the same array.
            SqlParameter[] param = GetParameters(questionsclass);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,param));
        }


        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_Exam_Class questionsclass)
        {
            // Every column except the key is overwritten from the model, so any unset field writes
            // its default value. The row is chosen by the model's C_id.
            string strSql = "UPDATE [dbo].[ZL_Exam_Class] SET [C_ClassName] = @C_ClassName,[C_Classid] = @C_Classid,[C_OrderBy] = @C_OrderBy WHERE [C_id] = @C_id";
            SqlParameter[] param = GetParameters(questionsclass);
            return SqlHelper.ExecuteSql(strSql,param);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int C_id)
        {
            // Rows are chosen by their own key C_id, not by any group column.
            string strSql = "DELETE FROM [dbo].[ZL_Exam_Class] WHERE [C_id] = @C_id";
            SqlParameter[] param = new SqlParameter[]{
                    new SqlParameter("@C_id", SqlDbType.Int,4){Value = C_id}			};
            return SqlHelper.ExecuteSql(strSql,param);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Exam_Class GetSelect(int C_id)
        {
            string strSql = "SELECT [C_id],[C_ClassName],[C_Classid],[C_OrderBy]"
+" FROM [dbo].[ZL_Exam_Class] WHERE [C_id] = @C_id";
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@C_id", SqlDbType.Int,4){Value = C_id}};
			// When no row matches, a new M_Exam_Class is returned instead of null, so callers must
			// check its fields, such as C_id, to detect a miss.
			using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
			{
				if (dr.Read())
				{
					// GetInfoFromReader closes and disposes dr before returning, and the using
					// block then disposes it again.
					return GetInfoFromReader(dr);
				}
				else
				{
					return new M_Exam_Class();
				}
			}
        }
        /// <summary>
        /// 根据班级Id获取数据
        /// </summary>
        public List<M_Exam_Class> GetSelectByClassId(int C_ClassId)
        {
            // Loads the table through GetSelectByC_ClassId and converts it with GetSelectByDt, so
            // no match gives an empty list.
            DataTable dt = GetSelectByC_ClassId(C_ClassId);
            return GetSelectByDt(dt);
        }
        public DataTable GetSelectByC_ClassId(int C_ClassId)
        {
            // The int is appended as text, e.g. 7 gives WHERE [C_Classid] =7. Rows come back
            // sorted by C_OrderBy.
            string strSql = "SELECT [C_id],[C_ClassName],[C_Classid],[C_OrderBy]"
+ " FROM [dbo].[ZL_Exam_Class] WHERE [C_Classid] =" + C_ClassId + " order by C_OrderBy";

            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        
        /// <summary>
        /// 根据班级得到其名称（CName）
        /// </summary>
        public M_Exam_Class GetSelectByCName(string C_ClassName, int c_ClassId)
        {
            // Both the name and C_Classid must match. If several rows match, only the first after
            // ordering by C_OrderBy is kept, which is the one with the lowest order value.
            string strSql = "SELECT [C_id],[C_ClassName],[C_Classid],[C_OrderBy] FROM [dbo].[ZL_Exam_Class] WHERE [C_ClassName] = @C_ClassName "
                + " AND [C_Classid]=@C_Classid order by C_OrderBy";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@C_ClassName", SqlDbType.NVarChar,50){Value =C_ClassName}
                    , new SqlParameter("@C_Classid", SqlDbType.Int, 4) { Value = c_ClassId }
            };

            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_Exam_Class();
                }
            }
        }
        //根据班级得到其名称（CName）
        public M_Exam_Class GetSelectByCName(string C_ClassName)
        {
            // Works like the two-argument overload but without the C_Classid filter, so a name
            // shared by several parents returns the lowest-ordered row among all of them.
            string strSql = "SELECT [C_id],[C_ClassName],[C_Classid],[C_OrderBy] FROM [dbo].[ZL_Exam_Class] WHERE [C_ClassName] = @C_ClassName order by C_OrderBy";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@C_ClassName", SqlDbType.NVarChar,50){Value =C_ClassName}
            };

            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_Exam_Class();
                }
            }
        }

        /// <summary>
        /// 获得Questions_Class数据列表(选择)
        /// </summary>
        public DataTable Select_All()
        {
            // Returns every row ordered by C_OrderBy; SelectQuesClasses converts this result into
            // models.
            string strSql = "SELECT [C_id],[C_ClassName],[C_Classid],[C_OrderBy] FROM [dbo].[ZL_Exam_Class] order by C_OrderBy";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// 获取List返回
        /// </summary>
        public List<M_Exam_Class> SelectQuesClasses()
        {
            // The empty table created here is replaced at once by the result of Select_All.
            DataTable dt = new DataTable();
            dt = Select_All();
            return GetSelectByDt(dt);
        }
        /// <summary>
        /// Turns each DataTable row into a model in the table's order. A null or empty table gives
        /// an empty list, never null.
        /// </summary>
        private List<M_Exam_Class> GetSelectByDt(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Exam_Class> list = new List<M_Exam_Class>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Exam_Class model = new M_Exam_Class();
                    // These column names differ in case from the SELECT list (C_ClassId,
                    // c_ClassName). DataTable looks names up without regard to case when there is
                    // no exact match, so they still resolve.
                    model.C_Classid = DataConverter.CLng(dr["C_ClassId"]);
                    model.C_id = DataConverter.CLng(dr["C_id"]);
                    model.C_OrderBy = DataConverter.CLng(dr["C_OrderBy"].ToString());
                    model.C_ClassName = dr["c_ClassName"].ToString();
                    list.Add(model);
                }
                return list;
            }
            return new List<M_Exam_Class>();
        }
		/// <summary>
		/// 设置Questions_Class参数
		/// </summary>
        private static SqlParameter[] GetParameters(M_Exam_Class Questions_Classinfo)
		{
                // @C_id is included so that GetUpdate's WHERE clause can bind it. SqlClient binds
                // by name, so the order in the array does not matter.
                SqlParameter[] parameters ={
				    new SqlParameter("@C_ClassName", SqlDbType.NVarChar,255){Value = Questions_Classinfo.C_ClassName},
					 new SqlParameter("@C_Classid", SqlDbType.Int,4){Value = Questions_Classinfo.C_Classid},
                     new SqlParameter("@C_OrderBy",SqlDbType.Int,4){Value=Questions_Classinfo.C_OrderBy},
					 new SqlParameter("@C_id", SqlDbType.Int,4){Value = Questions_Classinfo.C_id}};
                return parameters;
		}
        
        
        /// <summary>
		/// 获得实体信息
		/// </summary>
        private static M_Exam_Class GetInfoFromReader(SqlDataReader rdr)
        {
            // Reads only the current row, so the caller must already have called Read. Each
            // numeric column goes through its string form into DataConverter.CLng.
            M_Exam_Class info = new M_Exam_Class();
            info.C_id = DataConverter.CLng(rdr["C_id"].ToString());
            info.C_ClassName =  rdr["C_ClassName"].ToString();
            info.C_Classid = DataConverter.CLng(rdr["C_Classid"].ToString());
            info.C_OrderBy = DataConverter.CLng(rdr["C_OrderBy"].ToString());
            // Closing the reader here means it can serve only one row, so every caller returns
            // right after this call.
            rdr.Close();
            rdr.Dispose();
            return info;
        }
        /// <summary>
        /// Rowsinfo行数不为0时获得实体信息
        /// </summary>
        private static M_Exam_Class GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Only the first row is used; an empty table yields a model with every field at its
            // default value.
            M_Exam_Class info = new M_Exam_Class();
            if (Rowsinfo.Rows.Count > 0)
            {
                 info.C_id = DataConverter.CLng(Rowsinfo.Rows[0]["C_id"].ToString());
                    info.C_ClassName =  Rowsinfo.Rows[0]["C_ClassName"].ToString();
                    info.C_Classid = DataConverter.CLng(Rowsinfo.Rows[0]["C_Classid"].ToString());
                    info.C_OrderBy = DataConverter.CLng(Rowsinfo.Rows[0]["C_OrderBy"].ToString());
            }
            return info;
        }

        #endregion
    }
}
