/*
 * Reads and writes rows of ZL_GetBiddingPrice through SqlHelper using parameterized SQL text,
 * mapping them to M_GetBiddingPrice. Every lookup and update filters on the same three keys: user,
 * general id and bidding platform. Inserts take their parameters from a model via GetParameter.
 * Lookups pass their reader to GetList and keep only the first row, or return a fresh model when
 * nothing matches. GetMoneySend and GetMoneyBtn bind the user id as text through
 * GetUserGeneralParameters, while PennyManagement and the two updates bind it as an int.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using EvreTix.IDAL.Content;
using EvreTix.Model.Content;

namespace EvreTix.SQLDAL.Content
{
    /// <summary>
    /// The class has no fields, so calls share no state and can be made in any order.
    /// </summary>
    public class SD_GetBiddingPrice : ID_GetBiddingPrice
    {
        //插入我要抢标的价格
        public int GetInsertBiddingPrice(M_GetBiddingPrice mg)
        {
            // The identity select after the INSERT gives ExecuteScalar the new row ID.
            string strSql = "INSERT INTO [ZL_GetBiddingPrice]([FK_GeneralID],[FK_UserListID],[BiddingPrice],[FK_BiddingPlatformID],[GetMoneyFlag]) values(@FK_GeneralID,@FK_UserListID,@BiddingPrice,@FK_BiddingPlatformID,@GetMoneyFlag);select @@IDENTITY";
            // SqlClient binds parameters by name, so the extra @GetBiddingPriceID that
            // GetParameter builds plays no part in this INSERT.
            SqlParameter[] sqlParams = GetParameter(mg);
            // The scalar read back is the identity value from the trailing select, turned into an
            // int by SqlHelper.ObjectToInt32.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, sqlParams));
        }
        /// <summary>
        /// Finds the bid for one user, general id and platform. If several rows match, only the
        /// first one read is kept. If none match, the caller gets a new M_GetBiddingPrice with its
        /// constructor's values, so the result is never null.
        /// </summary>
        public M_GetBiddingPrice PennyManagement(int FK_GeneralID, int FK_UserID, int FK_BiddingPlatformID)
        {
            string strSql = "SELECT * FROM ZL_GetBiddingPrice WHERE FK_UserListID=@FK_UserID and FK_GeneralID=@FK_GeneralID and FK_BiddingPlatformID=@FK_BiddingPlatformID";
            SqlParameter[] sqlParams = new SqlParameter[3];
            sqlParams[0] = new SqlParameter("@FK_GeneralID", SqlDbType.Int, 4); sqlParams[0].Value = FK_GeneralID;
            sqlParams[1] = new SqlParameter("@FK_UserID", SqlDbType.Int, 4); sqlParams[1].Value = FK_UserID;
            sqlParams[2] = new SqlParameter("@FK_BiddingPlatformID", SqlDbType.Int, 4); sqlParams[2].Value = FK_BiddingPlatformID;
            // GetList reads this reader to its end, and only then do Close and Dispose below
            // release it.
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams);
            M_GetBiddingPrice model = new M_GetBiddingPrice();
            List<M_GetBiddingPrice> list = GetList(reader);
            if (list.Count > 0)
            {
                model = list[0];
            }
            reader.Close();
            reader.Dispose();
            return model;
        }
        //修改是否已经退还用户的竞价所花费的金额
        public int GetMoneyFlagUpdate(int FK_UserListID, int BiddingPlatformID, int GID)
        {
            // Sets GetMoneyFlag to 1 on every row that matches all three keys. Running it again on
            // a row that is already flagged writes the same value.
            string strSql = "update [ZL_GetBiddingPrice] set [GetMoneyFlag]=1 where FK_BiddingPlatformID =@BiddingPlatformID and FK_UserListID=@FK_UserListID and FK_GeneralID=@GID";
            SqlParameter[] sqlParams = new SqlParameter[3];
            sqlParams[0] = new SqlParameter("@BiddingPlatformID", SqlDbType.Int, 4); sqlParams[0].Value = BiddingPlatformID;
            sqlParams[1] = new SqlParameter("@FK_UserListID", SqlDbType.Int, 4); sqlParams[1].Value = FK_UserListID;
            sqlParams[2] = new SqlParameter("@GID", SqlDbType.Int, 4); sqlParams[2].Value = GID;
            // Whatever SqlHelper.ExecuteNonQuery returns is passed to the caller unchanged.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParams);
        }
        //修改用户的新的竞价价格
        public int GetBiddingPriceUpdate(int FK_UserListID, int BiddingPlatformID, int GID, float BiddingPrice)
        {
            string strSql = "update [ZL_GetBiddingPrice] set [BiddingPrice]=@BiddingPrice where FK_BiddingPlatformID =@BiddingPlatformID and FK_UserListID=@FK_UserListID and FK_GeneralID=@GID";
            SqlParameter[] sqlParams = new SqlParameter[4];
            // The array order differs from the order in the SQL text, which does not matter
            // because SqlClient matches parameters by name, not by position.
            sqlParams[0] = new SqlParameter("@BiddingPlatformID", SqlDbType.Int, 4); sqlParams[0].Value = BiddingPlatformID;
            sqlParams[1] = new SqlParameter("@FK_UserListID", SqlDbType.Int, 4); sqlParams[1].Value = FK_UserListID;
            sqlParams[2] = new SqlParameter("@GID", SqlDbType.Int, 4); sqlParams[2].Value = GID;
            // SqlDbType.Float is SQL Server's 8-byte float, so the C# float is widened. For
            // example, 12.5f is stored exactly as 12.5, but 0.1f arrives as about
            // 0.100000001490116, the nearest single-precision value.
            sqlParams[3] = new SqlParameter("@BiddingPrice", SqlDbType.Float); sqlParams[3].Value = BiddingPrice;
            return SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, sqlParams);
        }
        //退还用户的竞价金额
        public M_GetBiddingPrice GetMoneySend(int FK_GeneralID, int FK_BiddingPlatformID, string FK_UserListID)
        {
            // Matches on user, general id and FK_BiddingPlatformID together.
            string strSql = "SELECT * FROM ZL_GetBiddingPrice where  Fk_UserListID=@FK_UserListID and FK_GeneralID=@FK_GeneralID and FK_BiddingPlatformID=@FK_BiddingPlatformID";
            SqlParameter[] userGeneral = GetUserGeneralParameters(FK_UserListID, FK_GeneralID);
            // The user and general-id parameters come from the shared helper. The platform
            // parameter is added inline because GetUserGeneralParameters builds only those two.
            SqlParameter[] sqlParams = new SqlParameter[] { userGeneral[0], userGeneral[1], new SqlParameter("@FK_BiddingPlatformID", SqlDbType.Int, 4) { Value = FK_BiddingPlatformID } };
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams);
            M_GetBiddingPrice model = new M_GetBiddingPrice();
            List<M_GetBiddingPrice> list = GetList(reader);
            if (list.Count > 0)
            {
                model = list[0];
            }
            reader.Close();
            reader.Dispose();
            return model;
        }
        //判断第二次登录系统是否已经抢过标
        public M_GetBiddingPrice GetMoneyBtn(int FK_GeneralID, int FK_BiddingPlatformID, string FK_UserListID)
        {
            // Same query and return shape as GetMoneySend; a default model means the user has no
            // bid for this general id on this platform.
            string strSql = "SELECT * FROM ZL_GetBiddingPrice where  Fk_UserListID=@FK_UserListID and FK_GeneralID=@FK_GeneralID and FK_BiddingPlatformID=@FK_BiddingPlatformID";
            SqlParameter[] userGeneral = GetUserGeneralParameters(FK_UserListID, FK_GeneralID);
            SqlParameter[] sqlParams = new SqlParameter[] { userGeneral[0], userGeneral[1], new SqlParameter("@FK_BiddingPlatformID", SqlDbType.Int, 4) { Value = FK_BiddingPlatformID } };
            // Parameter building and row reading match GetMoneySend step for step, so a change to
            // one method's mapping needs the same change in the other.
            SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams);
            M_GetBiddingPrice model = new M_GetBiddingPrice();
            List<M_GetBiddingPrice> list = GetList(reader);
            if (list.Count > 0)
            {
                model = list[0];
            }
            reader.Close();
            reader.Dispose();
            return model;
        }
        /// <summary>
        /// Builds the two parameters shared by GetMoneySend and GetMoneyBtn. The NVarChar parameter
        /// is given no size, so SqlClient infers it from the value.
        /// </summary>
        private static SqlParameter[] GetUserGeneralParameters(string FK_UserListID, int FK_GeneralID)
        {
            SqlParameter[] sqlParams = new SqlParameter[2];
            // A null user id is replaced with a string, because a parameter whose Value is null is
            // not sent at all and the query would then fail for a missing @FK_UserListID.
            sqlParams[0] = new SqlParameter("@FK_UserListID", SqlDbType.NVarChar); sqlParams[0].Value = (object)FK_UserListID ?? string.Empty;
            sqlParams[1] = new SqlParameter("@FK_GeneralID", SqlDbType.Int, 4); sqlParams[1].Value = FK_GeneralID;
            return sqlParams;
        }
        /// <summary>
        /// Turns every row of the reader into a model and returns them in read order. An empty
        /// result gives an empty list, never null. The method reads to the end but leaves closing
        /// the reader to its callers.
        /// </summary>
        public List<M_GetBiddingPrice> GetList(SqlDataReader reader)
        {
            List<M_GetBiddingPrice> list = new List<M_GetBiddingPrice>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    M_GetBiddingPrice model = new M_GetBiddingPrice();
                    // Each column goes through its string form. A NULL column becomes an empty
                    // string, which Convert.ToInt32 rejects with a FormatException, stopping the
                    // whole read.
                    model.GetBiddingPriceID = Convert.ToInt32(reader["GetBiddingPriceID"].ToString());
                    model.FK_GeneralID = Convert.ToInt32(reader["FK_GeneralID"].ToString());
                    model.FK_UserListID = Convert.ToInt32(reader["FK_UserListID"].ToString());
                    // The database float is formatted as text and parsed back as single precision,
                    // so a stored 0.1 returns as the nearest float, 0.1f.
                    model.BiddingPrice = float.Parse(reader["BiddingPrice"].ToString());
                    model.FK_BiddingPlatformID = Convert.ToInt32(reader["FK_BiddingPlatformID"].ToString());
                    model.GetMoneyFlag = Convert.ToInt32(reader["GetMoneyFlag"].ToString());
                    list.Add(model);
                }
            }
            return list;
        }
        public SqlParameter[] GetParameter(M_GetBiddingPrice mg)
        {
            SqlParameter[] sqlParams = new SqlParameter[6];
            sqlParams[0] = new SqlParameter("@GetBiddingPriceID", SqlDbType.Int, 4); sqlParams[0].Value = mg.GetBiddingPriceID;
            sqlParams[1] = new SqlParameter("@FK_GeneralID", SqlDbType.Int, 4); sqlParams[1].Value = mg.FK_GeneralID;
            sqlParams[2] = new SqlParameter("@FK_UserListID", SqlDbType.Int, 4); sqlParams[2].Value = mg.FK_UserListID;
            sqlParams[3] = new SqlParameter("@BiddingPrice", SqlDbType.Float); sqlParams[3].Value = mg.BiddingPrice;
            sqlParams[4] = new SqlParameter("@FK_BiddingPlatformID", SqlDbType.Int, 4); sqlParams[4].Value = mg.FK_BiddingPlatformID;
            sqlParams[5] = new SqlParameter("@GetMoneyFlag", SqlDbType.Int, 4); sqlParams[5].Value = mg.GetMoneyFlag;
            return sqlParams;
        }
    }
}
