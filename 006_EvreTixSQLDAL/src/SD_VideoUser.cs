/*
 * Stores and loads ZL_VideoUser rows, mapping each to an M_VideoUser model through SqlHelper.
 * Insert and update share the parameter array built by GetParameters. Lookups that return one
 * record read through a data reader and GetInfoFromReader, which closes that reader, and they
 * yield a new empty model when no row matches. Select_All hands back a DataTable as is, and
 * GetBackUserNum returns a single UserNum string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_VideoUser : ID_VideoUser
    {
        public SD_VideoUser()
        {
        }

        public int GetInsert(M_VideoUser videouser)
        {
            string sql = "INSERT INTO [dbo].[ZL_VideoUser] ([UserNum],[UserID],[Score],[Experience],[UserGrade],[UserFall],[GradeEndTime],[Status],[LoginKey]) VALUES (@UserNum,@UserID,@Score,@Experience,@UserGrade,@UserFall,@GradeEndTime,@Status,@LoginKey);select @@IDENTITY";
            SqlParameter[] param = GetParameters(videouser);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }


        /// <summary>
        /// Every column except ID is overwritten, UserNum and UserID included, so the model must
        /// carry all current values, not only the ones being changed.
        /// </summary>
        public bool GetUpdate(M_VideoUser videouser)
        {
            string sql = "UPDATE [dbo].[ZL_VideoUser] SET [UserNum]=@UserNum, [UserID]=@UserID, [Score] = @Score,[Experience] = @Experience,[UserGrade] = @UserGrade,[UserFall] = @UserFall,[GradeEndTime] = @GradeEndTime,[Status]=@Status,[LoginKey]=@LoginKey WHERE [ID] = @ID";
            SqlParameter[] param = GetParameters(videouser);
            return SqlHelper.ExecuteSql(sql, param);
        }


        /// <summary>
        /// Deletes the single row whose ID matches.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string sql = "DELETE FROM [dbo].[ZL_VideoUser] WHERE [ID] = @ID";
            SqlParameter[] param = { new SqlParameter("@ID", SqlDbType.Int, 4) }; param[0].Value = ID; return SqlHelper.ExecuteSql(sql, param);
        }


        public M_VideoUser GetSelect(int ID)
        {
            string sql = "SELECT [ID],[UserNum],[UserID],[Score],[Experience],[UserGrade],[UserFall],[GradeEndTime],[Status],[LoginKey] FROM [dbo].[ZL_VideoUser] WHERE [ID] = @ID";
            SqlParameter[] param = { new SqlParameter("@ID", SqlDbType.Int, 4) }; param[0].Value = ID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new M_VideoUser();
                }
            }
        }


        public DataTable Select_All()
        {
            string sql = "SELECT [ID],[UserNum],[UserID],[Score],[Experience],[UserGrade],[UserFall],[GradeEndTime],[Status],[LoginKey] FROM [dbo].[ZL_VideoUser]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);

        }

        /// <summary>
        /// Returns the first row of the whole table in whatever order the server yields it, since
        /// the query has no WHERE or ORDER BY. select * works here because GetInfoFromReader reads
        /// columns by name.
        /// </summary>
        public M_VideoUser GetVideoFriend() 
        {
            string sql = "select * from ZL_VideoUser";
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql))
                {
                    if (reader.Read())
                    {
                        return GetInfoFromReader(reader);
                    }
                    else
                    {
                        return new M_VideoUser();
                    }
                }
        }

        private static SqlParameter[] GetParameters(M_VideoUser VideoUserinfo)
        {
            SqlParameter[] parms = new SqlParameter[] { 
					new SqlParameter("@ID", SqlDbType.Int,4), 
					new SqlParameter("@Score", SqlDbType.Int,4), 
					new SqlParameter("@Experience", SqlDbType.Float), //这两个类型一定要注意
					new SqlParameter("@UserGrade", SqlDbType.Int,4), 
					new SqlParameter("@UserFall", SqlDbType.Int,4), 
					new SqlParameter("@GradeEndTime", SqlDbType.VarChar,50), 
					new SqlParameter("@UserID", SqlDbType.Int,4), 
					new SqlParameter("@UserNum", SqlDbType.VarChar,50),
                    new SqlParameter("@Status", SqlDbType.Int,4), 
                    new SqlParameter("@LoginKey", SqlDbType.VarChar,20), 					
                    };
            parms[0].Value = VideoUserinfo.ID;
            parms[1].Value = VideoUserinfo.Score;
            parms[2].Value = VideoUserinfo.Experience;
            parms[3].Value = VideoUserinfo.UserGrade;
            parms[4].Value = VideoUserinfo.UserFall;
            parms[5].Value = VideoUserinfo.GradeEndTime;
            parms[6].Value = VideoUserinfo.UserID;
            parms[7].Value = VideoUserinfo.UserNum;
            parms[8].Value = VideoUserinfo.Status;
            parms[9].Value = VideoUserinfo.LoginKey;

            return parms;
        }

        /// <summary>
        /// Numeric columns pass through ToString before DataConverter, so a DBNull value arrives as
        /// an empty string, and text columns keep their ToString result. Because the reader is
        /// closed here, callers must not read from it afterwards.
        /// </summary>
        private static M_VideoUser GetInfoFromReader(SqlDataReader rdr)
        {
            M_VideoUser info = new M_VideoUser();
            info.ID = DataConverter.CLng(rdr["ID"].ToString());
            info.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            info.Score = DataConverter.CLng(rdr["Score"].ToString());
            info.Experience = DataConverter.CDouble(rdr["Experience"].ToString());
            info.UserGrade = DataConverter.CLng(rdr["UserGrade"].ToString());
            info.UserFall = DataConverter.CLng(rdr["UserFall"].ToString());
            info.GradeEndTime = rdr["GradeEndTime"].ToString();
            info.UserNum = rdr["UserNum"].ToString();
            info.Status = DataConverter.CLng(rdr["Status"].ToString());
            info.LoginKey = rdr["LoginKey"].ToString();

            rdr.Close(); rdr.Dispose();
            return info;
        }

        /// <summary>
        /// Reads only row 0; with no rows, the model stays as constructed.
        /// </summary>
        private static M_VideoUser GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            M_VideoUser info = new M_VideoUser();
            if (Rowsinfo.Rows.Count > 0)
            {
                info.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                info.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                info.Score = DataConverter.CLng(Rowsinfo.Rows[0]["Score"].ToString());
                info.Experience = DataConverter.CDouble(Rowsinfo.Rows[0]["Experience"].ToString());
                info.UserGrade = DataConverter.CLng(Rowsinfo.Rows[0]["UserGrade"].ToString());
                info.UserFall = DataConverter.CLng(Rowsinfo.Rows[0]["UserFall"].ToString());
                info.GradeEndTime = Rowsinfo.Rows[0]["GradeEndTime"].ToString();
                info.UserNum = Rowsinfo.Rows[0]["UserNum"].ToString();
                info.Status = DataConverter.CLng(Rowsinfo.Rows[0]["Status"].ToString());
                info.LoginKey = Rowsinfo.Rows[0]["LoginKey"].ToString();
            }
            return info;
        }

        /// <summary>
        /// Looks up by the UserID column rather than the key; if several rows share a user, only
        /// the first one returned is mapped.
        /// </summary>
        public M_VideoUser GetSelectByUserId(int userId)
        {
            string sql = "SELECT [ID],[UserNum],[UserID],[Score],[Experience],[UserGrade],[UserFall],[GradeEndTime],[Status],[LoginKey] FROM [dbo].[ZL_VideoUser] WHERE [userid] = @userid ";
            SqlParameter[] param = { new SqlParameter("@userid", SqlDbType.Int, 4) }; param[0].Value = userId;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new M_VideoUser();
                }
            }
        }

        /// <summary>
        /// Sorts UserNum descending and takes one row. If the column holds text, the comparison
        /// goes character by character, so '9' ranks above '10'. Convert.ToString turns a null
        /// result into an empty string.
        /// </summary>
        public string GetBackUserNum()
        {
            string sql = "SELECT top 1 [UserNum] FROM [dbo].[ZL_VideoUser] order by [UserNum] desc";
            return Convert.ToString(SqlHelper.ExecuteScalar(CommandType.Text, sql));
        }
    }
}
