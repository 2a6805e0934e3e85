/*
 * Reads and writes rows of the ZL_PageSign table, where each row holds a member's page signature
 * as a Uid, a Type and a PageSign text, keyed by ID. Every statement is a fixed parameterized text
 * run through SqlHelper. Inserts and the full update take their parameters from the model through
 * GetParameters. Every read goes through Select, which binds one integer @p and maps each row back
 * to an M_PageSign. The per-member helpers build on each other: IsExit calls SeachIdByUid, which
 * calls SeachByUid and takes the row with the lowest ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL.User;
using EvreTix.Model;

namespace EvreTix.SQLDAL.User
{
    /// <summary>
    /// 数据访问类:SD_PageSign 会员页面签名
    /// </summary>
    public class SD_PageSign : ID_PageSign
    {
        /// <summary>
        /// 添加, 返回受影响的行数
        /// </summary>
        public int AddPsign(M_PageSign pSign)
        {
            string sql = "INSERT INTO [dbo].[ZL_PageSign] ([Uid],[Type],[PageSign]) VALUES (@Uid,@Type,@PageSign)";
            // GetParameters also supplies @ID, which this statement does not reference. The result
            // is SqlHelper's affected-row count, normally 1.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, GetParameters(pSign));
        }
        /// <summary>
        /// 添加, 返回新的ID
        /// </summary>
        public int AddPsignID(M_PageSign pSign)
        {
            // Both statements go in one batch, so the trailing SELECT returns the identity value
            // that the INSERT generated. That value is read as a scalar and turned into an int by
            // ObjectToInt32.
            string sql = "INSERT INTO [dbo].[ZL_PageSign] ([Uid],[Type],[PageSign]) VALUES (@Uid,@Type,@PageSign);select @@IDENTITY";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, GetParameters(pSign)));
        }
        public int DelPsign(int id)
        {
            string sql = "DELETE FROM [dbo].[ZL_PageSign] WHERE [ID] = @ID";
            SqlParameter[] prams = { new SqlParameter("@ID", SqlDbType.Int, 4) { Value = id } };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);
        }
        /// <summary>
        /// 只修改签名内容
        /// </summary>
        public int Update(int id, string pagesign)
        {
            string sql = "UPDATE [dbo].[ZL_PageSign] SET [PageSign] = @PageSign WHERE [ID] = @ID";
            SqlParameter[] prams = {
                    new SqlParameter("@ID", SqlDbType.Int, 4) { Value = id },
                    new SqlParameter("@PageSign", SqlDbType.NText) { Value = pagesign ?? "" }
                };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);
        }
        public int Update(M_PageSign pSign)
        {
            // Every column is overwritten from the model, so the caller must pass a fully loaded
            // M_PageSign, not only the changed field.
            string sql = "UPDATE [dbo].[ZL_PageSign] SET [Uid] = @Uid,[Type] = @Type,[PageSign] = @PageSign WHERE [ID] = @ID";
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sql, GetParameters(pSign));
        }
        public M_PageSign SeachById(int id)
        {
            IList<M_PageSign> list = Select("SELECT * FROM [dbo].[ZL_PageSign] WHERE [ID] = @p", id);
            // An unknown ID gives a fresh, empty M_PageSign rather than null, so callers must test
            // the returned ID rather than the reference.
            return list.Count > 0 ? list[0] : new M_PageSign();
        }
        /// <summary>
        /// 全部记录
        /// </summary>
        public IList<M_PageSign> SeachById()
        {
            // The 0 only fills Select's @p argument. This statement does not reference @p, so it
            // returns every row, ordered by ID.
            return Select("SELECT * FROM [dbo].[ZL_PageSign] ORDER BY [ID]", 0);
        }
        /// <summary>
        /// 按类型查询
        /// </summary>
        public IList<M_PageSign> SearchByIdType(int id)
        {
            // The argument is matched against the Type column, not the ID.
            return Select("SELECT * FROM [dbo].[ZL_PageSign] WHERE [Type] = @p ORDER BY [ID]", id);
        }
        public IList<M_PageSign> SeachByUid(int uid)
        {
            return Select("SELECT * FROM [dbo].[ZL_PageSign] WHERE [Uid] = @p ORDER BY [ID]", uid);
        }
        /// <summary>
        /// 会员是否已有签名
        /// </summary>
        public bool IsExit(int userID)
        {
            // This is true when the member has at least one row with a positive ID.
            return SeachIdByUid(userID) > 0;
        }
        /// <summary>
        /// 会员的第一条签名ID, 没有时为0
        /// </summary>
        public int SeachIdByUid(int uid)
        {
            IList<M_PageSign> list = SeachByUid(uid);
            // SeachByUid orders by ID, so this is the member's oldest row by ID. A member with no
            // rows gets 0.
            return list.Count > 0 ? list[0].ID : 0;
        }

        private static IList<M_PageSign> Select(string sql, int p)
        {
            SqlParameter[] prams = { new SqlParameter("@p", SqlDbType.Int, 4) { Value = p } };
            IList<M_PageSign> list = new List<M_PageSign>();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                while (rdr.Read())
                {
                    M_PageSign info = new M_PageSign();
                    info.ID = DataConverter.CLng(rdr["ID"]);
                    info.Uid = DataConverter.CLng(rdr["Uid"]);
                    info.Type = DataConverter.CLng(rdr["Type"]);
                    info.PageSign = rdr["PageSign"].ToString();
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// All four parameters are built every time, whether or not the statement uses each one.
        /// Unlike Update(id, pagesign), PageSign is passed exactly as the model holds it.
        /// </summary>
        private static SqlParameter[] GetParameters(M_PageSign info)
        {
            return new SqlParameter[]{
                    new SqlParameter("@ID", SqlDbType.Int, 4) { Value = info.ID },
                    new SqlParameter("@Uid", SqlDbType.Int, 4) { Value = info.Uid },
                    new SqlParameter("@Type", SqlDbType.Int, 4) { Value = info.Type },
                    new SqlParameter("@PageSign", SqlDbType.NText) { Value = info.PageSign }};
        }
    }
}
