/*
 * Gathers user lookups on ZL_User, tag handling on ZL_BiaoQian and two microblog calls that hand
 * off to SD_Microb, all behind ID_WBUser. Each query runs through SqlHelper with typed parameters,
 * and null string arguments are sent as empty strings. Tag rows come back as DataTables sorted by
 * their Count column, or, in GetBiaoQianByName, mapped into an M_BiaoQian. UpdateBiaoQian and
 * DelBiaoQian act on every row with the given Name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_WBUser 微博用户与标签
    /// </summary>
    public class SD_WBUser : ID_WBUser
    {
        public SD_WBUser()
        { }

        /// <summary>
        /// 按用户名和密码查找用户
        /// </summary>
        public DataTable GetUserByUserNameAndPwd(string userName, string pwd)
        {
            // The password column is compared with pwd exactly as given, so the caller must pass
            // it in the same form it is stored in. A row is returned only when both name and
            // password match.
            string strSql = "SELECT * FROM [dbo].[ZL_User] WHERE [UserName] = @UserName AND [UserPwd] = @UserPwd";
            SqlParameter[] parameters = {
                    new SqlParameter("@UserName", SqlDbType.NVarChar, 255) { Value = userName ?? "" },
                    new SqlParameter("@UserPwd", SqlDbType.NVarChar, 255) { Value = pwd ?? "" }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// 按用户ID查找用户
        /// </summary>
        public DataTable GetUserByUserId(int userId)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_User] WHERE [UserID] = @UserID";
            SqlParameter[] parameters = {
                    new SqlParameter("@UserID", SqlDbType.Int, 4) { Value = userId }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// 更新微博
        /// </summary>
        public bool UpdateMicrob(M_Microb microb)
        {
            // A new SD_Microb is created on each call, and no state is kept between calls.
            return new SD_Microb().GetUpdate(microb);
        }
        /// <summary>
        /// 按ID得到微博
        /// </summary>
        public M_Microb GetMicrobById(int id)
        {
            return new SD_Microb().GetSelect(id);
        }
        /// <summary>
        /// 按ID得到标签
        /// </summary>
        public DataTable GetBiaoQianById(int id)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_BiaoQian] WHERE [Id] = @Id";
            SqlParameter[] parameters = {
                    new SqlParameter("@Id", SqlDbType.Int, 4) { Value = id }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// 使用次数最多的前count个标签
        /// </summary>
        public DataTable GetTopBiaoQian(int count)
        {
            // TOP takes the count as a parameter. A count of 0 yields no rows, and rows tied on
            // Count come back in no set order.
            string strSql = "SELECT TOP (@Count) * FROM [dbo].[ZL_BiaoQian] ORDER BY [Count] DESC";
            SqlParameter[] parameters = {
                    new SqlParameter("@Count", SqlDbType.Int, 4) { Value = count }
                };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// 全部标签
        /// </summary>
        public DataTable GetTopBiaoQian()
        {
            string strSql = "SELECT * FROM [dbo].[ZL_BiaoQian] ORDER BY [Count] DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// 按名称得到标签
        /// </summary>
        public M_BiaoQian GetBiaoQianByName(string name)
        {
            string strSql = "SELECT [Id],[Name],[Count],[Time] FROM [dbo].[ZL_BiaoQian] WHERE [Name] = @Name";
            SqlParameter[] parameters = {
                    new SqlParameter("@Name", SqlDbType.NVarChar, 255) { Value = name ?? "" }
                };
            // Only the first matching row is mapped, here inline, and the using block closes the
            // reader. No match gives an empty M_BiaoQian rather than null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    M_BiaoQian info = new M_BiaoQian();
                    info.Id = DataConverter.CLng(rdr["Id"]);
                    info.Name = rdr["Name"].ToString();
                    info.Count = DataConverter.CLng(rdr["Count"]);
                    info.Time = DataConverter.CDate(rdr["Time"]);
                    return info;
                }
                return new M_BiaoQian();
            }
        }
        /// <summary>
        /// 添加标签, 返回新的ID
        /// </summary>
        public int GetInsertBiaoQian(M_BiaoQian biaoqian)
        {
            // Count and Time come from the caller, and the scalar from select @@IDENTITY is the
            // new Id.
            string strSql = "INSERT INTO [dbo].[ZL_BiaoQian] ([Name],[Count],[Time]) VALUES (@Name,@Count,@Time);select @@IDENTITY";
            SqlParameter[] parameters = {
                    new SqlParameter("@Name", SqlDbType.NVarChar, 255) { Value = biaoqian.Name },
                    new SqlParameter("@Count", SqlDbType.Int, 4) { Value = biaoqian.Count },
                    new SqlParameter("@Time", SqlDbType.DateTime) { Value = biaoqian.Time }
                };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
        /// <summary>
        /// 标签再次被使用: 次数加一, 时间更新
        /// </summary>
        public bool UpdateBiaoQian(string name)
        {
            // The increment happens inside the UPDATE and Time comes from the server clock, so a
            // Count of 4 becomes 5 without a prior read. A name with no row changes nothing, so a
            // new tag needs GetInsertBiaoQian instead.
            string strSql = "UPDATE [dbo].[ZL_BiaoQian] SET [Count] = [Count] + 1,[Time] = GETDATE() WHERE [Name] = @Name";
            SqlParameter[] parameters = {
                    new SqlParameter("@Name", SqlDbType.NVarChar, 255) { Value = name ?? "" }
                };
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 按名称删除标签
        /// </summary>
        public bool DelBiaoQian(string name)
        {
            // Every row with this Name is removed, not only the first.
            string strSql = "DELETE FROM [dbo].[ZL_BiaoQian] WHERE [Name] = @Name";
            SqlParameter[] parameters = {
                    new SqlParameter("@Name", SqlDbType.NVarChar, 255) { Value = name ?? "" }
                };
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
    }
}
