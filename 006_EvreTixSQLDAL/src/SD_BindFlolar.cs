/*
 * Reads and writes rows of the ZL_BindFlolar table through SqlHelper, mapping each row to and from
 * an M_BindFlolar model. Writes build their parameters from the model with GetParameters.
 * Single-row reads go through a data reader and GetInfoFromReader, while list queries return a
 * DataTable as is. A single-row lookup that finds nothing yields a freshly constructed model
 * rather than null, so callers must check its fields instead of testing for null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_BindFlolar : ID_BindFlolar
    {
        public SD_BindFlolar()
        {
        }

        public int GetInsert(M_BindFlolar bindflolar)
        {
            string sql = "INSERT INTO [dbo].[ZL_BindFlolar] ([Shopid],[BindSid],[Addtime],[Userid],[SNum]) VALUES (@Shopid,@BindSid,@Addtime,@Userid,@SNum);select @@IDENTITY";
            SqlParameter[] param = GetParameters(bindflolar);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }


        /// <summary>
        /// The model's ID picks the row, and all five other columns are replaced, so the model must
        /// carry every current value, not just the edited ones.
        /// </summary>
        public bool GetUpdate(M_BindFlolar bindflolar)
        {
            string sql = "UPDATE [dbo].[ZL_BindFlolar] SET [Shopid] = @Shopid,[BindSid] = @BindSid,[Addtime] = @Addtime,[Userid] = @Userid,[SNum] = @SNum WHERE [ID] = @ID";
            SqlParameter[] param = GetParameters(bindflolar);
            return SqlHelper.ExecuteSql(sql, param);
        }


        /// <summary>
        /// Removes at most the one row whose ID matches; DeleteBySid is the method that removes by
        /// shop.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string sql = "DELETE FROM [dbo].[ZL_BindFlolar] WHERE [ID] = @ID";
            SqlParameter[] param = { new SqlParameter("@ID", SqlDbType.Int, 4) }; param[0].Value = ID; return SqlHelper.ExecuteSql(sql, param);
        }


        public M_BindFlolar GetSelect(int ID)
        {
            string sql = "SELECT [ID],[Shopid],[BindSid],[Addtime],[Userid],[SNum] FROM [dbo].[ZL_BindFlolar] WHERE [ID] = @ID";
            SqlParameter[] param = { new SqlParameter("@ID", SqlDbType.Int, 4) }; param[0].Value = ID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // Only the first row is mapped, and GetInfoFromReader closes the reader itself
                // before the using block disposes it.
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new M_BindFlolar();
                }
            }
        }


        public DataTable Select_All()
        {
            string sql = "SELECT [ID],[Shopid],[BindSid],[Addtime],[Userid],[SNum] FROM [dbo].[ZL_BindFlolar]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);

        }

        /// <summary>
        /// Removes every row for the shop, whatever user each belongs to.
        /// </summary>
        public bool DeleteBySid(int sid)
        {
            string sql = "DELETE FROM [dbo].[ZL_BindFlolar] WHERE [Shopid] = @Shopid";
            SqlParameter[] param = { new SqlParameter("@Shopid", SqlDbType.Int, 4) }; param[0].Value = sid; return SqlHelper.ExecuteSql(sql, param);
        }

        /// <summary>
        /// Returns the shop's rows except those whose UserID is -1; the overload below matches one
        /// exact user instead, and that user may be -1.
        /// </summary>
        public DataTable Select(int sid)
        {
            string sql = "SELECT [ID],[Shopid],[BindSid],[Addtime],[Userid],[SNum] FROM [dbo].[ZL_BindFlolar] WHERE [Shopid]=@Shopid AND UserID !=-1";
            SqlParameter[] param = { new SqlParameter("@Shopid", sid) };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }
        public DataTable Select(int sid, int userid)
        {
            string sql = "SELECT [ID],[Shopid],[BindSid],[Addtime],[Userid],[SNum] FROM [dbo].[ZL_BindFlolar] WHERE [Shopid]=@Shopid AND UserID =@UserID";
            SqlParameter[] param = { new SqlParameter("@Shopid", sid), new SqlParameter("@UserID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        private static SqlParameter[] GetParameters(M_BindFlolar BindFlolarinfo)
        {
            SqlParameter[] parms = new SqlParameter[] { 
					new SqlParameter("@ID", SqlDbType.Int,4), 
					new SqlParameter("@Shopid", SqlDbType.Int,4), 
					new SqlParameter("@BindSid", SqlDbType.Int,4), 
					new SqlParameter("@Addtime", SqlDbType.DateTime,8), 
					new SqlParameter("@Userid", SqlDbType.Int,4), 
					new SqlParameter("@SNum", SqlDbType.Int,4), 
                    };
            parms[0].Value = BindFlolarinfo.ID;
            parms[1].Value = BindFlolarinfo.Shopid;
            parms[2].Value = BindFlolarinfo.BindSid;
            parms[3].Value = BindFlolarinfo.Addtime;
            parms[4].Value = BindFlolarinfo.Userid;
            parms[5].Value = BindFlolarinfo.SNum;

            return parms;
        }

        /// <summary>
        /// Each column goes through ToString before conversion, so a DBNull value reaches
        /// DataConverter as an empty string. The reader is closed and disposed here, so nothing may
        /// read from it after this call.
        /// </summary>
        private static M_BindFlolar GetInfoFromReader(SqlDataReader rdr)
        {
            M_BindFlolar info = new M_BindFlolar();
            info.ID = DataConverter.CLng(rdr["ID"].ToString());
            info.Shopid = DataConverter.CLng(rdr["Shopid"].ToString());
            info.BindSid = DataConverter.CLng(rdr["BindSid"].ToString());
            info.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            info.Userid = DataConverter.CLng(rdr["Userid"].ToString());
            info.SNum = DataConverter.CLng(rdr["SNum"].ToString());

            rdr.Close(); rdr.Dispose();
            return info;
        }

        /// <summary>
        /// Maps only the first row; an empty table gives a blank model, the same result GetSelect
        /// gives when no row matches.
        /// </summary>
        private static M_BindFlolar GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            M_BindFlolar info = new M_BindFlolar();
            if (Rowsinfo.Rows.Count > 0)
            {
                info.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                info.Shopid = DataConverter.CLng(Rowsinfo.Rows[0]["Shopid"].ToString());
                info.BindSid = DataConverter.CLng(Rowsinfo.Rows[0]["BindSid"].ToString());
                info.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
                info.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
                info.SNum = DataConverter.CLng(Rowsinfo.Rows[0]["SNum"].ToString());
            }
            return info;
        }

    }
}
