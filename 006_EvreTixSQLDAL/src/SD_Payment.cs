/*
 * Stores and queries ZL_Payment records as M_Payment objects, implementing ID_Payment mostly
 * through explicit interface members. Those members can only be called through an ID_Payment
 * reference, while Delete_Where, GetPaymentById and Del_Payment are public on the class. Add and
 * Update each send twelve named parameters to their stored procedure. Reads either return
 * DataTables from SqlHelper or map one row through GetInfoFromReader, which closes the reader.
 * Single-record lookups that find nothing return new M_Payment(true) instead of null. The code
 * mixes stored procedures with inline SQL.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:Payment
    /// </summary>
    public class SD_Payment : ID_Payment
    {
        int ID_Payment.Add(EvreTix.Model.M_Payment info)
        {
            string proc = "PR_Payment_Add";
            SqlParameter[] prams = GetParameters(info);
            // The new record's result is whatever scalar the PR_Payment_Add procedure returns,
            // converted to int by SqlHelper.ObjectToInt32.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.StoredProcedure, proc, prams));
        }
        bool ID_Payment.Update(EvreTix.Model.M_Payment info)
        {
            string proc = "PR_Payment_Update";
            // GetUpdataParameters currently builds the same twelve parameters as GetParameters, so
            // any column change has to be made in both builders and in both procedures.
            SqlParameter[] prams = GetUpdataParameters(info);
            return SqlHelper.ExecuteProc(proc, prams);
        }

        bool ID_Payment.UpdateStatus(string PID, string Status)
        {
            // PID is a comma-separated list of payment numbers. For example, "A1, 'B2',,C3" splits
            // into three entries because the empty one is removed. Each entry is then trimmed of
            // spaces and then of single quotes, giving A1, B2 and C3.
            string[] ids = PID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = new string[ids.Length];
            // Slot 0 holds @Status, so the ids occupy slots 1 to n, one more than their index in
            // ids.
            SqlParameter[] prams = new SqlParameter[ids.Length + 1];
            prams[0] = new SqlParameter("@Status", SqlDbType.Int);
            prams[0].Value = DataConverter.CLng(Status);
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@PID" + i;
                prams[i + 1] = new SqlParameter(names[i], SqlDbType.NVarChar, 50);
                prams[i + 1].Value = ids[i].Trim().Trim('\'');
            }
            // For three ids the text becomes "... where PaymentNum in (@PID0,@PID1,@PID2)". Every
            // id stays a bound parameter, and only the generated names are placed into the SQL
            // text.
            string str_sql = "Update ZL_Payment set Status=@Status where PaymentNum in (" + string.Join(",", names) + ")";
            return SqlHelper.ExecuteSql(str_sql, prams);
        }

        //根据传入的条件，批量删除
        public bool Delete_Where(string strSQL)
        {
            string proc = "PR_Payment_Delete_Where";
            SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
            // The condition text is forwarded unchanged to PR_Payment_Delete_Where in an
            // NVarChar(500) parameter.
            prams[0].Value = strSQL;
            return SqlHelper.ExecuteProc(proc, prams);
        }

        bool ID_Payment.Del(int paymentid)
        {
            string proc = "PR_Payment_Del";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PaymentID",SqlDbType.Int,4) };
            prams[0].Value = paymentid;
            return SqlHelper.ExecuteProc(proc, prams);
        }

        bool ID_Payment.SetCStatus(int payid)
        {
            // Takes only the payment id; what PR_Payment_Set changes is decided by the procedure.
            string proc = "PR_Payment_Set";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PaymentID",SqlDbType.Int,4) };
            prams[0].Value = payid;
            return SqlHelper.ExecuteProc(proc, prams);
        }

        EvreTix.Model.M_Payment ID_Payment.GetPament(int paymentid)
        {
            string proc = "PR_Payment_ByID";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PaymentID",SqlDbType.Int,4) };
            prams[0].Value = paymentid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, proc, prams))
            {
                // Only the first row is mapped. When nothing matches, the caller gets
                // M_Payment(true) instead of null.
                if (reader.Read())
                    return GetInfoFromReader(reader);
                else return new EvreTix.Model.M_Payment(true);
            }
        }
        public DataTable GetPaymentById(string paymentnum)
        {
            // Despite the method name, this matches on PaymentNum and returns every matching row
            // as a table.
            string sql = "select * from zl_payment where PaymentNum=@paynum";
            SqlParameter[] prams = new SqlParameter[] { new SqlParameter("@paynum", SqlDbType.VarChar) };
            prams[0].Value = paymentnum;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, prams);
        }
        DataTable ID_Payment.Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string proc = "PR_Payment_Select_Where";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500),
                    new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                    new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)
            };
            prams[0].Value = strSQL;
            prams[1].Value = strSelect;
            prams[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, prams);
        }

        EvreTix.Model.M_Payment ID_Payment.GetPayment(string paymentNum)
        {
            string sql = "select * from ZL_Payment where PaymentNum=@PaymentNum";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PaymentNum",SqlDbType.NVarChar,50) };
            prams[0].Value = paymentNum;
            // Same mapping and not-found result as the id lookup above, but keyed on PaymentNum
            // through inline SQL.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                if (reader.Read())
                    return GetInfoFromReader(reader);
                else
                    return new EvreTix.Model.M_Payment(true);
            }
        }

        DataTable ID_Payment.GetUserPayment(int UserID)
        {
            // The left outer join keeps payments that have no matching ZL_PayPlat row; their
            // PayPlatName is NULL. Rows are sorted by Status ascending, then by PaymentID from
            // highest to lowest.
            string sql = "select a.*,b.PayPlatName from ZL_Payment a left outer join ZL_PayPlat b on a.PayPlatID=b.PayPlatID where a.UserID=@UserID order by a.Status asc,a.PaymentID desc";
            SqlParameter[] prams = { 
                                   new SqlParameter("@UserID",SqlDbType.Int)
                                   };
            prams[0].Value = UserID;
            return SqlHelper.ExecuteTable(CommandType.Text, sql, prams);
        }

        DataTable ID_Payment.GetPayList()
        {
            string proc = "PR_Payment_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc);
        }

        DataTable ID_Payment.GetAllSucc()
        {
            string proc = "PR_Payment_AllSucc";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc);
        }

        DataTable ID_Payment.GetPayNoSucc()
        {
            string proc = "PR_Payment_AllUnSucc";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc);
        }

        DataTable ID_Payment.GetPayPlatSucc(int PlatID)
        {
            // Both platform queries take the platform id as their only parameter and differ only
            // in the procedure they call.
            string proc = "PR_Payment_PlatSucc";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PayPlatID",SqlDbType.Int,4) };
            prams[0].Value = PlatID;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, prams);
        }

        DataTable ID_Payment.GetPayPlatUnSucc(int PlatID)
        {
            string proc = "PR_Payment_PlatUnSucc";
            SqlParameter[] prams = new SqlParameter[] {
                    new SqlParameter("@PayPlatID",SqlDbType.Int,4) }; ;
            prams[0].Value = PlatID;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, prams);
        }


        /// <summary>
        /// Parameter names must match those the procedures declare. CStatus is not sent, although
        /// GetInfoFromReader reads it back.
        /// </summary>
        private SqlParameter[] GetParameters(EvreTix.Model.M_Payment Info)
        {
            SqlParameter[] prams =
            {
                    new SqlParameter("@PaymentID",SqlDbType.Int,4),
                    new SqlParameter("@PaymentNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@UserID",SqlDbType.Int,4),
                    new SqlParameter("@PayPlatID",SqlDbType.Int,4),
                    new SqlParameter("@MoneyPay",SqlDbType.Money),
                    new SqlParameter("@MoneyTrue",SqlDbType.Money),
                    new SqlParameter("@PayTime",SqlDbType.DateTime),
                    new SqlParameter("@SuccessTime",SqlDbType.DateTime),
                    new SqlParameter("@Status",SqlDbType.Int,4),
                    new SqlParameter("@PlatformInfo",SqlDbType.NVarChar,200),
                    new SqlParameter("@Remark",SqlDbType.NVarChar,255),
                    new SqlParameter("@AlipayNO",SqlDbType.NVarChar,100)             
            };
            prams[0].Value = Info.PaymentID;
            prams[1].Value = Info.PaymentNum;
            prams[2].Value = Info.UserID;
            prams[3].Value = Info.PayPlatID;
            prams[4].Value = Info.MoneyPay;
            prams[5].Value = Info.MoneyTrue;
            prams[6].Value = Info.PayTime;
            prams[7].Value = Info.SuccessTime;
            prams[8].Value = Info.Status;
            prams[9].Value = Info.PlatformInfo;
            prams[10].Value = Info.Remark;
            prams[11].Value = Info.AlipayNO;
            return prams;
        }

        private SqlParameter[] GetUpdataParameters(EvreTix.Model.M_Payment Info)
        {
            SqlParameter[] prams =
            {
                    new SqlParameter("@PaymentID",SqlDbType.Int,4),
                    new SqlParameter("@PaymentNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@UserID",SqlDbType.Int,4),
                    new SqlParameter("@PayPlatID",SqlDbType.Int,4),
                    new SqlParameter("@MoneyPay",SqlDbType.Money),
                    new SqlParameter("@MoneyTrue",SqlDbType.Money),
                    new SqlParameter("@PayTime",SqlDbType.DateTime),
                    new SqlParameter("@SuccessTime",SqlDbType.DateTime),
                    new SqlParameter("@Status",SqlDbType.Int,4),
                    new SqlParameter("@PlatformInfo",SqlDbType.NVarChar,200),
                    new SqlParameter("@Remark",SqlDbType.NVarChar,255),
                    new SqlParameter("@AlipayNO",SqlDbType.NVarChar,100)             
            };
            prams[0].Value = Info.PaymentID;
            prams[1].Value = Info.PaymentNum;
            prams[2].Value = Info.UserID;
            prams[3].Value = Info.PayPlatID;
            prams[4].Value = Info.MoneyPay;
            prams[5].Value = Info.MoneyTrue;
            prams[6].Value = Info.PayTime;
            prams[7].Value = Info.SuccessTime;
            prams[8].Value = Info.Status;
            prams[9].Value = Info.PlatformInfo;
            prams[10].Value = Info.Remark;
            prams[11].Value = Info.AlipayNO;
            return prams;
        }
        private EvreTix.Model.M_Payment GetInfoFromReader(SqlDataReader reader)
        {
            EvreTix.Model.M_Payment Info = new EvreTix.Model.M_Payment();
            Info.PaymentID = DataConverter.CLng(reader["PaymentID"].ToString());
            Info.PaymentNum = reader["PaymentNum"].ToString();
            Info.UserID = DataConverter.CLng(reader["UserID"].ToString());
            // The money and date columns are passed to the converters as raw objects, not as
            // strings, unlike the integer columns.
            Info.MoneyPay = DataConverter.CDecimal(reader["MoneyPay"]);
            Info.MoneyTrue = DataConverter.CDecimal(reader["MoneyTrue"]);
            Info.PayTime = DataConverter.CDate(reader["PayTime"]);
            Info.SuccessTime = DataConverter.CDate(reader["SuccessTime"]);
            Info.Status = DataConverter.CLng(reader["Status"].ToString());
            Info.PayPlatID = DataConverter.CLng(reader["PayPlatID"].ToString());
            Info.PlatformInfo = reader["PlatformInfo"].ToString();
            Info.Remark = reader["Remark"].ToString();
            Info.AlipayNO = reader["AlipayNO"].ToString();
            // CStatus is read from a column that neither parameter builder writes.
            Info.CStatus = DataConverter.CBool(reader["CStatus"].ToString());
            // Closing here means callers receive a finished object and cannot read further rows
            // from the same reader.
            reader.Close(); reader.Dispose(); return Info;
        }

        public void Del_Payment(DateTime whereSql)
        {
            // Deletes every payment whose PayTime is strictly earlier than the given moment. The
            // affected-row count from ExecuteNonQuery is discarded, so the caller cannot tell how
            // many rows were removed.
            string sql = "delete from ZL_Payment where PayTime <@whereSql";
            SqlParameter[] prams = new SqlParameter[]{
                          new  SqlParameter("@whereSql",SqlDbType.DateTime)
             };
            prams[0].Value = whereSql;
            SqlHelper.ExecuteNonQuery(CommandType.Text, sql, prams);

        }

        /// <summary>
        /// 根据用户ID查询支付记录
        /// </summary>
        DataTable ID_Payment.GetPayListID(int id)
        {
            // Despite the summary, this selects payments whose PayPlatID belongs to a ZL_PayPlat
            // row with UID equal to id, not payments with that UserID.
            string sql = "select * from ZL_Payment where PayPlatID in(select payplatID from ZL_PayPlat where UID=" + id + ")";
            return SqlHelper.ExecuteTable(CommandType.Text, sql);
        }
    }
}
