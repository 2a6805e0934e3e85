/*
 * Maps the fifteen-column rows of ZL_ExStudent, keyed by Stuid, to and from M_ExStudent through
 * SqlHelper. A row mixes text columns, integer counters and flags, two datetimes and an NText
 * field. Insert and update share the typed parameter set from GetParameters. Reads rebuild the
 * model from the first row by parsing each column's string form, and Select_All returns every row
 * unconverted.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_ExStudent : ID_ExStudent
    {
        public SD_ExStudent()
        {
        }
        public int GetInsert(M_ExStudent exstudent)
        {
            // Stuid is not listed, so the server generates it and SELECT @@IDENTITY returns it.
            // The @Stuid parameter supplied by GetParameters is sent but this text never
            // references it.
            string sql = "INSERT INTO [dbo].[ZL_ExStudent] ([Stuname],[Stupassword],[Stucardno],[Userid],[Exptime],[Lognum],[Examnum],[Logtimeout],[Stugroup],[Regulation],[strCompetence],[Course],[Qualified],[Addtime]) VALUES (@Stuname,@Stupassword,@Stucardno,@Userid,@Exptime,@Lognum,@Examnum,@Logtimeout,@Stugroup,@Regulation,@strCompetence,@Course,@Qualified,@Addtime);select @@IDENTITY";
            SqlParameter[] param = GetParameters(exstudent);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
        public bool GetUpdate(M_ExStudent exstudent)
        {
            // Every column except Stuid is rewritten. A model with only some fields set will
            // therefore store its defaults, such as empty strings or zeros, in all the others.
            // Stuid alone picks the row.
            string strSql = "UPDATE [dbo].[ZL_ExStudent] SET [Stuname] = @Stuname,[Stupassword] = @Stupassword,[Stucardno] = @Stucardno,[Userid] = @Userid,[Exptime] = @Exptime,[Lognum] = @Lognum,[Examnum] = @Examnum,[Logtimeout] = @Logtimeout,[Stugroup] = @Stugroup,[Regulation] = @Regulation,[strCompetence] = @strCompetence,[Course] = @Course,[Qualified] = @Qualified,[Addtime] = @Addtime WHERE [Stuid] = @Stuid";
            SqlParameter[] param = GetParameters(exstudent);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        public bool DeleteByGroupID(int Stuid)
        {

            // Only the row whose Stuid matches is removed; an unknown Stuid deletes nothing.
            string strSql = "DELETE FROM [dbo].[ZL_ExStudent] WHERE [Stuid] = @Stuid";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@Stuid", SqlDbType.Int,4)			};
            param[0].Value = Stuid;
            return SqlHelper.ExecuteSql(strSql, param);

        }
        public M_ExStudent GetSelect(int Stuid)
        {
            string strSql = "SELECT [Stuid],[Stuname],[Stupassword],[Stucardno],[Userid],[Exptime],[Lognum],[Examnum],[Logtimeout],[Stugroup],[Regulation],[strCompetence],[Course],[Qualified],[Addtime] FROM [dbo].[ZL_ExStudent] WHERE [Stuid] = @Stuid";
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@Stuid", SqlDbType.Int,4)			};
            param[0].Value = Stuid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // At most one row is read. An unknown Stuid returns a fresh default M_ExStudent
                // rather than null.
                if (rdr.Read())
                {
                    return (GetInfoFromReader(rdr));
                }
                else
                {
                    return new M_ExStudent();
                }
            }
        }
        public DataTable Select_All()
        {
            // Returns all fifteen columns for every row with no filter or paging, so the result
            // grows with the table.
            string strSql = "SELECT [Stuid],[Stuname],[Stupassword],[Stucardno],[Userid],[Exptime],[Lognum],[Examnum],[Logtimeout],[Stugroup],[Regulation],[strCompetence],[Course],[Qualified],[Addtime] FROM [dbo].[ZL_ExStudent]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        private static SqlParameter[] GetParameters(M_ExStudent ExStudentinfo)
        {
            // Strings longer than their declared size are cut on send: 255 characters for the
            // three text fields and 500 for Course, while NText has no limit. The DateTime
            // parameters map to SQL datetime, which only holds years 1753 to 9999. A model whose
            // Exptime or Addtime is left at DateTime's default, year 1, cannot be sent.
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@Stuid", SqlDbType.Int,4),
					new SqlParameter("@Stuname", SqlDbType.NVarChar,255),
					new SqlParameter("@Stupassword", SqlDbType.NVarChar,255),
					new SqlParameter("@Stucardno", SqlDbType.NVarChar,255),
					new SqlParameter("@Userid", SqlDbType.Int,4),
					new SqlParameter("@Exptime", SqlDbType.DateTime,8),
					new SqlParameter("@Lognum", SqlDbType.Int,4),
					new SqlParameter("@Examnum", SqlDbType.Int,4),
					new SqlParameter("@Logtimeout", SqlDbType.Int,4),
					new SqlParameter("@Stugroup", SqlDbType.Int,4),
					new SqlParameter("@Regulation", SqlDbType.Int,4),
					new SqlParameter("@strCompetence", SqlDbType.NText),
					new SqlParameter("@Course", SqlDbType.NVarChar,500),
					new SqlParameter("@Qualified", SqlDbType.Int,4),
					new SqlParameter("@Addtime", SqlDbType.DateTime,8)			};
            // Indexes 0 to 14 follow the array order above. Moving one entry without moving its
            // Value line sends that value under the wrong parameter name.
            param[0].Value = ExStudentinfo.Stuid;
            param[1].Value = ExStudentinfo.Stuname;
            param[2].Value = ExStudentinfo.Stupassword;
            param[3].Value = ExStudentinfo.Stucardno;
            param[4].Value = ExStudentinfo.Userid;
            param[5].Value = ExStudentinfo.Exptime;
            param[6].Value = ExStudentinfo.Lognum;
            param[7].Value = ExStudentinfo.Examnum;
            param[8].Value = ExStudentinfo.Logtimeout;
            param[9].Value = ExStudentinfo.Stugroup;
            param[10].Value = ExStudentinfo.Regulation;
            param[11].Value = ExStudentinfo.strCompetence;
            param[12].Value = ExStudentinfo.Course;
            param[13].Value = ExStudentinfo.Qualified;
            param[14].Value = ExStudentinfo.Addtime;
            return param;
        }
        private static M_ExStudent GetInfoFromReader(SqlDataReader rdr)
        {
            M_ExStudent model = new M_ExStudent();
            // Text columns are taken through ToString, so NULL becomes an empty string. Numbers go
            // through DataConverter.CLng on their string form.
            model.Stuid = DataConverter.CLng(rdr["Stuid"].ToString());
            model.Stuname = rdr["Stuname"].ToString();
            model.Stupassword = rdr["Stupassword"].ToString();
            model.Stucardno = rdr["Stucardno"].ToString();
            model.Userid = DataConverter.CLng(rdr["Userid"].ToString());
            // Dates go through the reader value's ToString, which follows the current thread
            // culture, and are then parsed back by DataConverter.CDate. The result depends on both
            // agreeing on the format.
            model.Exptime = DataConverter.CDate(rdr["Exptime"].ToString());
            model.Lognum = DataConverter.CLng(rdr["Lognum"].ToString());
            model.Examnum = DataConverter.CLng(rdr["Examnum"].ToString());
            model.Logtimeout = DataConverter.CLng(rdr["Logtimeout"].ToString());
            model.Stugroup = DataConverter.CLng(rdr["Stugroup"].ToString());
            model.Regulation = DataConverter.CLng(rdr["Regulation"].ToString());
            model.strCompetence = rdr["strCompetence"].ToString();
            model.Course = rdr["Course"].ToString();
            model.Qualified = DataConverter.CLng(rdr["Qualified"].ToString());
            model.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            // The reader is closed here, inside the caller's using block, so nothing more can be
            // read from it after this call.
            rdr.Close();
            rdr.Dispose();
            return model;
        }
        private static M_ExStudent GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_ExStudent model = new M_ExStudent();
            // An empty table leaves every field at its default; only the first row is converted.
            if (Rowsinfo.Rows.Count > 0)
            {
                model.Stuid = DataConverter.CLng(Rowsinfo.Rows[0]["Stuid"].ToString());
                model.Stuname = Rowsinfo.Rows[0]["Stuname"].ToString();
                model.Stupassword = Rowsinfo.Rows[0]["Stupassword"].ToString();
                model.Stucardno = Rowsinfo.Rows[0]["Stucardno"].ToString();
                model.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
                model.Exptime = DataConverter.CDate(Rowsinfo.Rows[0]["Exptime"].ToString());
                model.Lognum = DataConverter.CLng(Rowsinfo.Rows[0]["Lognum"].ToString());
                model.Examnum = DataConverter.CLng(Rowsinfo.Rows[0]["Examnum"].ToString());
                model.Logtimeout = DataConverter.CLng(Rowsinfo.Rows[0]["Logtimeout"].ToString());
                model.Stugroup = DataConverter.CLng(Rowsinfo.Rows[0]["Stugroup"].ToString());
                model.Regulation = DataConverter.CLng(Rowsinfo.Rows[0]["Regulation"].ToString());
                // The NText column is read in full as one string, with the same empty-string
                // result for NULL.
                model.strCompetence = Rowsinfo.Rows[0]["strCompetence"].ToString();
                model.Course = Rowsinfo.Rows[0]["Course"].ToString();
                model.Qualified = DataConverter.CLng(Rowsinfo.Rows[0]["Qualified"].ToString());
                model.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
            }
            return model;
        }
    }
}
