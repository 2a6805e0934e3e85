/*
 * Reads and writes rows of the ZL_CUser table with inline parameterized SQL run through SqlHelper,
 * and maps them to and from M_CUser. Insert and update share GetParameters, so both bind the same
 * six parameters: id, UserName, ChatName, isOnline, sex and loginTime. The INSERT text never
 * references @id and returns the new identity instead. Single-row reads go through
 * GetInfoFromReader, which closes the reader it is given. A missing row yields an empty M_CUser
 * rather than null.
 */
using System;
using System.Linq;
using System.Text;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    public class SD_CUser:ID_CUser
    {
        public int GetInsert(M_CUser cuser)
        {
            System.Text.StringBuilder strSQL= new System.Text.StringBuilder();
            strSQL.Append("INSERT INTO [dbo].[ZL_CUser] ([UserName],[ChatName],[isOnline],[sex],[loginTime]) VALUES (@UserName,@ChatName,@isOnline,@sex,@loginTime);select @@IDENTITY");
            SqlParameter[] parameters = GetParameters(cuser);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSQL.ToString(), parameters));
        }
        /// <summary>
        /// cuser.id picks the row, and every other column is overwritten with the model's current
        /// values, including fields the caller never set.
        /// </summary>
        public bool GetUpdate(M_CUser cuser)
        {
            System.Text.StringBuilder strSQL= new System.Text.StringBuilder();
            strSQL.Append("UPDATE [dbo].[ZL_CUser] SET [UserName] = @UserName,[ChatName] = @ChatName,[isOnline] = @isOnline,[sex] = @sex,[loginTime] = @loginTime WHERE [id] = @id");
            SqlParameter[] parameters = GetParameters(cuser);
            return SqlHelper.ExecuteSql(strSQL.ToString(), parameters);
        }
        /// <summary>
        /// Deletes the ZL_CUser row whose [id] equals id; the return value is whatever
        /// SqlHelper.ExecuteSql reports.
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            System.Text.StringBuilder strSQL = new System.Text.StringBuilder();
            strSQL.Append("DELETE FROM [dbo].[ZL_CUser] WHERE [id] = @id");
            SqlParameter[] parameters = { 
                                  new SqlParameter("@id", SqlDbType.Int,4)      
                               };
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(strSQL.ToString(), parameters);
        }
        
        public M_CUser GetSelect(int id)
        {
            System.Text.StringBuilder strSQL= new System.Text.StringBuilder();
            strSQL.Append("SELECT [id],[UserName],[ChatName],[isOnline],[sex],[loginTime] FROM [dbo].[ZL_CUser] WHERE [id] = @id");
            SqlParameter[] parameters = { 
                                  new SqlParameter("@id", SqlDbType.Int,4)      
                               };
            parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSQL.ToString(), parameters))
            {
                // Only the first returned row is mapped.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes rdr itself, so the using block only
                    // disposes a reader that is already closed.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // An unknown id gives a default-constructed M_CUser, so callers must check its
                    // fields instead of testing for null.
                    return new M_CUser();
                }
            }
        }
         public DataTable Select_All()
        {
            System.Text.StringBuilder strSQL= new System.Text.StringBuilder();
            strSQL.Append("SELECT [id],[UserName],[ChatName],[isOnline],[sex],[loginTime] FROM [dbo].[ZL_CUser]");
             // The query has no placeholders, so null is passed for parameters and every row comes
             // back unfiltered.
             return SqlHelper.ExecuteTable(CommandType.Text, strSQL.ToString(), null);
        }

        /// <summary>
        /// The Value assignments below work by array index, so they must stay in the same order as
        /// these declarations; adding a column means extending both lists at the same position.
        /// </summary>
        private static SqlParameter[] GetParameters(M_CUser CUserinfo)
        {
            SqlParameter[] parameters = { 
                                  new SqlParameter("@id", SqlDbType.Int,4),
                                  new SqlParameter("@UserName", SqlDbType.NVarChar,50),
                                  new SqlParameter("@ChatName", SqlDbType.NVarChar,50),
                                  new SqlParameter("@isOnline", SqlDbType.Bit),
                                  new SqlParameter("@sex",SqlDbType.Char),
                                  new SqlParameter("@loginTime", SqlDbType.DateTime,8)            
                               };
            parameters[0].Value = CUserinfo.id;
            parameters[1].Value = CUserinfo.UserName;
            parameters[2].Value = CUserinfo.ChatName;
            parameters[3].Value = CUserinfo.isOnline;
            parameters[4].Value = CUserinfo.sex;
            parameters[5].Value = CUserinfo.loginTime;
            return parameters;
        }

        /// <summary>
        /// Each cell goes through ToString first, so a DBNull column reaches the model or
        /// DataConverter as an empty string. The reader is closed before returning, so the caller
        /// cannot read further rows from it.
        /// </summary>
        private static M_CUser GetInfoFromReader(SqlDataReader rdr)
        {
            M_CUser CUserinfo = new M_CUser();
            CUserinfo.id =DataConverter.CLng(rdr["id"].ToString());
            CUserinfo.UserName = rdr["UserName"].ToString();
            CUserinfo.ChatName = rdr["ChatName"].ToString();
            CUserinfo.isOnline = DataConverter.CBool(rdr["isOnline"].ToString());
            CUserinfo.sex = rdr["sex"].ToString();
            CUserinfo.loginTime =DataConverter.CDate(rdr["loginTime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return CUserinfo;
        }

        /// <summary>
        /// Maps only Rows[0]; an empty table returns a default M_CUser with no fields set.
        /// </summary>
        private static M_CUser GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_CUser CUserinfo = new M_CUser();
            if (Rowsinfo.Rows.Count > 0)
            {
                CUserinfo.id =DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                CUserinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                CUserinfo.ChatName = Rowsinfo.Rows[0]["ChatName"].ToString();
                CUserinfo.isOnline = DataConverter.CBool(Rowsinfo.Rows[0]["isOnline"].ToString());
                CUserinfo.sex = Rowsinfo.Rows[0]["sex"].ToString();
                CUserinfo.loginTime =DataConverter.CDate(Rowsinfo.Rows[0]["loginTime"].ToString());
            }
            return CUserinfo;
        }
    }
}
