/*
 * Stores comments in ZL_MbComment with insert, full update, read-flag update, delete, single-row
 * read and filtered list reads. Insert and update share GetParameters, so both send the same nine
 * parameters, and single-row reads go through GetInfoFromReader. Filtered queries start from
 * "WHERE 1=1" so each optional integer condition can be appended with "and", and lists come back
 * newest ComTime first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_MbComment : EvreTix.IDAL.ID_MbComment
    {
        public SD_MbComment()
        {

        }

        #region  ExtendedMethod

        public int GetInsert(M_MbComment mbcomment)
        {
            // GetParameters also supplies @ID, which this insert does not reference. The trailing
            // select @@IDENTITY returns the new row's ID.
            string strSql = "INSERT INTO [dbo].[ZL_MbComment] ([UserId],[Content],[ComTime],[TipId],[Type],[ToUSerid],[isRead],[ParentID]) VALUES (@UserId,@Content,@ComTime,@TipId,@Type,@ToUSerid,@isRead,@ParentID);select @@IDENTITY";
            SqlParameter[] sqlParams = GetParameters(mbcomment);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, sqlParams));
        }

        public bool GetUpdate(M_MbComment mbcomment)
        {
            // Every column of the row with mbcomment.ID is overwritten, so the caller should pass
            // a fully filled object, such as one loaded with GetSelect.
            string strSql = "UPDATE [dbo].[ZL_MbComment] SET [UserId] = @UserId,[Content] = @Content,[ComTime] = @ComTime,[TipId] = @TipId,[Type]=@Type,[ToUSerid]=@ToUSerid,[isRead]=@isRead,[ParentID]=@ParentID WHERE [ID] = @ID";
            SqlParameter[] sqlParams = GetParameters(mbcomment);
            return SqlHelper.ExecuteSql(strSql, sqlParams);
        }

        public bool UpdateIsRead(int userid, int isRead,int type)
        {
            string strSql = "UPDATE [dbo].[ZL_MbComment] SET [isRead]=@isRead WHERE 1=1";
            // Type 0 marks comments addressed to the user (ToUSerid); any other type marks
            // comments the user wrote (UserId). The userid is joined into the SQL as an integer.
            if (type == 0)
            {
                strSql += " and ToUSerid=" + userid;
            }
            else
            {
                strSql += " and UserId=" + userid;
            }
            SqlParameter[] sqlParams = new SqlParameter[]{
                new SqlParameter("isRead",SqlDbType.Int){Value = isRead}
            };
            return SqlHelper.ExecuteSql(strSql, sqlParams);
        }

        public bool DeleteByGroupID(int ID)
        {
            // Deletes the single comment whose ID matches, not a group.
            string strSql = @"DELETE FROM [dbo].[ZL_MbComment] WHERE [ID] = @ID";
            SqlParameter[] sqlParams = new SqlParameter[]{
					new SqlParameter("@ID",SqlDbType.Int,4){Value = ID}
			};
            return SqlHelper.ExecuteSql(strSql, sqlParams);
        }

        public M_MbComment GetSelect(int ID)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_MbComment] WHERE [ID] = @ID";
            SqlParameter[] sqlParams = new SqlParameter[]{
					new SqlParameter("@ID",SqlDbType.Int,4){Value = ID}
			};
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams))
            {
                // GetInfoFromReader closes the reader itself, and the using block then disposes it
                // again on exit. An empty M_MbComment is returned when no row matches.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_MbComment();
            }
        }

        public DataTable Select_All()
        {
            string strSql = @"SELECT * FROM [dbo].[ZL_MbComment] ORDER BY ComTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        public DataTable GetSelectByTopid(int TipId,int UserId,int type)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_MbComment] WHERE 1=1";
            // A TipId above 0 also excludes rows with Type 1. For UserId above 0, type 0 excludes
            // that user's comments and any other type keeps only theirs. For example, TipId=5,
            // UserId=3, type=0 appends "and [TipId] =5 AND Type<>1 and [UserId] <>3".
            if (TipId > 0)
            {
                strSql += " and [TipId] =" + TipId+ " AND Type<>1";
            }
            if (UserId > 0)
            {
                if (type == 0)
                {
                    strSql += " and [UserId] <>" + UserId + "";
                }
                else
                {
                    strSql += " and [UserId]=" + UserId + "";
                }
            }
            strSql += " ORDER BY ComTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        public DataTable GetSelectByUserAndType(int userid,int type,int isReader)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_MbComment] WHERE 1=1";
            // Type 0 picks comments addressed to the user and any other value picks comments the
            // user wrote.
            if (type == 0)
            {
                strSql += " AND ToUSerid =" + userid;
            }
            else
            {
                strSql += " AND UserId=" + userid;
            }
            // A negative isReader skips the read filter, so -1 returns read and unread comments
            // alike.
            if (isReader >= 0)
            {
                strSql += " AND isRead=" + isReader;
            }
            strSql += " ORDER BY ComTime DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        private static SqlParameter[] GetParameters(M_MbComment MbCommentinfo)
        {
            // Slot order is fixed: values are assigned by index below, and both the insert and the
            // update rely on these names.
            SqlParameter[] parameters = new SqlParameter[]{
						new SqlParameter("@ID", SqlDbType.Int,4),
						new SqlParameter("@UserId", SqlDbType.Int,4),
						new SqlParameter("@Content", SqlDbType.NVarChar,1000),
						new SqlParameter("@ComTime", SqlDbType.DateTime),
						new SqlParameter("@TipId", SqlDbType.Int,4),
                        new SqlParameter("@Type", SqlDbType.Int, 4),
                        new SqlParameter("@ToUSerid",SqlDbType.Int,4),
                        new SqlParameter("@isRead",SqlDbType.Int,4),
                        new SqlParameter("@ParentID",SqlDbType.Int,4)
                        
              };
            parameters[0].Value = MbCommentinfo.ID;
            parameters[1].Value = MbCommentinfo.UserId;
            parameters[2].Value = MbCommentinfo.Content;
            parameters[3].Value = MbCommentinfo.ComTime;
            parameters[4].Value = MbCommentinfo.TipId;
            parameters[5].Value = MbCommentinfo.Type;
            parameters[6].Value = MbCommentinfo.ToUSerid;
            parameters[7].Value = MbCommentinfo.isRead;
            parameters[8].Value = MbCommentinfo.ParentID;
            return parameters;
        }

        /// <summary>
        /// Closes and disposes the reader after mapping its current row. Callers must have called
        /// Read() first and cannot use the reader afterwards.
        /// </summary>
        private static M_MbComment GetInfoFromReader(SqlDataReader rdr)
        {
            M_MbComment MbCommentinfo = new M_MbComment();
            MbCommentinfo.ID = Common.DataConverter.CLng(rdr["ID"].ToString());
            MbCommentinfo.UserId = Common.DataConverter.CLng(rdr["UserId"].ToString());
            MbCommentinfo.Content = rdr["Content"].ToString();
            MbCommentinfo.ComTime = Common.DataConverter.CDate(rdr["ComTime"].ToString());
            MbCommentinfo.TipId = Common.DataConverter.CLng(rdr["TipId"].ToString());
            MbCommentinfo.Type = Common.DataConverter.CLng(rdr["Type"]);
            MbCommentinfo.ToUSerid = Common.DataConverter.CLng(rdr["ToUSerid"]);
            MbCommentinfo.isRead = Common.DataConverter.CLng(rdr["isRead"]);
            MbCommentinfo.ParentID = Common.DataConverter.CLng(rdr["ParentID"]);
            rdr.Close();
            rdr.Dispose();
            return MbCommentinfo;
        }
        private static M_MbComment GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_MbComment MbCommentinfo = new M_MbComment();
            // Only the first row is used; an empty table gives an M_MbComment with default values.
            if (Rowsinfo.Rows.Count > 0)
            {
                MbCommentinfo.ID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                MbCommentinfo.UserId = Common.DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                MbCommentinfo.Content = Rowsinfo.Rows[0]["Content"].ToString();
                MbCommentinfo.ComTime = Common.DataConverter.CDate(Rowsinfo.Rows[0]["ComTime"].ToString());
                MbCommentinfo.TipId = Common.DataConverter.CLng(Rowsinfo.Rows[0]["TipId"].ToString());
                MbCommentinfo.Type = Common.DataConverter.CLng(Rowsinfo.Rows[0]["Type"].ToString());
                MbCommentinfo.ToUSerid = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ToUSerid"]);
                MbCommentinfo.isRead = Common.DataConverter.CLng(Rowsinfo.Rows[0]["isRead"]);
                MbCommentinfo.ParentID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ParentID"]);
            }
            return MbCommentinfo;
        }
        #endregion
    }
}
