/*
 * Reads and writes rows of the ZL_ExChange table using inline parameterized SQL through SqlHelper,
 * implementing ID_ExChange. Integer type codes choose which statement runs. SelectAll filters by
 * UserID, by PUserID or not at all; UpCardType sets one flag column to 0 or 1; SelectExChangeID
 * looks up a row by record ID or finds a user's newest record. Lookups that find no row return a
 * new default M_ExChange instead of null. Deletes go by a single C_ID or by a comma-separated list
 * turned into numbered parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_ExChange : ID_ExChange
    {
        public SD_ExChange()
        { }
        /// <summary>
        /// 插入一条数据
        /// </summary>
        public bool Add(M_ExChange card)
        {

            // Only these four columns are written, so every other column of the new row is left to
            // the table itself.
            string strSql = "insert into ZL_ExChange (UserID,PUserID,Talk,UserLock) values (@UserID,@PUserID,@Talk,@UserLock)";
            SqlParameter[] parm = GetParameters(card, 1);
            return SqlHelper.ExecuteSql(strSql, parm);
        }
        /// <summary>
        /// Only type 1 fills in parameters. Types 2 and 3, and any other code, return the empty
        /// array created first.
        /// </summary>
        private static SqlParameter[] GetParameters(M_ExChange Cashinfo, int type)
        {
            SqlParameter[] parm = new SqlParameter[0];
            switch (type)
            {
                case 1:
                    parm = new SqlParameter[]{
					        new SqlParameter("@UserID",SqlDbType.Int),
						        new SqlParameter("@PUserID",SqlDbType.Int),
						        new SqlParameter("@Talk",SqlDbType.Int),
						        new SqlParameter("@UserLock",SqlDbType.Int)};
                    parm[0].Value = Cashinfo.UserID;
                    parm[1].Value = Cashinfo.PUserID;
                    parm[2].Value = Cashinfo.Talk;
                    parm[3].Value = Cashinfo.UserLock;
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
            return parm;
        }
        /// <summary>
        /// 得到交换中心（普通用户）
        /// </summary>
        public DataTable SelectAll(int cid, int type)
        {
            // @cid is always supplied, even for the default case, whose SQL does not reference it.
            SqlParameter[] parm = new SqlParameter[]{
					        new SqlParameter("@cid",SqlDbType.Int)};
            parm[0].Value = cid;
            string strSql = "";
            switch (type)
            {
                case 1:
                    // Rows are sorted newest first, by C_ID descending. All three statements keep
                    // this order.
                    strSql = "select * from ZL_ExChange where UserID=@cid order by C_ID desc";
                    break;
                case 2:
                    strSql = "select * from ZL_ExChange where PUserID=@cid order by C_ID desc";
                    break;
                default:
                    strSql = "select * from ZL_ExChange order by C_ID desc";
                    break;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parm);
        }
        /// <summary>
        /// 更新状态
        /// </summary>
        public bool UpCardType(int c, int type)
        {
            string strSql = "";
            // Codes 1–5 set UserChange, PUserChange, EState, UserPost or PUserPost to 1, and codes
            // 6–10 set the same columns back to 0 in the same order. Codes 11–12 set UserLock or
            // PUserLock to 0, and 13–14 set them to 1. For example, type 7 clears PUserChange on
            // the row with c_id = c.
            switch (type)
            {
                case 1:
                    strSql = "Update ZL_ExChange set UserChange=1 Where c_id=@c_id";
                    break;
                case 2:
                    strSql = "Update ZL_ExChange set PUserChange=1 Where c_id=@c_id";
                    break;
                case 3:
                    strSql = "Update ZL_ExChange set EState=1 Where c_id=@c_id";
                    break;
                case 4:
                    strSql = "Update ZL_ExChange set UserPost=1 Where c_id=@c_id";
                    break;
                case 5:
                    strSql = "Update ZL_ExChange set PUserPost=1 Where c_id=@c_id";
                    break;
                case 6:
                    strSql = "Update ZL_ExChange set UserChange=0 Where c_id=@c_id";
                    break;
                case 7:
                    strSql = "Update ZL_ExChange set PUserChange=0 Where c_id=@c_id";
                    break;
                case 8:
                    strSql = "Update ZL_ExChange set EState=0 Where c_id=@c_id";
                    break;
                case 9:
                    strSql = "Update ZL_ExChange set UserPost=0 Where c_id=@c_id";
                    break;
                case 10:
                    strSql = "Update ZL_ExChange set PUserPost=0 Where c_id=@c_id";
                    break;
                case 11:
                    strSql = "Update ZL_ExChange set UserLock=0 Where c_id=@c_id";
                    break;
                case 12:
                    strSql = "Update ZL_ExChange set PUserLock=0 Where c_id=@c_id";
                    break;
                case 13:
                    strSql = "Update ZL_ExChange set UserLock=1 Where c_id=@c_id";
                    break;
                case 14:
                    strSql = "Update ZL_ExChange set PUserLock=1 Where c_id=@c_id";
                    break;
                default:
                    // The default case assigns PUserPost to itself, so no value changes. The
                    // statement still runs, and ExecuteSql's result is returned.
                    strSql = "Update ZL_ExChange set PUserPost=PUserPost Where c_id=@c_id";
                    break;
            }
            SqlParameter[] coupInfo = new SqlParameter[]{
					        new SqlParameter("@c_id",SqlDbType.Int)};
            coupInfo[0].Value = c;
            return SqlHelper.ExecuteSql(strSql, coupInfo);
        }
        /// <summary>
        /// 查找该会员是否已经存在交换信息
        /// </summary>
        /// <param name="cid">type为2时为会员Id,否则为记录ID</param>
        /// <returns></returns>
        public M_ExChange SelectExChangeID(int cid, int type)
        {
            SqlParameter[] parm = new SqlParameter[]{
					        new SqlParameter("@cid",SqlDbType.Int)};
            parm[0].Value = cid;
            string strSql = "";
            // Type 1 and the default run the same lookup by record ID. Only type 2 reads cid as a
            // user ID.
            switch (type)
            {
                case 1:
                    strSql = "select * from ZL_ExChange where c_id=@cid";
                    break;
                case 2:
                    // TOP 1 combined with ORDER BY C_ID desc picks that user's most recent record.
                    strSql = "select top 1 * from ZL_ExChange where UserID=@cid order by C_ID desc";
                    break;
                default:
                    strSql = "select * from ZL_ExChange where c_id=@cid";
                    break;
            }
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parm))
            {
                // Only the first row is mapped. If there is none, the caller gets a default
                // entity.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    M_ExChange Cashinfo = new M_ExChange();
                    return Cashinfo;
                }
            }
        }
        /// <summary>
        /// Every column here is converted with CLng and read by name, so the query must return all
        /// eleven columns; the SELECT * statements above do.
        /// </summary>
        private static M_ExChange GetInfoFromReader(SqlDataReader rdr)
        {
            M_ExChange Cashinfo = new M_ExChange();

            Cashinfo.C_ID = DataConverter.CLng(rdr["C_ID"].ToString());
            Cashinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Cashinfo.PUserID = DataConverter.CLng(rdr["PUserID"].ToString());
            Cashinfo.Talk = DataConverter.CLng(rdr["Talk"].ToString());
            Cashinfo.UserChange = DataConverter.CLng(rdr["UserChange"].ToString());
            Cashinfo.PUserChange = DataConverter.CLng(rdr["PUserChange"].ToString());
            Cashinfo.EState = DataConverter.CLng(rdr["EState"].ToString());
            Cashinfo.UserPost = DataConverter.CLng(rdr["UserPost"].ToString());
            Cashinfo.PUserPost = DataConverter.CLng(rdr["PUserPost"].ToString());
            Cashinfo.UserLock = DataConverter.CLng(rdr["UserLock"].ToString());
            Cashinfo.PUserLock = DataConverter.CLng(rdr["PUserLock"].ToString());
            // The reader is closed and disposed here as well; the caller's using block then
            // disposes it again.
            rdr.Close();
            rdr.Dispose();
            return Cashinfo;
        }

        public bool delid(int id)
        {
            string sqlstr = "DELETE FROM ZL_ExChange WHERE C_ID=@id";
            SqlParameter[] parameter = new SqlParameter[] { 
						 new SqlParameter("@id",SqlDbType.Int,4)
			               };
            parameter[0].Value = id;
            return SqlHelper.ExecuteSql(sqlstr, parameter);
        }
        //批量删除
        public bool Delall(string c_id)
        {
            // For example, "3, x,7" trims each item, skips "x" and yields @id0 = 3 and @id1 = 7. A
            // null argument is treated as an empty string.
            List<string> names = new List<string>();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (string item in (c_id ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    // Names are numbered by the count of accepted items, so skipped entries leave
                    // no gaps in the numbering.
                    string name = "@id" + parameters.Count;
                    SqlParameter parameter = new SqlParameter(name, SqlDbType.Int);
                    parameter.Value = id;
                    names.Add(name);
                    parameters.Add(parameter);
                }
            }
            // When no item parses as an int, the method returns false without contacting the
            // database.
            if (names.Count == 0)
            {
                return false;
            }
            // Only the generated parameter names are joined into the SQL text; the IDs themselves
            // travel as parameter values, e.g. "in(@id0,@id1)".
            string sqlstr = "DELETE FROM ZL_ExChange WHERE C_ID in(" + string.Join(",", names.ToArray()) + ")";
            return SqlHelper.ExecuteSql(sqlstr, parameters.ToArray());

        }

    }
}
