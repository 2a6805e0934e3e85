/*
 * Reads and writes SMS send records in the ZL_MobileSMS table: inserts, updates, lookups and
 * deletes, each built as parameterized SQL text and run through SqlHelper. Insert and update both
 * take their parameters from GetParameters, which fills every parameter from the model. The two
 * single-record lookups read only the first row through GetInfoFromReader and give back an empty
 * model when nothing matches. SelectSmsInfo instead returns a DataTable of one user's sends for
 * one order on a given day.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL.Shop;
using EvreTix.Model.Shop;
using EvreTix.Common;
using Model = EvreTix.Model;

namespace EvreTix.SQLDAL.Shop
{
    /// <summary>
    /// 移动端 OP:22
    /// </summary>
    public class SD_MobileSMS : ID_MobileSMS
    {
        #region 构造函数
        public SD_MobileSMS()
        {

        }
        #endregion

        #region 增删改
        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int GetInsert(Model.Shop.M_MobileSMS mobileSMS)
        {
            // The trailing SELECT @@IDENTITY makes the scalar result the identity value created by
            // this insert, which ObjectToInt32 turns into the returned id.
            string strSql = "INSERT INTO [dbo].[ZL_MobileSMS] ([SendMessageTime],[orderListID],[userId]) VALUES (@SendMessageTime,@orderListID,@userId);SELECT @@IDENTITY;";
            SqlParameter[] parameters = GetParameters(mobileSMS);
            return SqlHelper.ObjectToInt32((SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters)));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(Model.Shop.M_MobileSMS mobileSMS)
        {
            // All three columns are overwritten on the row whose MessageId matches, so the model's
            // MessageId must hold an existing id for anything to change.
            string strSql = "Update [dbo].[ZL_MobileSMS] SET [SendMessageTime]=@SendMessageTime,[orderListID]=@orderListID,[userId]=@userId where [MessageId]=@MessageId";
            SqlParameter[] parameters = GetParameters(mobileSMS);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        #endregion

        #region

        /// <summary>
        /// With no ORDER BY, a user with several rows gets whichever row the reader yields first.
        /// </summary>
        public Model.Shop.M_MobileSMS GetSelectByuserId(int userId)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_MobileSMS] WHERE userId=@userId";
            SqlParameter[] parameters = { new SqlParameter("@userId", SqlDbType.Int, 4) };
            parameters[0].Value = userId;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // A miss returns a new blank model rather than null, so callers must check its
                // field values.
                return new EvreTix.Model.Shop.M_MobileSMS();
            }
        }

        public Model.Shop.M_MobileSMS GetSelect(int messageId)
        {
            string strSql = "SELECT * FROM [dbo].[ZL_MobileSMS] WHERE [messageId] = @messageId";
            SqlParameter[] parameters = { new SqlParameter("@messageId", SqlDbType.Int, 4) };
            parameters[0].Value = messageId;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.Shop.M_MobileSMS();
            }
        }

        public DataTable SelectSmsInfo(int UserID, int Proid, DateTime sendtime)
        {
            // datediff(day, ...) = 0 matches any send time on the same calendar date as @sendtime,
            // e.g. 09:00 and 23:59 of one day both match, but 23:59 and 00:01 of the next day do
            // not.
            string strsql = "SELECT [UserID],[orderListID],[sendMessageTime] FROM [dbo].[ZL_MobileSMS] where UserID=@UserID and orderListID=@orderListID and datediff(day,@sendtime,sendMessageTime)=0";
            SqlParameter[] parameters = {
                new SqlParameter("@UserID", SqlDbType.Int, 4),
                new SqlParameter("@orderListID", SqlDbType.NVarChar, 50),
                new SqlParameter("@sendtime", SqlDbType.DateTime, 8)
            };
            parameters[0].Value = UserID;
            // orderListID is sent as text, so the number is passed in its string form, e.g. 42
            // becomes "42".
            parameters[1].Value = Proid.ToString();
            parameters[2].Value = sendtime;
            return SqlHelper.ExecuteTable(CommandType.Text, strsql, parameters);
        }

        public bool DeleteByMessageId(int MessageId)
        {
            string strSql = "DELETE FROM [dbo].[ZL_MobileSMS] WHERE [MessageId] = @MessageId";
            SqlParameter[] parameters = { new SqlParameter("@MessageId", SqlDbType.Int, 4) };
            parameters[0].Value = MessageId;
            return SqlHelper.ExecuteSql(strSql,parameters);
        }
        #endregion

        #region 内部方法
        private static SqlParameter[] GetParameters(Model.Shop.M_MobileSMS mobileSMS)
        {
            // Values are assigned below by array index, so the positions here must stay in step
            // with those four assignments.
            SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@MessageId",SqlDbType.Int, 4),
                    new SqlParameter("@SendMessageTime",SqlDbType.DateTime, 8),
                    new SqlParameter("@orderListID",SqlDbType.NVarChar,50),
                    new SqlParameter("@userId",SqlDbType.NVarChar,50)
                };
            parameters[0].Value = mobileSMS.MessageId;
            parameters[1].Value = mobileSMS.SendMessageTime;
            parameters[2].Value = mobileSMS.OrderListID;
            parameters[3].Value = mobileSMS.UserId;
            return parameters;
        }

        private static EvreTix.Model.Shop.M_MobileSMS GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.Shop.M_MobileSMS mobileSMS = new EvreTix.Model.Shop.M_MobileSMS();
            // MessageId and UserId are converted with DataConverter.CLng, while OrderListID is
            // kept as the column's string form.
            mobileSMS.MessageId = DataConverter.CLng(rdr["MessageId"].ToString());
            mobileSMS.SendMessageTime = DataConverter.CDate(rdr["SendMessageTime"]);
            mobileSMS.OrderListID = rdr["OrderListID"].ToString();
            mobileSMS.UserId = DataConverter.CLng(rdr["UserId"]);
            // The reader is closed here, so the caller's using block disposes an already closed
            // reader and nothing past the first row can be read.
            rdr.Close();
            rdr.Dispose();
            return mobileSMS;
        }
        #endregion
    }
}
