/*
 * Stores and reads ZL_Arrive rows and maps them to and from M_Arrive objects. Each row holds a
 * number, an owner user id, an amount, start and end times, a state, a name, a password and a use
 * time. Inserts and updates share one parameter array from GetParam. Every multi-row read passes
 * its DataTable through GetArriveByDatatable, which yields an empty list rather than null, and
 * single lookups take the first row or return a fresh M_Arrive. The amount queries only see rows
 * with State 0 whose EndTime has not passed, so once UpdateState or GetUpdateState sets State to
 * 1, the same number and password yield 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Arrive : ID_Arrive
    {
        #region
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Arrive arrive)
        {
            // The trailing SELECT @@IDENTITY makes the scalar result the identity value just
            // generated, and that value becomes the returned id; the id and UseTime values in the
            // shared parameter array are not part of this insert.
            string strSql = "INSERT INTO ZL_Arrive(ArriveNO,UserID,Amount,AgainTime,EndTime,State,ArriveName,ArrivePwd) VALUES(@ArriveNO,@UserID,@Amount,@AgainTime,@EndTime,@State,@ArriveName,@ArrivePwd) SELECT @@IDENTITY;";
            SqlParameter[] param = GetParam(arrive);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Arrive arrive)
        {
            // Rows are matched on id, so arrive.Id must carry the existing key; UseTime is not
            // written here and changes only through UpdateUseTime in this class.
            string strSql = "Update ZL_Arrive SET ArriveNO=@ArriveNO,UserID=@UserID,Amount=@Amount,AgainTime=@AgainTime,EndTime=@EndTime,State=@State,ArriveName=@ArriveName,ArrivePwd=@ArrivePwd WHERE id=@id";
            SqlParameter[] param = GetParam(arrive);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion

        #region
        /// <summary>
        /// 根据Id删除一条数据
        /// </summary>
        public bool GetDelete(int id)
        {
            string strSql = "DELETE FROM ZL_Arrive WHERE id=" + id;
            return SqlHelper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 根据Id查找一条数据的
        /// </summary>
        public M_Arrive GetArriveById(int id)
        {
            string strSql = "SELECT * FROM ZL_Arrive WHERE id=" + id;
            // An unknown id gives an empty list, so the blank M_Arrive below is returned; callers
            // must tell a miss by its field values because null is never returned.
            List<M_Arrive> dt = GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
            if (dt != null && dt.Count > 0)
            {
                return dt[0];
            }
            return new M_Arrive();
        }
        /// <summary>
        /// 根据ArriveNo
        /// </summary>
        public M_Arrive GetArriveByNo(string No)
        {
            string strSql = "SELECT * FROM ZL_Arrive WHERE ArriveNO=@ArriveNO";
            // A null number is replaced by an empty string so the parameter always carries a
            // value; the lookup then matches only rows whose ArriveNO is empty.
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNO", No ?? "") };
            List<M_Arrive> dt = GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
            if (dt != null && dt.Count > 0)
            {
                return dt[0];
            }
            return new M_Arrive();
        }
        
        public List<M_Arrive> GetArriveAll() 
        {
            string strSql = "SELECT * FROM ZL_Arrive";
            return GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }
        public List<M_Arrive> GetArriveByName(string name)
        {
            string strSql = "SELECT * FROM ZL_Arrive WHERE ArriveName=@ArriveName";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveName", name ?? "") };
            return GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param));
        }
        /// <summary>
        /// 获取抵用券金额
        /// </summary>
        public decimal GetArriveByuaa(int userId, string ArriveNo, string ArrivePwd)
        {
            decimal dec = 0;
            // A row counts only when it belongs to this user, both number and password match,
            // State is 0 and the database clock has not passed EndTime. Example: user 5 with a row
            // for user 5, State 0, EndTime tomorrow and Amount 50 gets 50; the same row at State 1
            // gives 0.
            string strSql = "SELECT Amount FROM ZL_Arrive WHERE UserID =" + userId + " AND ArriveNO = @ArriveNO AND ArrivePwd = @ArrivePwd AND State=0 AND getdate()<=EndTime";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNO", ArriveNo ?? ""), new SqlParameter("@ArrivePwd", ArrivePwd ?? "") };
            object objAmount = SqlHelper.ExecuteScalar(CommandType.Text, strSql, param);
            // A null scalar, meaning no row qualified, leaves the result at 0, so 0 also stands
            // for not found.
            if (null != objAmount)
            {
                dec = Convert.ToDecimal(objAmount);
            }
            return dec;
        }
        public decimal GetOtherArrive(int userId, string ArriveNo, string ArrivePwd)
        {
            decimal dec = 0;
            // The NOT IN list excludes both unbound rows (UserID 0) and the caller's own rows, so
            // only rows bound to a different user count. Example: for userId 5, a row with UserID
            // 7 returns its Amount, while rows with UserID 0 or 5 give 0.
            string strSql = "SELECT Amount FROM ZL_Arrive WHERE UserID not in (0," + userId + ")" + " AND ArriveNO = @ArriveNO AND ArrivePwd = @ArrivePwd AND State=0 AND getdate()<=EndTime";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNO", ArriveNo ?? ""), new SqlParameter("@ArrivePwd", ArrivePwd ?? "") };
            object objAmount = SqlHelper.ExecuteScalar(CommandType.Text, strSql, param);
            if (null != objAmount)
            {
                dec = Convert.ToDecimal(objAmount);
            }
            return dec;
        }
        public int GetUserid(string ArriveNo)
        {
            int useridd = 0;
            string newsql = "SELECT UserID FROM ZL_Arrive WHERE ArriveNo =@ArriveNo";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNo", ArriveNo ?? "") };
            object objectid = SqlHelper.ExecuteScalar(CommandType.Text, newsql, param);
            // Convert.ToInt32 turns a null scalar into 0, so an unknown number yields user id 0;
            // when several rows share one number, the database decides which UserID comes first.
            useridd = Convert.ToInt32(objectid);
            return useridd;
        }
        /// <summary>
        /// 根据用户id获取抵用券信息
        /// </summary>
        public List<M_Arrive> GetArriveByUserid(int userId)
        {
            string strSql = "SELECT * FROM ZL_Arrive WHERE userId=" + userId;
            return GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql));
        }

        /// <summary>
        /// GetInsert and GetUpdate both use this one array of ten named parameters, and each
        /// statement references only the names it needs, so a new column needs its parameter here
        /// and its name in the SQL text.
        /// </summary>
        private SqlParameter[] GetParam(M_Arrive arrive)
        {
            SqlParameter[] de;
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@ArriveNO",arrive.ArriveNO),
                new SqlParameter("@UserID",arrive.UserID),
                new SqlParameter("@Amount",arrive.Amount),
                new SqlParameter("@AgainTime",arrive.AgainTime),
                new SqlParameter("@EndTime",arrive.EndTime),
                new SqlParameter("@State",arrive.State),
                new SqlParameter("@ArriveName",arrive.ArriveName),
                new SqlParameter("@ArrivePwd",arrive.ArrivePwd),
                new SqlParameter("@id",arrive.Id),
                new SqlParameter("@UseTime",arrive.UseTime)
            };
            de = param;
            return de;
        }

        /// <summary>
        /// 从数据库中获取到data，并将数据封装到实体类中返回
        /// </summary>
        /// <param name="dt">从数据库中获取到的DataTable</param>
        private List<M_Arrive> GetArriveByDatatable(DataTable dt)
        {
            // A null or row-less table gives an empty list, so list-returning callers never see
            // null.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_Arrive> list = new List<M_Arrive>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_Arrive arrive = new M_Arrive();
                    // Every column read below must exist in the table, so only SELECT * queries on
                    // ZL_Arrive fit this mapper; a narrower column list would make the DataRow
                    // indexer throw. Names such as userID and endTime still resolve because
                    // DataTable falls back to case-insensitive column lookup.
                    arrive.Id = EvreTix.Common.DataConverter.CLng(dr["id"]);
                    arrive.ArriveNO = dr["ArriveNO"].ToString();
                    arrive.UserID = EvreTix.Common.DataConverter.CLng(dr["userID"]);
                    arrive.AgainTime = EvreTix.Common.DataConverter.CDate(dr["AgainTime"]);
                    arrive.Amount = EvreTix.Common.DataConverter.CDouble(dr["Amount"]);
                    arrive.EndTime = EvreTix.Common.DataConverter.CDate(dr["endTime"]);
                    arrive.State = EvreTix.Common.DataConverter.CLng(dr["state"]);
                    arrive.ArriveName = dr["ArriveName"].ToString();
                    arrive.ArrivePwd = dr["ArrivePwd"].ToString();
                    arrive.UseTime = EvreTix.Common.DataConverter.CDate(dr["useTime"]);
                    list.Add(arrive);
                }
                return list;
            }
            return new List<M_Arrive>();
        }
        /// <summary>
        /// 将抵用券转为已使用
        /// </summary>
        /// <param name="id">抵用券Id</param>
        public bool GetUpdateState(int id)
        {
            // Setting State to 1 removes the row from the State=0 filter used by GetArriveByuaa
            // and GetOtherArrive.
            string strSql = "Update ZL_Arrive SET State =1 WHERE id=" + id;
            return SqlHelper.ExecuteSql(strSql);
        }
        public bool UpdateState(string ArriveNo)
        {
            // This marks rows by number instead of id, so every row sharing that number changes.
            string strSql = "Update ZL_Arrive SET State =1 WHERE ArriveNO=@ArriveNO";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNO", ArriveNo ?? "") };
            return SqlHelper.ExecuteSql(strSql, param);
        }
        /// <summary>
        /// 为抵用券绑定帐号
        /// </summary>
        /// <param name="id">抵用券Id</param>
        /// <param name="userId">要绑定的帐号</param>
        public bool GetUpdateUserid(int id,int userId)
        {
            // Rebinds the row to a user; after this, GetArriveByuaa accepts the row only for that
            // user and GetOtherArrive only for other users.
            string strSql = "Update ZL_Arrive SET userId=" + userId + " WHERE Id=" + id;
            return SqlHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 更改使用时间
        /// </summary>
        public bool UpdateUseTime(string ArriveNo)
        {
            // getdate() stamps the database server's time, not the application's clock, on every
            // row with that number.
            string strSql = "update ZL_Arrive set UseTime=getdate() where ArriveNo=@ArriveNo";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ArriveNo", ArriveNo ?? "") };
            return SqlHelper.ExecuteSql(strSql, param);
        }
        public List<M_Arrive> GetArriveBynameAndTime(string name, string agatime, string endTime)
        {
            // The name filter is always present and wrapped in % wildcards; a null name
            // concatenates to '%%', which matches every non-null ArriveName.
            string strSql = "SELECT * FROM ZL_Arrive WHERE ArriveName like @ArriveName";
            List<SqlParameter> param = new List<SqlParameter>();
            param.Add(new SqlParameter("@ArriveName", "%" + name + "%"));
            // Each non-empty date string adds an exact equality test, so the time part must match
            // too. Example: name "A", an empty agatime and a set endTime give ArriveName like
            // '%A%' AND EndTime =@EndTime Order by ID Desc.
            if (!string.IsNullOrEmpty(agatime))
            {
                strSql = strSql + " AND AgainTime =@AgainTime";
                param.Add(new SqlParameter("@AgainTime", agatime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strSql = strSql + " AND EndTime =@EndTime";
                param.Add(new SqlParameter("@EndTime", endTime));
            }
            strSql = strSql + " Order by ID Desc";
            return GetArriveByDatatable(SqlHelper.ExecuteTable(CommandType.Text, strSql, param.ToArray()));
        }
        #endregion
    }
}
