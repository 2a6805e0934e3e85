/*
 * Writes enterprise-user rows in the GM_User table through SqlHelper with parameterized SQL. There
 * is one full insert, a password change, and a profile update, and the two updates match rows by
 * tradeName rather than by a numeric key. None of the methods returns a value, so a caller sees a
 * failure only through whatever SqlHelper.ExecuteSql does on error.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// SD_GM_User 企业用户模型
    /// </summary>
    public class SD_GM_User : ID_GM_User
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="m_GM_User">M_GM_User实体</param>
        public void addUser(M_GM_User m_GM_User)
        {
            // Twelve columns are written. SqlClient binds parameters by name, so what must agree
            // is each index in sp and its Value assignment below, not the order in this SQL text.
            string SQL = "INSERT INTO GM_User (tradeName,password,tradeBank,bankFullName,bankAccount,E_Mail,tradeGName,Website_address,TrueName,IDCardNO,phone,QQNum) values (@tradeName,@password,@tradeBank,@bankFullName,@bankAccount,@E_Mail,@tradeGName,@Website_address,@TrueName,@IDCardNO,@phone,@QQNum)";
            SqlParameter[] sp =
            {
                 new SqlParameter("@tradeName",SqlDbType.NVarChar,50),
                 new SqlParameter("@password",SqlDbType.NVarChar,50),
                 new SqlParameter("@tradeBank",SqlDbType.NVarChar,500),
                 new SqlParameter("@bankFullName",SqlDbType.NVarChar,500),
                 new SqlParameter("@bankAccount",SqlDbType.NVarChar,50),
                 new SqlParameter("@E_Mail",SqlDbType.NVarChar,500),
                 new SqlParameter("@tradeGName",SqlDbType.NVarChar,50),
                 new SqlParameter("@Website_address",SqlDbType.NVarChar,500),
                 new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                 new SqlParameter("@IDCardNO",SqlDbType.NVarChar,50),
                 new SqlParameter("@phone",SqlDbType.NVarChar,50),
                 new SqlParameter("@QQNum",SqlDbType.NVarChar,50),
        };
            sp[0].Value = m_GM_User.tradeName;
            sp[1].Value = m_GM_User.password;
            sp[2].Value = m_GM_User.tradeBank;
            sp[3].Value = m_GM_User.bankFullName;
            sp[4].Value = m_GM_User.bankAccount;
            sp[5].Value = m_GM_User.E_Mail;
            sp[6].Value = m_GM_User.tradeGName;
            sp[7].Value = m_GM_User.Website_address;
            sp[8].Value = m_GM_User.TrueName;
            sp[9].Value = m_GM_User.IDCardNO;
            sp[10].Value = m_GM_User.phone;
            sp[11].Value = m_GM_User.QQNum;
            // The result of ExecuteSql is discarded, so this method gives the caller no sign of
            // whether a row was inserted.
            SqlHelper.ExecuteSql(SQL, sp);
        }
        /// <summary>
        /// 根据登录名修改密码
        /// </summary>
        /// <param name="pwd">新密码</param>
        /// <param name="tradeName">登录名</param>
        public void updatePwd(string pwd, string tradeName)
        {
            // Every row whose tradeName matches is updated. A name that matches nothing changes no
            // rows, and the method gives no sign of it.
            string SQL = "UPDATE GM_User SET password=@pwd WHERE tradeName=@tradeName";
            SqlParameter[] sp =
            {
                 new SqlParameter("@pwd",SqlDbType.NVarChar,50),
                 new SqlParameter("@tradeName",SqlDbType.NVarChar,50)
          
        };
            // pwd is written to the column exactly as passed in. Any transformation of the value
            // has to happen before this call.
            sp[0].Value = pwd;
            sp[1].Value = tradeName;
            SqlHelper.ExecuteSql(SQL, sp);
        }
        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="m_GM_User">M_GM_User实体</param>
        public void updateUser(M_GM_User m_GM_User)
        {
            // Only the six profile columns change. The password, the bank fields, E_Mail and
            // tradeName itself are left as they are. Because tradeName is the match key, this
            // method cannot rename a user.
            string SQL = "UPDATE GM_User SET tradeGName=@tradeGName,Website_address=@Website_address,TrueName=@TrueName,IDCardNO=@IDCardNO,phone=@phone,QQNum=@QQNum WHERE tradeName=@tradeName";
            SqlParameter[] sp =
            {
                 new SqlParameter("@tradeGName",SqlDbType.NVarChar,50),
                 new SqlParameter("@Website_address",SqlDbType.NVarChar,500),
                 new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                 new SqlParameter("@IDCardNO",SqlDbType.NVarChar,50),
                 new SqlParameter("@phone",SqlDbType.NVarChar,50),
                 new SqlParameter("@QQNum",SqlDbType.NVarChar,50),
                 new SqlParameter("@tradeName",SqlDbType.NVarChar,50)
          
        };
            // The key is bound last, as sp[6], because it comes last in the array. Binding is by
            // name, so its place in the SQL text does not matter.
            sp[0].Value = m_GM_User.tradeGName;
            sp[1].Value = m_GM_User.Website_address;
            sp[2].Value = m_GM_User.TrueName;
            sp[3].Value = m_GM_User.IDCardNO;
            sp[4].Value = m_GM_User.phone;
            sp[5].Value = m_GM_User.QQNum;
            sp[6].Value = m_GM_User.tradeName;
            SqlHelper.ExecuteSql(SQL, sp);
        }


    }
}
