/*
 * Maps the ZL_Course table to M_Course objects: insert, update, delete and single-row read by id,
 * plus DataTable queries for all courses and for courses filtered by class and by whether they
 * appear in zl_usercourse. Insert and update share GetParameters, which builds one fixed ten-entry
 * parameter array from the model. Single reads go through GetInfoFromReader, which also closes the
 * reader. Every statement is text SQL run through SqlHelper, and the class keeps no state, so its
 * methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Course : ID_Course
    {
        /// <summary>
        /// 表述:添加一条课程信息
        /// </summary>
        public int GetInsert(M_Course course)
        {
            // The trailing select @@IDENTITY returns the identity value SQL Server last generated
            // in this session, which is the new row's id because the insert lists no id column;
            // for example, a row given id 42 makes the call return 42.
            string strSql = "INSERT INTO [dbo].[ZL_Course] ([CourseName],[CoureseThrun],[CoureseCode],[CoureseCredit],[CoureseRemark],[Hot],[CoureseClass],[AddTime],[AddUser]) VALUES (@CourseName,@CoureseThrun,@CoureseCode,@CoureseCredit,@CoureseRemark,@Hot,@CoureseClass,@AddTime,@AddUser);select @@IDENTITY";
            // GetParameters also supplies @id, which this INSERT never references, so the id
            // already set on the model has no effect on the new row.
            SqlParameter[] Parameters = GetParameters(course);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, Parameters));
        }


        /// <summary>
        /// 表述:更新一条课程信息
        /// </summary>
        public bool GetUpdate(M_Course course)
        {
            // Every column except id is overwritten from the model, including AddTime and AddUser,
            // so a caller that wants to keep those values must load the row first (for example
            // with GetSelect) and pass them back; course.id picks the row.
            string strSql = "UPDATE [dbo].[ZL_Course] SET [CourseName] = @CourseName,[CoureseThrun] = @CoureseThrun,[CoureseCode] = @CoureseCode,[CoureseCredit] = @CoureseCredit,[CoureseRemark] = @CoureseRemark,[Hot] = @Hot,[CoureseClass] = @CoureseClass,[AddTime] = @AddTime,[AddUser] = @AddUser WHERE [id] = @id";
            SqlParameter[] Parameters = GetParameters(course);
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:删除该课程信息
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            // Deletes only the ZL_Course row with this id; rows in zl_usercourse that refer to it
            // are not touched by this statement.
            string strSql = "DELETE FROM [dbo].[ZL_Course] WHERE [id] = @id";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int,4)			};
            Parameters[0].Value = id;
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:读取一条课程信息
        /// </summary>
        public M_Course GetSelect(int id)
        {
            string strSql = "SELECT [id],[CourseName],[CoureseThrun],[CoureseCode],[CoureseCredit],[CoureseRemark],[Hot],[CoureseClass],[AddTime],[AddUser] FROM [dbo].[ZL_Course] WHERE [id] = @id";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int,4)			};
            Parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, Parameters))
            {
                // Only the first row is read, since a match on id is expected to give at most one.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader before returning, and the
                    // using block disposes it again on exit.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // No match gives a new M_Course rather than null, so callers must check its
                    // field values to detect "not found", not test for null.
                    return new M_Course();
                }
            }
        }

        /// <summary>
        /// 表述:显示所以数据
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [id],[CourseName],[CoureseThrun],[CoureseCode],[CoureseCredit],[CoureseRemark],[Hot],[CoureseClass],[AddTime],[AddUser] FROM [dbo].[ZL_Course] ORDER BY AddTime DESC";
            // Rows come back newest first by AddTime, and no parameters are needed, so null is
            // passed.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 表述:获取所有该班级没有的课程信息
        /// </summary>
        public DataTable Select_classidNotInCouresId(int classId)
        {
            // WHERE 1=1 lets each later condition start with AND whether or not the class filter
            // is added.
            string strSql = "SELECT * FROM [dbo].[ZL_Course] WHERE 1=1 " ;
            // A classId of 0 or below drops the class filter: classId 5 limits rows to
            // CoureseClass = 5, while classId 0 searches courses of every class.
            if (classId > 0)
            {
                strSql += "and CoureseClass=@CoureseClass ";
            }
            // Keeps only courses whose ID is absent from zl_usercourse rows with aunit=1 or
            // state=1; zl_usercourse rows with neither flag set do not exclude a course.
            strSql += " And  ID not in (select courseid from zl_usercourse where (aunit=1 or state=1) ) ORDER BY AddTime DESC";
            // @CoureseClass is passed even when the filter was skipped; the SQL then just doesn't
            // reference it.
            SqlParameter[] pams= {
                                new SqlParameter("@CoureseClass",classId)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, pams);
        }

        /// <summary>
        /// 表述:查询该班级所有课程信息
        /// </summary>
        public DataTable Select_classid(int classId)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_Course] WHERE 1=1 " ;
            if (classId > 0)
            {
                strSql += "and CoureseClass=@CoureseClass ";
            }
            // The same query as Select_classidNotInCouresId with IN in place of NOT IN, so it
            // keeps only courses referenced by a zl_usercourse row with aunit=1 or state=1.
            strSql += " And  ID  in (select courseid from zl_usercourse where (aunit=1 or state=1) ) ORDER BY AddTime DESC";
            SqlParameter[] pams= {
                                new SqlParameter("@CoureseClass",classId)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, pams);

        
        }

        /// <summary>
        /// 表述:GetParameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_Course Courseinfo)
        {
            // Builds the array shared by GetInsert and GetUpdate; values are assigned below by
            // index, so a new column needs both a new entry here and a matching index assignment,
            // kept in the same position.
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4),
				  new SqlParameter("@CourseName", SqlDbType.NVarChar, 500),
				  new SqlParameter("@CoureseThrun", SqlDbType.NVarChar, 50),
				  new SqlParameter("@CoureseCode", SqlDbType.NVarChar, 50),
				  new SqlParameter("@CoureseCredit", SqlDbType.Float),
				  new SqlParameter("@CoureseRemark", SqlDbType.NVarChar, 1000),
				  new SqlParameter("@Hot", SqlDbType.Int, 4),
				  new SqlParameter("@CoureseClass", SqlDbType.Int, 4),
				  new SqlParameter("@AddTime", SqlDbType.DateTime,8),
				  new SqlParameter("@AddUser", SqlDbType.Int, 4)			};
            Parameters[0].Value = Courseinfo.id;
            Parameters[1].Value = Courseinfo.CourseName;
            Parameters[2].Value = Courseinfo.CoureseThrun;
            Parameters[3].Value = Courseinfo.CoureseCode;
            Parameters[4].Value = Courseinfo.CoureseCredit;
            Parameters[5].Value = Courseinfo.CoureseRemark;
            Parameters[6].Value = Courseinfo.Hot;
            Parameters[7].Value = Courseinfo.CoureseClass;
            Parameters[8].Value = Courseinfo.AddTime;
            Parameters[9].Value = Courseinfo.AddUser;
            return Parameters;
        }

        /// <summary>
        /// 表述:GetInfoFromreader
        /// </summary>
        private static M_Course GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the reader's current row, so the caller must already have called Read() and got
            // true; each column goes through ToString, which turns DBNull into an empty string,
            // and numbers and dates are then converted by DataConverter.
            M_Course uinfo = new M_Course();
            uinfo.id = DataConverter.CLng(rdr["id"].ToString());
            uinfo.CourseName = rdr["CourseName"].ToString();
            uinfo.CoureseThrun = rdr["CoureseThrun"].ToString();
            uinfo.CoureseCode = rdr["CoureseCode"].ToString();
            uinfo.CoureseCredit = DataConverter.CDouble(rdr["CoureseCredit"].ToString());
            uinfo.CoureseRemark = rdr["CoureseRemark"].ToString();
            uinfo.Hot = DataConverter.CLng(rdr["Hot"].ToString());
            uinfo.CoureseClass = DataConverter.CLng(rdr["CoureseClass"].ToString());
            uinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            uinfo.AddUser = DataConverter.CLng(rdr["AddUser"].ToString());
            // Closing here ends the reader for the caller as well; nothing may read from it after
            // this method returns.
            rdr.Close();
            rdr.Dispose();
            return uinfo;
        }

        /// <summary>
        /// 表述:GetInfoFromDataTable
        /// </summary>
        private static M_Course GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Maps only Rows[0] and ignores any further rows; an empty table returns a new
            // M_Course with no fields set from data.
            M_Course uinfo = new M_Course();
            if (Rowsinfo.Rows.Count > 0)
            {
                uinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                uinfo.CourseName = Rowsinfo.Rows[0]["CourseName"].ToString();
                uinfo.CoureseThrun = Rowsinfo.Rows[0]["CoureseThrun"].ToString();
                uinfo.CoureseCode = Rowsinfo.Rows[0]["CoureseCode"].ToString();
                uinfo.CoureseCredit = DataConverter.CDouble(Rowsinfo.Rows[0]["CoureseCredit"].ToString());
                uinfo.CoureseRemark = Rowsinfo.Rows[0]["CoureseRemark"].ToString();
                uinfo.Hot = DataConverter.CLng(Rowsinfo.Rows[0]["Hot"].ToString());
                uinfo.CoureseClass = DataConverter.CLng(Rowsinfo.Rows[0]["CoureseClass"].ToString());
                uinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                uinfo.AddUser = DataConverter.CLng(Rowsinfo.Rows[0]["AddUser"].ToString());
            }

            return uinfo;
        }
    }
}
