/*
 * Reads and writes rows of the ZL_Cash table as M_Cash records, passing SQL text to SqlHelper and
 * returning its bool, DataTable or scalar result unchanged. Rows are split by a classes column
 * holding 0 or 1 and by yState, and every list query puts the highest Y_ID first. Single-row reads
 * go through GetInfoFromReader, which closes the reader it is handed. The insert gets its values
 * from GetParameters with type 1. Totals sum the money column for one UserID, optionally for one
 * classes value, and fall back to 0 when the scalar comes back as a null reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields; every method builds its own SQL text and parameters on each call.
    /// </summary>
    public class SD_Cash : ID_Cash
    {
        public SD_Cash()
        {
        }
        #region  现金接口

        /// <summary>
        /// 添加
        /// </summary>
        public Boolean Add(M_Cash card)
        {
            // Y_ID, sTime, eTime and classes are absent from the column list, so their values come
            // from whatever the table supplies for omitted columns.
            string sqlStr = "insert into ZL_Cash (UserID,YName,money,Account,Bank,yState) values (@UserID,@YName,@money,@Account,@Bank,@yState)";
            // Type 1 is the branch of GetParameters that fills these six parameters, in the same
            // order as the names in the values list.
            SqlParameter[] parameter = GetParameters(card, 1);
            return SqlHelper.ExecuteSql(sqlStr, parameter);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool UpCash(M_Cash c)
        {
            // Only yState and eTime change; every other property of c is ignored, and c.Y_ID
            // selects the row to update.
            string sqlstr = "Update ZL_Cash set yState=@yState,eTime=@eTime Where Y_ID=@Y_ID";
            SqlParameter[] parameter = { 
            new SqlParameter("@yState",System.Data.SqlDbType.Int),
            new SqlParameter("@eTime",System.Data.SqlDbType.DateTime),
            new SqlParameter("@Y_ID",System.Data.SqlDbType.Int),
            };
            parameter[0].Value = c.yState;
            parameter[1].Value = c.eTime;
            parameter[2].Value = c.Y_ID;
            return SqlHelper.ExecuteSql(sqlstr, parameter);
        }
        /// <summary>
        /// 列表
        /// </summary>
        public DataTable SelectAll(int type)
        {
            string sqlStr;
            // Any type other than 0, negatives included, falls to the classes=1 query.
            if (type == 0)
            {
                sqlStr = "select * from ZL_Cash where  classes=0 order by Y_ID desc";
            }
            else
            {
                sqlStr = "select * from ZL_Cash where  classes=1 order by Y_ID desc";
            }
            // The query text has no placeholders, so null is passed for the parameter list.
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 所有现金记录列表
        /// </summary>
        public DataTable SelectAll()
        {
            string sqlStr = "select * from ZL_Cash order by Y_ID desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        public  DataTable SelectyState(int start)
        {
            // The parameter named start is compared with yState, so passing 2 returns every row
            // whose yState is 2.
            string sqlStr = "select * from ZL_Cash where  yState=@start order by Y_ID desc";
            SqlParameter[] parameter ={
					new SqlParameter("@start", SqlDbType.Int,4)};
            parameter[0].Value = start;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parameter);
        }
        /// <summary>
        /// 通过ID列出所有收款信息
        /// </summary>
        public DataTable SelectUserAll(int UserID)
        {
            // Lists every row for one UserID regardless of classes; the two-argument overload
            // below narrows this to one classes value.
            string sqlStr = "select * from ZL_Cash where UserID=@UserID order by Y_ID desc";
            SqlParameter[] parameter ={
					new SqlParameter("@UserID", SqlDbType.Int,4)};
            parameter[0].Value = UserID;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parameter);
        }
        /// <summary>
        /// 通过ID删除
        /// </summary>
        public bool DelCashid(int id)
        {
            // Deletes at most the single row whose Y_ID matches.
            string cmdText = "DELETE FROM ZL_Cash WHERE Y_ID=@id";
            SqlParameter[] parameter = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameter[0].Value = id;
            return SqlHelper.ExecuteSql(cmdText, parameter);
        }
        /// <summary>
        /// 批量删除多个id
        /// </summary>
        /// <param name="c_id">逗号分隔的ID</param>
        public bool DelCashAll(string c_id)
        {
            List<string> ids = new List<string>();
            // A null c_id becomes an empty string, so Split yields one empty item, which TryParse
            // rejects.
            foreach (string item in (c_id ?? "").Split(','))
            {
                int id;
                // Only items that parse as int reach the SQL text, each rewritten by ToString. For
                // example " 3, x,007" gives 3 and 7, and x is dropped. Duplicates are kept as they
                // are.
                if (int.TryParse(item.Trim(), out id)) { ids.Add(id.ToString()); }
            }
            // When nothing parses, no statement runs and false is returned.
            if (ids.Count == 0) { return false; }
            // The ids are joined into the statement text itself, so the ids 3 and 7 produce "...
            // WHERE Y_ID in(3,7)".
            string cmdText = "DELETE FROM ZL_Cash WHERE Y_ID in(" + string.Join(",", ids) + ")";

            // The values already sit in the text, so no parameters are passed.
            return SqlHelper.ExecuteSql(cmdText, null);

        }

        /// <summary>
        /// 通过ID查询实体
        /// </summary>
        public M_Cash SelectCashID(int cid)
        {
            SqlParameter[] parameter = {
                                           new SqlParameter("@cid", SqlDbType.Int)
                                       };
            parameter[0].Value = cid;
            string sqlStr = "select * from ZL_Cash where Y_ID=@cid";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlStr, parameter))
            {
                // When no row matches cid, an empty M_Cash is returned instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Cash();
                }
            }
        }

        /// <summary>
        /// 计算现金总金额
        /// </summary>
        public double SelectCashMoney(int uid)
        {
            SqlParameter[] parameter = {
                                           new SqlParameter("@uid", SqlDbType.Int)
                                       };
            parameter[0].Value = uid;
            // Sums money across both classes values for this user.
            string sqlStr = "select sum(money) from ZL_Cash where UserID=@uid";
            object obj = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, parameter);
            // Only a null reference leads to 0; any other returned object is turned to text and
            // converted by DataConverter.CDouble.
            if (!object.Equals(obj, null))
            {
                return DataConverter.CDouble(obj.ToString());
            }
            return 0;

        }




        /// <summary>
        /// 读取
        /// </summary>
        private static M_Cash GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the reader's current row, so the caller must already have called Read.
            M_Cash Cashinfo = new M_Cash();
            Cashinfo.Y_ID = DataConverter.CLng(rdr["Y_ID"].ToString());
            Cashinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Cashinfo.YName = rdr["YName"].ToString();
            Cashinfo.money = DataConverter.CDouble(rdr["money"].ToString());
            Cashinfo.sTime = DataConverter.CDate(rdr["sTime"].ToString());
            Cashinfo.Account = rdr["Account"].ToString();
            Cashinfo.Bank = rdr["Bank"].ToString();
            Cashinfo.eTime = DataConverter.CDate(rdr["eTime"].ToString());
            // yState hands the raw field to CLng, while the other numeric columns are turned to
            // text first.
            Cashinfo.yState = DataConverter.CLng(rdr["yState"]);
            // The reader is closed here, before the caller's using block ends, so mapping this row
            // must be the last use of the reader.
            rdr.Close();
            rdr.Dispose();
            return Cashinfo;
        }
        /// <summary>
        /// 添加与修改参数数组
        /// </summary>
        private static SqlParameter[] GetParameters(M_Cash Cashinfo, int type)
        {
            // Only type 1 fills the array; for any other type this empty array is what gets
            // returned.
            SqlParameter[] parameter = new SqlParameter[0];
            switch (type)
            {
                case 1:
                    parameter = new SqlParameter[]{
					new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@YName", SqlDbType.NVarChar,200),
					new SqlParameter("@money", SqlDbType.Money,8),
					new SqlParameter("@Account", SqlDbType.NVarChar,200),
					new SqlParameter("@Bank", SqlDbType.NVarChar,100),
					new SqlParameter("@yState", SqlDbType.Int)};

                    // Each index must match the declaration order above, from 0 for UserID through
                    // 5 for yState, or values land in the wrong columns.
                    parameter[0].Value = Cashinfo.UserID;
                    parameter[1].Value = Cashinfo.YName;
                    parameter[2].Value = Cashinfo.money;
                    parameter[3].Value = Cashinfo.Account;
                    parameter[4].Value = Cashinfo.Bank;
                    parameter[5].Value = Cashinfo.yState;
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }


            return parameter;
        }


        /// <summary>
        /// 计算现金总金额(type =0 收入type=1 支出)
        /// </summary>
        public double SelectCashMoney(int uid, int type)
        {
            SqlParameter[] parameter = {
                                           new SqlParameter("@uid", SqlDbType.Int)
                                       };
            parameter[0].Value = uid;
            string sqlStr;
            // Follows the same split as SelectAll(int): 0 picks classes=0 and any other value
            // picks classes=1, with UserID narrowing the sum to one user.
            if (type == 0)
            {
                sqlStr = "select sum(money) from ZL_Cash where UserID=@uid and classes=0";
            }
            else
            {
                sqlStr = "select sum(money) from ZL_Cash where UserID=@uid and classes=1";
            }
            object obj = SqlHelper.ExecuteScalar(CommandType.Text, sqlStr, parameter);
            if (!object.Equals(obj, null))
            {
                return DataConverter.CDouble(obj.ToString());
            }
            return 0;

        }
        /// <summary>
        /// 查询用户收入或支出记录（type =0 收入type=1 支出）
        /// </summary>
        public DataTable SelectUserAll(int UserID, int type)
        {
            string sqlStr;
            // Both query texts use @UserID, so the single parameter is built once after the
            // branch.
            if (type == 0)
            {
                sqlStr = "select * from ZL_Cash where UserID=@UserID and classes=0 order by Y_ID desc";
            }
            else
            {
                sqlStr = "select * from ZL_Cash where UserID=@UserID and classes=1 order by Y_ID desc";
            }
            SqlParameter[] parameter ={
					new SqlParameter("@UserID", SqlDbType.Int,4)};
            parameter[0].Value = UserID;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parameter);
        }
        #endregion
    }
}
