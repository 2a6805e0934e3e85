/*
 * Moves M_VideoHouseApply records between the application and SQL Server, mostly through
 * PR_VideoHouseApply_* stored procedures called via SqlHelper. The three write methods share one
 * eleven-parameter list built by GetParameters from the model. Deletes and queries send either a
 * single Rid or caller-written condition text instead. A single-row read comes back as a
 * SqlDataReader, which GetInfoFromReader turns into a model, while list reads return the DataTable
 * as SqlHelper builds it. The class has no fields, so each call stands alone.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common; 
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 约会申请data数据层SQLServer实现文件(此文件由MakerSD工具自动生成)
    /// </summary>
    public class SD_VideoHouseApply : ID_VideoHouseApply
    {
        #region Construct
        public SD_VideoHouseApply() { }
        #endregion

        // 向数据库插入新数据
        /// <param name="videoHouseApply">要插入的VideoHouseApply数据(Model)对象</param>
        /// <returns>返回新插入的信息ID</returns>
        public int GetInsert(M_VideoHouseApply videoHouseApply)
        {
            string sql = "PR_VideoHouseApply_GetInsert";
            SqlParameter[] prams = GetParameters(videoHouseApply);
			// This output parameter is handed to SqlHelper.Getprretrun separately from the model's
			// eleven parameters.
			SqlParameter pram = new SqlParameter("@Rid", SqlDbType.Int);
			pram.Direction = ParameterDirection.Output;
            // Whatever Getprretrun returns is converted to an int by ObjectToInt32, and that
            // number is what the caller receives as the new ID.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, prams, pram));
        }
        //更新数据库
        /// 修改一条数据
        /// <param name="videoHouseApply">要修改的VideoHouseApply数据(Model)对象</param>
        /// <returns>返回修改成功或是失败</returns>
        public bool GetUpdate(M_VideoHouseApply videoHouseApply)
        {
            // All eleven model fields, Rid included, are sent, and the result is the bool that
            // SqlHelper.ExecuteProc reports.
            string sql="PR_VideoHouseApply_GetUpdate";
            SqlParameter[] prams = GetParameters(videoHouseApply);
            return SqlHelper.ExecuteProc(sql,prams);
        }
        //更新或插入数据库
        /// 修改或增加一条数据
        /// <param name="videoHouseApply">VideoHouseApply数据(Model)对象</param>
        /// <returns>返回修改或是增加是否成功</returns>
        public bool InsertUpdate(M_VideoHouseApply videoHouseApply)
        {
            // This uses the same parameter set as GetInsert and GetUpdate, but unlike GetInsert it
            // returns only ExecuteProc's success flag, not an ID.
            string sql ="PR_VideoHouseApply_InsertUpdate";
            SqlParameter[] prams = GetParameters(videoHouseApply);
            return SqlHelper.ExecuteProc(sql,prams);
        }
        // 删除一条数据
        // <param name="VideoHouseApplyID">VideoHouseApplyId主键</param>
        // <returns>返回操作码</returns>
        public bool GetDelete(int VideoHouseApplyID)
        {
            // Unlike the other operations, this runs inline SQL text rather than a stored
            // procedure; the key is bound as a typed Int parameter instead of being joined into
            // the string.
            string sql = "DELETE FROM ZL_VideoHouseApply WHERE Rid=@Rid";
            SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@Rid", SqlDbType.Int, 4) };
            prams[0].Value = VideoHouseApplyID;
            return SqlHelper.ExecuteSql(sql, prams);
        }
         // 根据任意条件删除信息
        // <param name="strSQL">SQL的Where语句</param>
        // <returns>返回操作码</returns>
        public bool Delete_Where(string strSQL)
        {
            string sql = "PR_VideoHouseApply_Delete_Where";
			// The caller's condition text is sent as a single NVarChar value of size 500; building
			// that text is left entirely to the caller.
			SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500) };
			prams[0].Value = strSQL;
			return SqlHelper.ExecuteProc(sql, prams);
        }
        // 根据主键ID值,返回此ID相关的信息(VideoHouseApply)对象
        // <param name="VideoHouseApplyId">VideoHouseApply编号</param>
        // <returns>返回此条信息的数据(Model)对象</returns>
        public M_VideoHouseApply GetSelect(int VideoHouseApplyID)
        {
            string sql = "PR_VideoHouseApply_GetSelect";
           SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@Rid", SqlDbType.Int, 4) };
            prams[0].Value = VideoHouseApplyID;
            // The using block releases the reader even if reading throws. It also runs after
            // GetInfoFromReader has already closed the reader, and disposing a closed
            // SqlDataReader is allowed.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, sql, prams))
            {
                if (rdr.Read())
                {
                    // Only the first row is read; GetInfoFromReader closes the reader, so any
                    // further rows are not looked at.
                    return GetInfoFromReader(rdr);
                }
            }
            // When no row matches, a fresh model is returned rather than null, so callers detect a
            // miss from its unset fields, not with a null check.
            return new M_VideoHouseApply();
        }
        // 根据条件，返回此数据表相关的信息VideoHouseApply表
        // <param name="strSQL">SQL的Where语句,不要加入Where,可以为空.</param>
        // <param name="strSelect">查询的列,""or null时默认为*.</param>
        // <param name="Orderby">排序表达式,不要加入Order by,可以为空.</param>
        // <returns>返回此条信息的数据(DataTable)对象</returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sql = "PR_VideoHouseApply_Select_Where";
            // The three text pieces go to the procedure unchanged; for example, "ComapnyID=3",
            // "Rid,Rname" and "Addtime desc" are sent as the where, select and order values, with
            // sizes 500, 500 and 250.
            SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
													,new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500)
													,new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
			prams[0].Value = strSQL;
			prams[1].Value = strSelect;
			prams[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,prams);
        }
        // 一条查询VideoHouseApply信息数据(DataTable)
        /// <returns>返回的VideoHouseApply信息数据(DataTable)</returns>
        public DataTable Select_All()
        {
            string sql = "PR_VideoHouseApply_Select_All";
            // null is passed as the parameter list because this procedure call sends no
            // parameters.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sql,null);
        }
       /// <param name="videoHouseApplyinfo">VideoHouseApply信息</param>
        /// 组合新的对象亦SqlParameter[]
        /// <returns>SqlParameter</returns>
        private static SqlParameter[] GetParameters(M_VideoHouseApply VideoHouseApplyinfo)
        {
            // Each entry's position here is the index assigned below. Adding a column therefore
            // needs a new entry, a matching prams[n] assignment, and a read in GetInfoFromReader.
            SqlParameter[] prams = {
						new SqlParameter("@Rid",SqlDbType.Int,4),
            new SqlParameter("@Rname",SqlDbType.NVarChar,255),
            new SqlParameter("@RMinSize",SqlDbType.Int,4),
            new SqlParameter("@RMaxSize",SqlDbType.Int,4),
            new SqlParameter("@Ristrue",SqlDbType.Int,4),
            new SqlParameter("@RJob",SqlDbType.Int,4),
            new SqlParameter("@ComapnyID",SqlDbType.Int,4),
            new SqlParameter("@Expires",SqlDbType.Int,4),
            new SqlParameter("@Addtime",SqlDbType.DateTime,8),
            new SqlParameter("@Rusernum",SqlDbType.Int,4),
            new SqlParameter("@Dredgetime",SqlDbType.DateTime,8)
            };
            // Values are copied from the model as they are, with no null or range checks, so a
            // null Rname reaches SqlHelper as null.
            prams[0].Value = VideoHouseApplyinfo.Rid;
			prams[1].Value = VideoHouseApplyinfo.Rname;
			prams[2].Value = VideoHouseApplyinfo.RMinSize;
			prams[3].Value = VideoHouseApplyinfo.RMaxSize;
			prams[4].Value = VideoHouseApplyinfo.Ristrue;
			prams[5].Value = VideoHouseApplyinfo.RJob;
			prams[6].Value = VideoHouseApplyinfo.ComapnyID;
			prams[7].Value = VideoHouseApplyinfo.Expires;
			prams[8].Value = VideoHouseApplyinfo.Addtime;
			prams[9].Value = VideoHouseApplyinfo.Rusernum;
			prams[10].Value = VideoHouseApplyinfo.Dredgetime;
			return prams;
        }
        /// 从datareader中读取数据到VideoHouseApply Info中
        /// <param name="rdr">从数据库中读出的SqlDataReader</param>
        /// <returns>Model.VideoHouseApply</returns>
        private static M_VideoHouseApply GetInfoFromReader(SqlDataReader rdr)
        {
           M_VideoHouseApply VideoHouseApplyinfo = new M_VideoHouseApply();
           // Each column is read through ToString, so a DBNull value reaches DataConverter as an
           // empty string, and CLng or CDate decides what value results.
           VideoHouseApplyinfo.Rid = DataConverter.CLng(rdr["Rid"].ToString());
            VideoHouseApplyinfo.Rname = rdr["Rname"].ToString();
            VideoHouseApplyinfo.RMinSize = DataConverter.CLng(rdr["RMinSize"].ToString());
            VideoHouseApplyinfo.RMaxSize = DataConverter.CLng(rdr["RMaxSize"].ToString());
            VideoHouseApplyinfo.Ristrue = DataConverter.CLng(rdr["Ristrue"].ToString());
            VideoHouseApplyinfo.RJob = DataConverter.CLng(rdr["RJob"].ToString());
            VideoHouseApplyinfo.ComapnyID = DataConverter.CLng(rdr["ComapnyID"].ToString());
            VideoHouseApplyinfo.Expires = DataConverter.CLng(rdr["Expires"].ToString());
            VideoHouseApplyinfo.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            VideoHouseApplyinfo.Rusernum = DataConverter.CLng(rdr["Rusernum"].ToString());
            VideoHouseApplyinfo.Dredgetime = DataConverter.CDate(rdr["Dredgetime"].ToString());
            // The reader is closed here rather than by the caller, which is why GetSelect can only
            // ever read one row.
            rdr.Close();
            rdr.Dispose();
            return VideoHouseApplyinfo;
        }

        /// <param name="VideoHouseApplyinfoRows">VideoHouseApply表的Rows数据</param>
        /// 读取第一行数据到VideoHouseApply中
        /// <returns>Model.VideoHouseApply</returns>
        private static M_VideoHouseApply GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VideoHouseApply VideoHouseApplyinfo = new M_VideoHouseApply();
            
            // An empty table leaves every field at the model's default. When there are several
            // rows, only Rows[0] is read.
            if (Rowsinfo.Rows.Count > 0)
            {
            // Cells follow the same ToString-then-convert path as GetInfoFromReader, so a DBNull
            // cell also reaches DataConverter as an empty string.
            VideoHouseApplyinfo.Rid = DataConverter.CLng(Rowsinfo.Rows[0]["Rid"].ToString());
            VideoHouseApplyinfo.Rname = Rowsinfo.Rows[0]["Rname"].ToString();
            VideoHouseApplyinfo.RMinSize = DataConverter.CLng(Rowsinfo.Rows[0]["RMinSize"].ToString());
            VideoHouseApplyinfo.RMaxSize = DataConverter.CLng(Rowsinfo.Rows[0]["RMaxSize"].ToString());
            VideoHouseApplyinfo.Ristrue = DataConverter.CLng(Rowsinfo.Rows[0]["Ristrue"].ToString());
            VideoHouseApplyinfo.RJob = DataConverter.CLng(Rowsinfo.Rows[0]["RJob"].ToString());
            VideoHouseApplyinfo.ComapnyID = DataConverter.CLng(Rowsinfo.Rows[0]["ComapnyID"].ToString());
            VideoHouseApplyinfo.Expires = DataConverter.CLng(Rowsinfo.Rows[0]["Expires"].ToString());
            VideoHouseApplyinfo.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
            VideoHouseApplyinfo.Rusernum = DataConverter.CLng(Rowsinfo.Rows[0]["Rusernum"].ToString());
            VideoHouseApplyinfo.Dredgetime = DataConverter.CDate(Rowsinfo.Rows[0]["Dredgetime"].ToString());
            }
            return VideoHouseApplyinfo;
        }
     }
}
