/*
 * Maps rows of the ZL_RoomInfo table to M_RoomInfo entities and back, running every statement
 * through SqlHelper. Writes get their values from GetParameters, which builds one parameter set
 * shared by insert and update. Reads pass each SqlDataReader to GetInfoFromReader for one row or
 * GetListInfoFromReader for many. A single-row lookup that finds nothing returns a freshly
 * constructed entity instead of null, so callers must test its fields rather than the reference.
 * GetSelectAll pages with a TOP / NOT IN subquery, and its filter and order strings are pasted
 * into the SQL text as they arrive.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; each method builds its own
    /// command through SqlHelper.
    /// </summary>
    public class SD_RoomInfo : ID_RoomInfo
    {
        #region 数据操作

        #region GetInsert - 带有返回值的插入
        public int GetInsert(M_RoomInfo roominfo)
        {
            string cmdText = "INSERT INTO [dbo].[ZL_RoomInfo] ([RoomId],[UserId],[MarkNum],[IsUpMark]) VALUES (@RoomId,@UserId,@MarkNum,@IsUpMark);select @@IDENTITY";

            SqlParameter[] param = GetParameters(roominfo);

            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, param));
        }
        #endregion

        #region GetUpdate - 更新数据
        /// <summary>
        /// Overwrites all four data columns of the row whose ID equals roominfo.ID, so the entity
        /// must carry every field and not only the changed ones.
        /// </summary>
        public bool GetUpdate(M_RoomInfo roominfo)
        {
            string cmdText = "UPDATE [dbo].[ZL_RoomInfo] SET [RoomId] = @RoomId,[UserId] = @UserId,[MarkNum] = @MarkNum,[IsUpMark] = @IsUpMark WHERE [ID] = @ID";

            SqlParameter[] param = GetParameters(roominfo);

            return SqlHelper.ExecuteSql(cmdText, param);
        }
        #endregion

        #region DeleteByGroupID - 按照ID删除
        /// <summary>
        /// Deletes the single row whose primary key equals ID; the bool is whatever
        /// SqlHelper.ExecuteSql reports.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_RoomInfo] WHERE [ID] = @ID";
            SqlParameter[] param = { 
                                    new SqlParameter("@ID", SqlDbType.Int, 4)              
                                   };
            param[0].Value = ID;

            return SqlHelper.ExecuteSql(cmdText, param);
        }
        #endregion

        #region GetSelect - 得到一个对象实体
        public M_RoomInfo GetSelect(int ID)
        {
            string cmdText = "SELECT [ID],[RoomId],[UserId],[MarkNum],[IsUpMark] FROM [dbo].[ZL_RoomInfo] WHERE [ID] = @ID";

            SqlParameter[] param ={
                                new SqlParameter("@ID", SqlDbType.Int, 4)              
                                   };
            param[0].Value = ID;


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, param))
            {
                // No matching row yields a default-constructed M_RoomInfo rather than null.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself after copying the
                    // current row.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_RoomInfo();
                }
            }
        }
        #endregion

        #region GetSelectAll - 获得实体集合
        /// <summary>
        /// Returns one page of rows and, through sumPage, the total number of matching rows, which
        /// comes from count(*) and is not a page count. page is one-based. andWhere must begin with
        /// a connector such as "and" because it follows "where 1=1", and order must be a full ORDER
        /// BY clause or empty.
        /// </summary>
        public List<M_RoomInfo> GetSelectAll(int page, int pageSize, out int sumPage, string andWhere, string order)
        {
            if (pageSize < 0)
            {
                pageSize = 0;
            }
            // Turns the one-based page into a zero-based index; 0, 1 and negative values all map
            // to the first page.
            if (page <= 1)
            {
                page = 0;
            }
            else
            {
                page = page - 1;
            }
            if (andWhere == null)
            {
                andWhere = "";
            }
            string str2 = "select count(*) FROM [ZL_RoomInfo] where 1=1 " + andWhere;
            sumPage = DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, str2));
            // Clamps the index to the last reachable page. With 45 rows and pageSize 10, page 9
            // becomes index 8; 45/10 = 4 is smaller, so index 4 is used and rows 41-45 come back.
            page = (sumPage / pageSize) < page ? (sumPage / pageSize) : page;
            // Skips the first page*pageSize IDs and takes the next pageSize rows. For index 2 and
            // pageSize 10 it excludes the TOP 20 IDs and returns the TOP 10 after them. The same
            // filter and order appear in both parts, so the skip and the take walk the same
            // sequence.
            string cmdText ="SELECT   TOP   " + pageSize + "   *   FROM   [ZL_RoomInfo]  WHERE   (ID   NOT   IN   (SELECT   TOP   " + (page * pageSize) + "   ID   FROM   [ZL_RoomInfo] where 1=1 " + andWhere + "   " + order + "))  " + andWhere + "  " + order;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, null))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        #endregion

        #region GetSelectBySqlParams

        /// <summary>
        /// Runs caller-supplied SQL and maps only the first row. The query must return ID, RoomId,
        /// UserId, MarkNum and IsUpMark under those names, and an empty result gives a default
        /// entity.
        /// </summary>
        public M_RoomInfo GetSelectBySqlParams(string sql, SqlParameter[] param)
        {
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_RoomInfo();
                }
            }
        }
        #endregion

        #region GetSelectListBySqlParams

        /// <summary>
        /// Runs caller-supplied SQL and maps every row under the same column requirement; an empty
        /// result gives an empty list.
        /// </summary>
        public List<M_RoomInfo> GetSelectList(string sql, SqlParameter[] param)
        {
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                return GetListInfoFromReader(rdr);
            }
        }
        #endregion

        /// <summary>
        /// Returns the whole table as a DataTable, with no filter, paging or order.
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [ID],[RoomId],[UserId],[MarkNum],[IsUpMark] FROM [dbo].[ZL_RoomInfo]";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText,null);
        }

        public DataTable GetSelectTableBySql(string sql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        /// <summary>
        /// Deletes the rows matching both UserId and RoomId, so every duplicate pair goes at once.
        /// The arguments come room first and user second, while the parameter array lists the user
        /// first.
        /// </summary>
        public bool DeleteByOnlineUser(int RoomInfoID, int UserID)
        {
            string cmdText = "Delete FROM [dbo].[ZL_RoomInfo] Where UserId=@UserID and RoomId=@RoomId";

            SqlParameter[] param ={
                                new SqlParameter("@UserId", SqlDbType.Int, 4), 
                                new SqlParameter("@RoomId", SqlDbType.Int, 4) 
                                   };
            param[0].Value = UserID;
            param[1].Value = RoomInfoID;

            return SqlHelper.ExecuteSql(cmdText, param);
        }

        #endregion

        #region 获取参数与数据库对应

        /// <summary>
        /// Builds the five parameters in a fixed order. The index assignments below depend on that
        /// order, so a new column must be added to both the array and the value list.
        /// </summary>
        private static SqlParameter[] GetParameters(M_RoomInfo RoomInfoinfo)
        {
            SqlParameter[] param = {
			new SqlParameter("@ID", SqlDbType.Int, 4),
			new SqlParameter("@RoomId", SqlDbType.Int, 4),
			new SqlParameter("@UserId", SqlDbType.Int, 4),
			new SqlParameter("@MarkNum", SqlDbType.Int, 4),
			new SqlParameter("@IsUpMark", SqlDbType.Bit)
            };

            param[0].Value = RoomInfoinfo.ID;
            param[1].Value = RoomInfoinfo.RoomId;
            param[2].Value = RoomInfoinfo.UserId;
            param[3].Value = RoomInfoinfo.MarkNum;
            param[4].Value = RoomInfoinfo.IsUpMark;
            return param;
        }
        #endregion

        #region GetInfoFromReader - 将Reader对象返回给实体对象 /GetInfoFromDataTable - 将Sql查询到的DataTable返回为实体对象
        /// <summary>
        /// Copies the reader's current row into a new entity, so the caller must already have
        /// called Read. Each value is turned into a string before DataConverter converts it.
        /// </summary>
        private static M_RoomInfo GetInfoFromReader(SqlDataReader rdr)
        {
            M_RoomInfo info = new M_RoomInfo();

            info.ID = DataConverter.CLng(rdr["ID"].ToString());
            info.RoomId = DataConverter.CLng(rdr["RoomId"].ToString());
            info.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            info.MarkNum = DataConverter.CLng(rdr["MarkNum"].ToString());
            info.IsUpMark = DataConverter.CBool(rdr["IsUpMark"].ToString());

            // Closing here ends the reader after one row, which is why this helper serves only
            // single-row lookups.
            rdr.Close();
            rdr.Dispose();

            return info;
        }
        /// <summary>
        /// Reads until the reader is exhausted, mapping each row the same way as GetInfoFromReader,
        /// then closes the reader.
        /// </summary>
        private static List<M_RoomInfo> GetListInfoFromReader(SqlDataReader rdr)
        {
            List<M_RoomInfo> list = new List<M_RoomInfo>();
            while (rdr.Read())
            {
                M_RoomInfo info = new M_RoomInfo();

                info.ID = DataConverter.CLng(rdr["ID"].ToString());
                info.RoomId = DataConverter.CLng(rdr["RoomId"].ToString());
                info.UserId = DataConverter.CLng(rdr["UserId"].ToString());
                info.MarkNum = DataConverter.CLng(rdr["MarkNum"].ToString());
                info.IsUpMark = DataConverter.CBool(rdr["IsUpMark"].ToString());

                list.Add(info);
            }
            rdr.Close();

            return list;
        }
        /// <summary>
        /// Maps only the first row of the table; an empty table gives a default entity and further
        /// rows are ignored.
        /// </summary>
        private static M_RoomInfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_RoomInfo info = new M_RoomInfo();
            if (Rowsinfo.Rows.Count > 0)
            {
                info.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                info.RoomId = DataConverter.CLng(Rowsinfo.Rows[0]["RoomId"].ToString());
                info.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                info.MarkNum = DataConverter.CLng(Rowsinfo.Rows[0]["MarkNum"].ToString());
                info.IsUpMark = DataConverter.CBool(Rowsinfo.Rows[0]["IsUpMark"].ToString());
            }
            return info;
        }
        #endregion
    }
}
