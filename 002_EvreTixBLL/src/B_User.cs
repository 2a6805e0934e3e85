/*
 * Handles member login and lookup against the ZL_User and ZL_UserBase tables. WapLogUser finds the
 * member through GetUserIDByUserName and compares the password. It then stores the member ID in
 * the session and caches the member in ZLCache under the session ID. GetLogin and CheckLogin later
 * read that cache by the current session ID. Lookups by name or by ID share GetUser, which maps
 * one row or sets IsNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.AspNetCore.Http;
using EvreTix.BLL.SYS;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员: 登录验证, 当前登录会员, 按ID/用户名取会员
    /// </summary>
    public class B_User
    {
        public B_User()
        { }
        /// <summary>
        /// 用户名与密码(按库中保存的原样比较)验证, 成功时记为本会话的登录会员;
        /// 失败时返回IsNull为true的实体
        /// </summary>
        public M_UserInfo WapLogUser(string userName, string password)
        {
            // An unknown user name already yields IsNull, so a missing member and a wrong password
            // return the same empty result.
            M_UserInfo info = GetUserIDByUserName(userName);
            if (info.IsNull || info.UserPwd != password)
            {
                return new M_UserInfo() { IsNull = true };
            }
            // Outside a request there is no context, so the member is returned but not recorded as
            // logged in, and GetLogin will not find it.
            HttpContext ctx = HttpContextHolder.Current;
            if (ctx != null)
            {
                // 会话中写入一项, 会话Cookie才会发出, 之后的请求保持同一会话ID
                ctx.Session.SetInt32("UserID", info.UserID);
                // The cache key is the session ID, the same key GetLogin reads.
                ZLCache.SetUser(ctx.Session.Id, info);
            }
            return info;
        }
        /// <summary>
        /// 当前请求的登录会员, 未登录时为null
        /// </summary>
        public M_UserInfo GetLogin()
        {
            HttpContext ctx = HttpContextHolder.Current;
            if (ctx == null)
            {
                return null;
            }
            // Needs the same session ID as at login; a new session finds nothing and returns null.
            return ZLCache.GetUser(ctx.Session.Id);
        }
        /// <summary>
        /// 当前请求是否有登录会员
        /// </summary>
        public bool CheckLogin()
        {
            return GetLogin() != null;
        }
        /// <summary>
        /// 按用户名取会员, 不存在时IsNull为true
        /// </summary>
        public M_UserInfo GetUserIDByUserName(string userName)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_User] WHERE [UserName] = @UserName";
            // A null user name is sent as an empty string rather than DBNull.
            SqlParameter[] parameters = {
                    new SqlParameter("@UserName", SqlDbType.NVarChar, 255) { Value = userName ?? "" }
                };
            return GetUser(strSql, parameters);
        }
        /// <summary>
        /// 按会员ID取会员, 不存在时IsNull为true
        /// </summary>
        public M_UserInfo GetUserByUserID(int userID)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_User] WHERE [UserID] = @UserID";
            SqlParameter[] parameters = {
                    new SqlParameter("@UserID", SqlDbType.Int, 4) { Value = userID }
                };
            return GetUser(strSql, parameters);
        }
        /// <summary>
        /// 会员的基本资料(ZL_UserBase), 不存在时为空实体
        /// </summary>
        public M_Uinfo GetUserBaseByuserid(int userID)
        {
            string strSql = "SELECT [UserID],[UserFace] FROM [dbo].[ZL_UserBase] WHERE [UserID] = @UserID";
            SqlParameter[] parameters = {
                    new SqlParameter("@UserID", SqlDbType.Int, 4) { Value = userID }
                };
            // With no row, the new M_Uinfo is returned as constructed, with its fields unset.
            M_Uinfo info = new M_Uinfo();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    info.UserID = DataConverter.CLng(rdr["UserID"]);
                    info.UserFace = rdr["UserFace"].ToString();
                }
            }
            return info;
        }

        private static M_UserInfo GetUser(string strSql, SqlParameter[] parameters)
        {
            M_UserInfo info = new M_UserInfo();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    // DataConverter.CLng turns DBNull or unparsable values into 0, and CDouble
                    // does the same for UserPoint.
                    info.UserID = DataConverter.CLng(rdr["UserID"]);
                    info.UserName = rdr["UserName"].ToString();
                    info.UserPwd = rdr["UserPwd"].ToString();
                    info.GroupID = DataConverter.CLng(rdr["GroupID"]);
                    info.UserPoint = DataConverter.CDouble(rdr["UserPoint"]);
                }
                else
                {
                    info.IsNull = true;
                }
            }
            return info;
        }
    }
}
