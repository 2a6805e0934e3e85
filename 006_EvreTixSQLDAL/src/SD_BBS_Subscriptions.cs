/*
 * Reads and writes rows of ZL_BBS_Subscriptions, each linking a ThreadID to a UserName, an Email
 * and a SubscriptionDate. GetParameters builds five parameters in a fixed order with
 * @SubscriptionID first, and both GetInsert and GetUpdate reuse that array. The insert turns index
 * 0 into an output to receive the new identity, while the update uses it as its WHERE key.
 * GetSelect maps one row through GetInfoFromReader, which closes the reader, and Select_All
 * returns every row as a DataTable. When no row is found, a new empty model is returned instead of
 * null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_Subscriptions : EvreTix.IDAL.ID_BBS_Subscriptions
    {
        public SD_BBS_Subscriptions() { }
        public int GetInsert(EvreTix.Model.M_BBS_Subscriptions bbssubscriptions)
        {
            // SCOPE_IDENTITY is assigned to @SubscriptionID, which is switched to an output
            // parameter here so the new ID is read back and returned.
            string Sql = @"INSERT INTO [dbo].[ZL_BBS_Subscriptions] ([ThreadID],[UserName],[Email],[SubscriptionDate]) VALUES (@ThreadID,@UserName,@Email,@SubscriptionDate);SET @SubscriptionID = SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(bbssubscriptions);
            // Index 0 is @SubscriptionID. As an output its model value is not sent, so a model
            // whose ID is still 0 can be inserted.
            parameters[0].Direction = ParameterDirection.Output;
            PlugHelper.ExecuteSql(Sql, parameters);
            // This read happens after ExecuteSql has run the batch and set the parameter. For
            // example, a row given identity 42 returns 42.
            return PlugHelper.ObjectToInt32(parameters[0].Value);
        }

        public bool GetUpdate(EvreTix.Model.M_BBS_Subscriptions bbssubscriptions)
        {
            // Every column is overwritten from the model, so a partly filled model also writes its
            // empty values. The row is chosen by @SubscriptionID at index 0.
            string Sql = @"UPDATE [dbo].[ZL_BBS_Subscriptions] SET [ThreadID] = @ThreadID,[UserName] = @UserName,[Email] = @Email,[SubscriptionDate] = @SubscriptionDate WHERE [SubscriptionID] = @SubscriptionID";
            SqlParameter[] parameters = GetParameters(bbssubscriptions);
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        /// <summary>
        /// Despite its name, this deletes one subscription by its SubscriptionID.
        /// </summary>
        public bool DeleteByGroupID(int SubscriptionID)
        {
            string Sql = @"DELETE FROM [dbo].[ZL_BBS_Subscriptions] WHERE [SubscriptionID] = @SubscriptionID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@SubscriptionID", SqlDbType.Int, 4)};
            parameters[0].Value = SubscriptionID;
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        public M_BBS_Subscriptions GetSelect(int SubscriptionID)
        {
            string Sql = @"SELECT [SubscriptionID],[ThreadID],[UserName],[Email],[SubscriptionDate] FROM [dbo].[ZL_BBS_Subscriptions] WHERE [SubscriptionID] = @SubscriptionID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@SubscriptionID", SqlDbType.Int, 4)};
            parameters[0].Value = SubscriptionID;
            // GetInfoFromReader closes and disposes the reader. The using block still covers the
            // path where no row is read.
            using (SqlDataReader idr = PlugHelper.ExecuteReader(CommandType.Text, Sql, parameters))
            {
                if (idr.Read())
                {
                    return GetInfoFromReader(idr);
                }
                else
                {
                    // When nothing matches, callers receive a default model rather than null.
                    return new M_BBS_Subscriptions();
                }
            }
        }
        public DataTable Select_All()
        {
            string Sql = @"SELECT [SubscriptionID],[ThreadID],[UserName],[Email],[SubscriptionDate] FROM [dbo].[ZL_BBS_Subscriptions]";
            return PlugHelper.ExecuteTable(CommandType.Text, Sql);
        }
        #region 内部函数
        static SqlParameter[] GetParameters(M_BBS_Subscriptions BBS_Subscriptionsinfo)
        {
            // @SubscriptionID must stay at index 0, because GetInsert changes the direction of
            // parameters[0]. UserName is declared as NVarChar(50) and Email as NVarChar(255).
            SqlParameter[] parameters ={
                                          new SqlParameter("@SubscriptionID", SqlDbType.Int, 4),
                                          new SqlParameter("@ThreadID", SqlDbType.Int, 4),
                                          new SqlParameter("@UserName", SqlDbType.NVarChar, 50),
                                          new SqlParameter("@Email", SqlDbType.NVarChar, 255),
                                          new SqlParameter("@SubscriptionDate", SqlDbType.DateTime, 8)};
            parameters[0].Value = BBS_Subscriptionsinfo.SubscriptionID;
            parameters[1].Value = BBS_Subscriptionsinfo.ThreadID;
            parameters[2].Value = BBS_Subscriptionsinfo.UserName;
            parameters[3].Value = BBS_Subscriptionsinfo.Email;
            parameters[4].Value = BBS_Subscriptionsinfo.SubscriptionDate;
            return parameters;
        }
        static M_BBS_Subscriptions GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_Subscriptions BBS_Subscriptionsinfo = new M_BBS_Subscriptions();
            BBS_Subscriptionsinfo.SubscriptionID = DataConverter.CLng(rdr["SubscriptionID"].ToString());
            BBS_Subscriptionsinfo.ThreadID = DataConverter.CLng(rdr["ThreadID"].ToString());
            BBS_Subscriptionsinfo.UserName = rdr["UserName"].ToString();
            BBS_Subscriptionsinfo.Email = rdr["Email"].ToString();
            // The date is rebuilt from its string form, so DataConverter.CDate's parsing decides
            // the stored value.
            BBS_Subscriptionsinfo.SubscriptionDate = DataConverter.CDate(rdr["SubscriptionDate"].ToString());
            rdr.Close();
            rdr.Dispose();
            return BBS_Subscriptionsinfo;
        }
        /// <summary>
        /// Only the first row is mapped. An empty table gives back the new model unfilled.
        /// </summary>
        static M_BBS_Subscriptions GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_Subscriptions BBS_Subscriptionsinfo = new M_BBS_Subscriptions();
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_Subscriptionsinfo.SubscriptionID = DataConverter.CLng(Rowsinfo.Rows[0]["SubscriptionID"].ToString());
                BBS_Subscriptionsinfo.ThreadID = DataConverter.CLng(Rowsinfo.Rows[0]["ThreadID"].ToString());
                BBS_Subscriptionsinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                BBS_Subscriptionsinfo.Email = Rowsinfo.Rows[0]["Email"].ToString();
                BBS_Subscriptionsinfo.SubscriptionDate = DataConverter.CDate(Rowsinfo.Rows[0]["SubscriptionDate"].ToString());
            }
            return BBS_Subscriptionsinfo;
        }
        #endregion
    }
}
