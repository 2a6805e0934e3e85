/*
 * Stores the link between a user, a course and a class in ZL_UserCourse, together with hours,
 * state, payment, order and an Aunit value. Insert and update build their parameters with
 * GetParameters. Single-row reads map through GetInfoFromReader, which closes the reader, while
 * list queries return DataTables from SqlHelper. Some lookups bind parameters, while others place
 * integer arguments directly in the SQL text; UpdateAunit first rebuilds its comma-separated ID
 * list from parsed numbers. Single-entity reads return a new M_UserCourse when nothing matches.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 课程服务池
    /// </summary>
    public class SD_UserCourse : ID_UserCourse
    {
        /// <summary>
        /// 增加课程服务池记录（返回 新增的ID）
        /// </summary>
        public int GetInsert(M_UserCourse usercourse)
        {
            // The batch inserts and then selects @@IDENTITY, so ExecuteScalar yields the new row's
            // ID converted to int; the entity's ID field is not written to the table.
            string strSql = "INSERT INTO [dbo].[ZL_UserCourse] ([CourseID],[ClassID],[UserID],[CurrCoureHour],[State],[AddTime],[PayMent],[OrderID],[Aunit],[Remark]) VALUES (@CourseID,@ClassID,@UserID,@CurrCoureHour,@State,@AddTime,@PayMent,@OrderID,@Aunit,@Remark);select @@IDENTITY";
            SqlParameter[] prams = GetParameters(usercourse);

            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, prams));
        }

        /// <summary>
        /// 修改课程服务池记录
        /// </summary>
        public bool GetUpdate(M_UserCourse usercourse)
        {
            // Overwrites every column of the row whose ID equals usercourse.ID. The entity must
            // therefore carry the existing ID and all current values, because any unset field
            // replaces the stored one.
            string strSql = "UPDATE [dbo].[ZL_UserCourse] SET [CourseID] = @CourseID,[ClassID] = @ClassID,[UserID] = @UserID,[CurrCoureHour] = @CurrCoureHour,[State] = @State,[AddTime] = @AddTime,[PayMent] = @PayMent,[OrderID] = @OrderID,[Aunit] = @Aunit,[Remark]=@Remark WHERE [ID] = @ID";
            SqlParameter[] prams = GetParameters(usercourse);

            return SqlHelper.ExecuteSql(strSql, prams);
        }

        /// <summary>
        /// 删除课程服务池记录
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // Deletes one row by its primary ID, not by any group column.
            string strSql = "DELETE FROM [dbo].[ZL_UserCourse] WHERE [ID] = @ID";
            SqlParameter[] prams = {
                    new SqlParameter("@ID",SqlDbType.Int, 4)};
            prams[0].Value = ID;

            return SqlHelper.ExecuteSql(strSql, prams);
        }

        /// <summary>
        /// 得到课程服务池实体
        /// </summary>
        public M_UserCourse GetSelect(int ID)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_UserCourse] WHERE [ID] = @ID";
            SqlParameter[] prams = {
					new SqlParameter("@ID", SqlDbType.Int, 4)};
            prams[0].Value = ID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
            }
            // An empty entity is returned when no row has this ID.
            return new M_UserCourse();
        }

        /// <summary>
        /// 得到课程服务池列表
        /// </summary>
        public DataTable Select_All()
        {
            // Orders by Aunit ascending, then by newest AddTime within each Aunit.
            string strSql = "SELECT * FROM [dbo].[ZL_UserCourse] ORDER BY Aunit,AddTime DESC";

            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 根据用户Id得到课程服务池列表
        /// </summary>
        public DataTable SelectByUserId(int userid,int Aunit)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_UserCourse] WHERE UserID=@UserID ";
            // A negative Aunit skips the filter, so -1 returns all of the user's rows, while 2
            // adds "AND Aunit=2". The value is an int and is appended as text.
            if (Aunit >= 0)
            {
                strSql += " AND Aunit=" + Aunit;
            }
            strSql += " ORDER BY AddTime DESC";
            SqlParameter[] prams = {
                    new SqlParameter("@UserID",userid)
                                   };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, prams);
        }
        //根据UserID,CourseclassId查询课程服务池
        public DataTable SelectByUserid(int userid, int aunit, int Coureseclassid)
        {
            // WHERE 1=1 lets each optional filter below begin with AND.
            string strSql = "SELECT * FROM [dbo].[ZL_UserCourse]  WHERE 1=1";

            // A userid of 0 or less drops the user filter.
            if (userid > 0)
            {
                strSql += " AND UserID=" + userid;
            }
            if (aunit >= 0)
            {
                // The parentheses keep the OR inside this filter. With userid 5 and aunit 0 the
                // clause reads "AND UserID=5 AND (Aunit=0 or state=1)", so rows with state 1 match
                // whatever their Aunit, but only for user 5.
                strSql += " AND (Aunit=" + aunit+" or state=1)";
            }
            if (Coureseclassid > 0)
            {
                // Keeps only courses whose CoureseClass in zl_course equals the given value.
                strSql += " AND CourseID IN ( SELECT id FROM zl_course WHERE CoureseClass ="+ Coureseclassid + ")";
            }
            
            // With userid 0, a negative aunit and class 0, no filter is added and every row is
            // returned.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public DataTable SelectByUidCoidClid(int uid, int coid, int clid)
        {
            // All three IDs are ints inserted directly into the SQL. Every matching row is
            // returned, unlike Select_ClassID, which maps only the first.
            string strSql = "SELECT * FROM [dbo].[ZL_UserCourse] where userid=" + uid + " and courseid=" + coid + " and classid=" + clid;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public bool UpdateAunit(string courseIDs,int anuit)
        {
            // Rebuilds the ID list from numbers: null counts as empty, empty entries are dropped,
            // and each entry is trimmed and converted by CLng, so " 3, 7,," becomes "3,7".
            string safeIDs = string.Join(",", (courseIDs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => DataConverter.CLng(id.Trim())));
            // Each listed row gets the new Aunit, and its AddTime is reset to the database
            // server's current time.
            string strSql = "UPDATE ZL_UserCourse  SET AddTime=getdate(),Aunit =@Aunit WHERE  ID IN (" + safeIDs + ")" ;
            SqlParameter[] prams = { new SqlParameter("@Aunit", anuit)
            };
            return SqlHelper.ExecuteSql(strSql, prams); 
        }

        /// <summary>
        /// 单条课程服务池实体
        /// </summary>
        public M_UserCourse Select_ClassID(int classID, int CourseID,int userid)
        {
            // Matches on class, course and user together; if several rows match, only the first
            // one read is mapped.
            string strSql = "SELECT * FROM ZL_UserCourse WHERE classID=@classID AND CourseID=@CourseID AND userid=@userid";
            SqlParameter[] prams = { new SqlParameter("@classID", classID),
                new SqlParameter("@CourseID", CourseID),
                new SqlParameter("@userid", userid)};
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
            }
            return new M_UserCourse();
        }

        /// <summary>
        /// 得到学员信息列表为了班级管理
        /// </summary>
        public DataTable SelectUinfoClass(int ClassID)
        {
            // The WHERE filter on ZL_UserCourse.ClassID and the inner join to ZL_ExClassgroup drop
            // users without a course row, so only users enrolled in the class come back, with all
            // columns of the three tables in one table.
            string strSql = "select ZL_User.*, ZL_UserCourse.*, ZL_ExClassgroup.* from ZL_User left join ZL_UserCourse on ZL_User.UserID=ZL_UserCourse.UserID INNER JOIN ZL_ExClassgroup ON ZL_UserCourse.ClassID = ZL_ExClassgroup.GroupID where ZL_UserCourse.ClassID=@ClassID";
            SqlParameter[] prams = {
					new SqlParameter("@ClassID", SqlDbType.Int)};
            prams[0].Value = ClassID;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, prams);
        }

        #region 公共方法
        /// <summary>
        /// 装载对象参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_UserCourse UserCourseinfo)
        {
            // Entries are filled by index below, so a new parameter needs a matching assignment at
            // the same position. @ID serves GetUpdate's WHERE clause, and OrderID and Remark are
            // NVarChar sized 50 and 1000.
            SqlParameter[] prams = {
									   new SqlParameter("@ID", SqlDbType.Int, 4),
                                       new SqlParameter("@CourseID", SqlDbType.Int, 4),
                                       new SqlParameter("@ClassID", SqlDbType.Int, 4),
                                       new SqlParameter("@UserID", SqlDbType.Int, 4),
                                       new SqlParameter("@CurrCoureHour", SqlDbType.Float),
                                       new SqlParameter("@State", SqlDbType.Int, 4),
                                       new SqlParameter("@AddTime", SqlDbType.DateTime, 8),
                                       new SqlParameter("@PayMent", SqlDbType.Int, 4),
                                       new SqlParameter("@OrderID", SqlDbType.NVarChar,50),
                                       new SqlParameter("@Aunit", SqlDbType.Int,4),
                                       new SqlParameter("@Remark", SqlDbType.NVarChar,1000)
			                                };

            prams[0].Value = UserCourseinfo.ID;
            prams[1].Value = UserCourseinfo.CourseID;
            prams[2].Value = UserCourseinfo.ClassID;
            prams[3].Value = UserCourseinfo.UserID;
            prams[4].Value = UserCourseinfo.CurrCoureHour;
            prams[5].Value = UserCourseinfo.State;
            prams[6].Value = UserCourseinfo.AddTime;
            prams[7].Value = UserCourseinfo.PayMent;
            prams[8].Value = UserCourseinfo.OrderID;
            prams[9].Value = UserCourseinfo.Aunit;
            prams[10].Value = UserCourseinfo.Remark;

            return prams;
        }

        /// <summary>
        /// 把DataReader装载入课程服务池实体的公用方法
        /// </summary>

        private static M_UserCourse GetInfoFromReader(SqlDataReader rdr)
        {
            // Each column is turned into a string before DataConverter converts it, so a DBNull
            // column reaches the converter as an empty string.
            M_UserCourse UserCourseinfo = new M_UserCourse();

            UserCourseinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            UserCourseinfo.CourseID = DataConverter.CLng(rdr["CourseID"].ToString());
            UserCourseinfo.ClassID = DataConverter.CLng(rdr["ClassID"].ToString());
            UserCourseinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            UserCourseinfo.CurrCoureHour = DataConverter.CDouble(rdr["CurrCoureHour"].ToString());
            UserCourseinfo.State = DataConverter.CLng(rdr["State"].ToString());
            UserCourseinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            UserCourseinfo.PayMent = DataConverter.CLng(rdr["PayMent"].ToString());
            UserCourseinfo.OrderID = rdr["OrderID"].ToString();
            UserCourseinfo.Aunit = DataConverter.CLng(rdr["Aunit"].ToString());
            UserCourseinfo.Remark = rdr["Remark"].ToString();
            // Closing here limits each reader to one mapped row, and the caller's using block
            // disposes it again afterwards.
            rdr.Close();
            rdr.Dispose();

            return UserCourseinfo;
        }

        /// <summary>
        /// Maps only the first row of the table; an empty table yields a default entity with no
        /// fields set.
        /// </summary>
        private static M_UserCourse GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_UserCourse UserCourseinfo = new M_UserCourse();
            if (Rowsinfo.Rows.Count > 0)
            {

                UserCourseinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                UserCourseinfo.CourseID = DataConverter.CLng(Rowsinfo.Rows[0]["CourseID"].ToString());
                UserCourseinfo.ClassID = DataConverter.CLng(Rowsinfo.Rows[0]["ClassID"].ToString());
                UserCourseinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                UserCourseinfo.CurrCoureHour = DataConverter.CDouble(Rowsinfo.Rows[0]["CurrCoureHour"].ToString());
                UserCourseinfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                UserCourseinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                UserCourseinfo.PayMent = DataConverter.CLng(Rowsinfo.Rows[0]["PayMent"].ToString());
                UserCourseinfo.OrderID = Rowsinfo.Rows[0]["OrderID"].ToString();
                UserCourseinfo.Aunit = DataConverter.CLng(Rowsinfo.Rows[0]["Aunit"].ToString());
                UserCourseinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();


            }
            return UserCourseinfo;
        }
        #endregion


    }
}
