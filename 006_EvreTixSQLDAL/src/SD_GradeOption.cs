/*
 * Stores and reads grade categories and the grades under them in SQL Server, behind the
 * ID_GradeOption interface. Writes go through stored procedures, each fed a parameter array built
 * from a model by GetCateParameters or GetGradeParameters. Reads run parameterized text queries
 * against ZL_GradeCate and ZL_Grade. Grades form a tree within each category through ParentID, and
 * the list, existence and child-name queries all filter on a category plus a parent. Single-row
 * reads map the first row with a Get...FromReader helper that also closes the reader, and fall
 * back to an empty model when no row matches.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_GradeOption : ID_GradeOption
    {
        #region 等级管理
        /// <summary>
        /// Inserts a category by passing its four mapped fields, CateID included, to
        /// PR_GradeCate_Add; the bool comes straight from SqlHelper.ExecuteProc.
        /// </summary>
        bool ID_GradeOption.AddCate(M_GradeCate Cate)
        {
            string sql = "PR_GradeCate_Add";
            SqlParameter[] sp = GetCateParameters(Cate);
            return SqlHelper.ExecuteProc(sql, sp);
        }
        /// <summary>
        /// Sends the same procedure name and parameter set as AddCate, so what happens to an
        /// existing CateID is decided inside PR_GradeCate_Add.
        /// </summary>
        bool ID_GradeOption.UpdateCate(M_GradeCate Cate)
        {
            string sql = "PR_GradeCate_Add";
            SqlParameter[] sp = GetCateParameters(Cate);
            return SqlHelper.ExecuteProc(sql, sp);
        }
        bool ID_GradeOption.DelCate(int CateID)
        {
            // Removes a category by ID through PR_GradeCate_Del; whether its grades are removed
            // too depends on that procedure.
            string sql = "PR_GradeCate_Del";
            SqlParameter[] sp =  { new SqlParameter("@CateID",CateID)};
            return SqlHelper.ExecuteProc(sql, sp);
        }

        bool ID_GradeOption.AddGradeOption(M_Grade GradeOption)
        {
            // Grade counterpart of AddCate: the five fields from GetGradeParameters go to
            // PR_Grade_Add.
            string sql = "PR_Grade_Add";
            SqlParameter[] sp = GetGradeParameters(GradeOption);
            return SqlHelper.ExecuteProc(sql, sp);
        }
        //更新级别
        bool ID_GradeOption.UpdateDic(M_Grade GradeOption)
        {
            // Like UpdateCate, this reuses the add procedure PR_Grade_Add with the full grade
            // parameters, GradeID included.
            string sql = "PR_Grade_Add";
            SqlParameter[] sp = GetGradeParameters(GradeOption);
            return SqlHelper.ExecuteProc(sql, sp);
        }
        //删除等级
        bool ID_GradeOption.DelGradeOption(int GradeID)
        {
            string sql = "PR_Grade_Del";
            SqlParameter[] sp = { new SqlParameter("@GradeID", GradeID) };
            return SqlHelper.ExecuteProc(sql, sp);
        }
        //获取等级分类列表
        DataTable ID_GradeOption.GetCateList()
        {
            // Ordering by CateID ascending gives callers categories in ID order; the null
            // parameter array means the query takes no parameters.
            string sql = "select * from ZL_GradeCate Order by CateID Asc";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, (SqlParameter[])null);
        }
        //通过分类ID获取分类
        M_GradeCate ID_GradeOption.GetCate(int CateID)
        {
            string sql = "select * from ZL_GradeCate where CateID=@CateID";
            SqlParameter[] sp = { new SqlParameter("@CateID", CateID) };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, sp))
            {
                // Only the first row is mapped; when no category has this ID an empty M_GradeCate
                // is returned instead of null, so callers must inspect its fields to detect a
                // miss.
                if (rdr.Read())
                {
                    return GetCateFromReader(rdr);
                }
                else
                {
                    return new M_GradeCate();
                }
            }
        }

        //获取下级等级别
        DataTable ID_GradeOption.GetGradeList(int CateID, int ParentID)
        {
            // Returns the direct children of ParentID within one category, in GradeID order; the
            // table's category column is Cate while the parameter is named @CateID.
            string sql = "select * from ZL_Grade where Cate=@CateID and ParentID=@ParentID Order by GradeID Asc";
            SqlParameter[] sp =  {new SqlParameter("@CateID",SqlDbType.Int),
                                 new SqlParameter("@ParentID",SqlDbType.Int)};
            sp[0].Value = CateID; sp[1].Value = ParentID;
            return SqlHelper.ExecuteTable(CommandType.Text,sql, sp);
        }
        //通过等级ID获取等级
        M_Grade ID_GradeOption.GetGradeOption(int GradeID)
        {
            string sql = "select * from ZL_Grade where GradeID=@GradeID";
            SqlParameter[] sp = { new SqlParameter("@GradeID", GradeID) };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, sp))
            {
                // As in GetCate, a miss yields an empty M_Grade rather than null.
                if (rdr.Read())
                {
                    return GetGradeFromReader(rdr);
                }
                else
                {
                    return new M_Grade();
                }
            }
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        int ID_GradeOption.IsExsitGrade(int CateID, int ParentID, string GradeName)
        {
            // Matches a grade with this exact name under the same category and parent, so the same
            // name may exist under other parents. The result is the first column of the first row
            // passed through SqlHelper.ObjectToInt32, that is, a matching GradeID when one exists.
            string sql = "select GradeID from ZL_Grade where Cate=@CateID and ParentID=@ParentID and GradeName=@GradeName";
            SqlParameter[] sp ={new SqlParameter("@CateID",SqlDbType.Int),
                              new SqlParameter("@ParentID",SqlDbType.Int),
                              new SqlParameter("@GradeName",SqlDbType.NVarChar,50)};
            sp[0].Value = CateID;
            sp[1].Value = ParentID;
            sp[2].Value = GradeName;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, sp));
        }

        /// <summary>
        /// Joins the names of GradeID's direct children into one comma-separated string in GradeID
        /// order.
        /// </summary>
        string ID_GradeOption.GetNextGrade(int CateID, int GradeID)
        {
            string sql = "select GradeName from ZL_Grade where Cate=@CateID and ParentID=@ParentID Order by GradeID Asc";
            SqlParameter[] sp ={new SqlParameter("@CateID",SqlDbType.Int),
                              new SqlParameter("@ParentID",SqlDbType.Int)};
            sp[0].Value = CateID;
            // The given GradeID is bound as @ParentID, which is what makes this select the grade's
            // children rather than the grade itself.
            sp[1].Value = GradeID;
            string str = "";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, sp))
            {
                while (rdr.Read())
                {
                    // Example: children named "A" and "B" give "A,B"; no children give "". Because
                    // the test is on str being empty, a leading child with an empty name adds
                    // nothing and the next name starts without a comma.
                    if (string.IsNullOrEmpty(str))
                    {
                        str = rdr[0].ToString();
                    }
                    else
                    {
                        str = str + "," + rdr[0].ToString();
                    }
                }
                rdr.Close();
                rdr.Dispose();
            }
            return str;
        }
        //分类参数
        private static SqlParameter[] GetCateParameters(M_GradeCate Info)
        {
            // Order and sizes match what PR_GradeCate_Add receives; GradeAlias is sent as
            // @GradeField, the same column GetCateFromReader reads back into GradeAlias.
            SqlParameter[] sp ={
                new SqlParameter("@CateID",SqlDbType.Int),
                new SqlParameter("@CateName",SqlDbType.NVarChar,50),
				new SqlParameter("@Remark",SqlDbType.NVarChar,255),
				new SqlParameter("@GradeField",SqlDbType.NVarChar,500)
			};
            sp[0].Value = Info.CateID;
            sp[1].Value = Info.CateName;
            sp[2].Value = Info.Remark;
            sp[3].Value = Info.GradeAlias;
            return sp;
        }
        //分类阅读
        private static M_GradeCate GetCateFromReader(SqlDataReader rdr)
        {
            M_GradeCate Info = new M_GradeCate();
            Info.CateID = DataConverter.CLng(rdr["CateID"]);
            Info.CateName = rdr["CateName"].ToString();
            Info.Remark = rdr["Remark"].ToString();
            Info.GradeAlias = rdr["GradeField"].ToString();
            // Closing here means the caller gets exactly one row from the reader; GetCate's using
            // block then disposes it again.
            rdr.Close();
            rdr.Dispose();
            return Info;
        }

        //级别参数
        private static SqlParameter[] GetGradeParameters(M_Grade Info)
        {
            // Feeds PR_Grade_Add for both add and update; @Cate carries the category ID and @Grade
            // the model's Grade value.
            SqlParameter[] sp ={
                new SqlParameter("@GradeID",SqlDbType.Int),
                new SqlParameter("@Cate",SqlDbType.Int),
                new SqlParameter("@ParentID",SqlDbType.Int),
				new SqlParameter("@GradeName",SqlDbType.NVarChar,50),
				new SqlParameter("@Grade",SqlDbType.Int)
			};
            sp[0].Value = Info.GradeID;
            sp[1].Value = Info.Cate;
            sp[2].Value = Info.ParentID;
            sp[3].Value = Info.GradeName;
            sp[4].Value = Info.Grade;
            return sp;
        }
        //级别阅读
        private static M_Grade GetGradeFromReader(SqlDataReader rdr)
        {
            M_Grade Info = new M_Grade();
            Info.GradeID = DataConverter.CLng(rdr["GradeID"]);
            Info.Cate = DataConverter.CLng(rdr["Cate"]);
            Info.ParentID = DataConverter.CLng(rdr["ParentID"]);
            Info.GradeName = rdr["GradeName"].ToString();
            Info.Grade = DataConverter.CLng(rdr["Grade"]);
            // As in GetCateFromReader, the reader is closed after the one row it maps.
            rdr.Close();
            rdr.Dispose();
            return Info;
        }
        #endregion
    }
}
