/*
 * Maps M_RedEnvelope objects to and from rows of the ZL_RedEnvelope table for the ID_RedEnvelope
 * contract, sending every statement through SqlHelper. Insert and full update share one parameter
 * array from GetParameters, so both bind the same eleven values by name. The narrower updates
 * change only the admin column or the payment columns. Single-row reads hand an open reader to
 * GetInfoFromReader, which copies the current row and closes the reader. When nothing matches,
 * those reads return an unfilled object instead of null. List reads return DataTables, and most of
 * them sort newest OrderData first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using EvreTix.Common;
///ZL_RedEnvelope 插入,删除,修改,读取操作
namespace EvreTix.SQLDAL
{
	public class SD_RedEnvelope : ID_RedEnvelope
    {
        public SD_RedEnvelope() { }
        public int GetInsert(M_RedEnvelope redenvelope)
        {
            const string sql = "INSERT INTO [dbo].[ZL_RedEnvelope] ([OrderData],[OrderState],[DeducFee],[Remark],[RedEnvelope],[type],[Userid],[RebateId],[payData],[adminid]) VALUES (@OrderData,@OrderState,@DeducFee,@Remark,@RedEnvelope,@type,@Userid,@RebateId,@payData,@adminid);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(redenvelope);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
        }

        /// <summary>
        /// Overwrites all ten data columns of the row whose id equals redenvelope.id with whatever
        /// the object holds. The caller should load the full record first, or fields it left unset
        /// are written over. Returns the bool from SqlHelper.ExecuteSql.
        /// </summary>
        public bool GetUpdate(M_RedEnvelope redenvelope)
        {    
            const string sql = "UPDATE [dbo].[ZL_RedEnvelope] SET [OrderData] = @OrderData,[OrderState] = @OrderState,[DeducFee] = @DeducFee,[Remark] = @Remark,[RedEnvelope] = @RedEnvelope,[type] = @type,[Userid] = @Userid,[RebateId]=@RebateId,[payData]=@payData,[adminid]=@adminid WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(redenvelope);
            return SqlHelper.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// Deletes by the row's primary id column, the same key GetSelect and GetUpdate use.
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            const string sql = "DELETE FROM [dbo].[ZL_RedEnvelope] WHERE [id] = @id";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@id", SqlDbType.Int, 4)			};
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// Only the first row read is returned, because GetInfoFromReader closes the reader after
        /// copying it. When no row matches, a freshly constructed M_RedEnvelope comes back rather
        /// than null, so callers must tell a miss apart by its field values.
        /// </summary>
        public M_RedEnvelope GetSelect(int id)
        {
            const string sql = "SELECT * FROM [dbo].[ZL_RedEnvelope] WHERE [id] = @id ORDER BY [OrderData] DESC";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@id", SqlDbType.Int, 4)			};
            parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_RedEnvelope();
                }
            }
        }
        /// <summary>
        /// The int is passed without an explicit SqlDbType, so SqlParameter infers it from the
        /// value. Returns every row for that user, newest OrderData first.
        /// </summary>
        public DataTable GetSelectByUserId(int userid)
        {
            const string sql = "SELECT * FROM [dbo].[ZL_RedEnvelope] WHERE Userid=@Userid ORDER BY [OrderData] DESC";
            SqlParameter[] parameters = new[] {
                new SqlParameter("@Userid",userid)
            };
            return SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 依据优惠券Id查询
        /// </summary>
        public M_RedEnvelope GetSelectByredId(int rebateid)
        {
            // Several rows may share a RebateId. The descending sort makes the returned one the
            // row with the latest OrderData, and an empty result gives an unfilled object, as in
            // GetSelect.
            const string sql = "SELECT * FROM [dbo].[ZL_RedEnvelope] WHERE [RebateId] = @RebateId ORDER BY [OrderData] DESC";
            SqlParameter[] parameters = new[] {  
	            new SqlParameter("@RebateId", SqlDbType.Int, 4)			};
            parameters[0].Value = rebateid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_RedEnvelope();
                }
            }
        }
        /// <summary>
        /// 查询用户最后的订单时间
        /// </summary>
        public string GetSelelastTimeByUserid(int userid)
        {
            string sql = "SELECT TOP 1 OrderData FROM ZL_RedEnvelope WHERE userid=@userid ORDER BY [OrderData] DESC";
            SqlParameter[] parm = new[] { 
                new SqlParameter("@userid",SqlDbType.Int,4)
            }; parm[0].Value = userid;
            // A null scalar means the user has no rows and yields an empty string. Otherwise the
            // value's ToString form is returned, so its text format follows the current culture,
            // and callers parsing it back must expect that.
            object date = SqlHelper.ExecuteScalar(CommandType.Text, sql, parm);
            if (date != null)
                return date.ToString();
            else
                return "";
        }
        /// <summary>
        /// 查询所有根据时间倒序排序
        /// </summary>
        public DataTable Select_All()
        {
            const string sql = "SELECT * FROM [dbo].[ZL_RedEnvelope] ORDER BY [OrderData] DESC";
            // No filter, so null is passed for the parameter list.
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        public DataTable GetSeleByCondi(int userid, string data, string enddata)
        {
            // Starting from 1=1 lets every optional filter below begin with AND, whichever of them
            // apply.
            string sql = "SELECT * FROM ZL_RedEnvelope WHERE 1=1";
            List<SqlParameter> sp = new List<SqlParameter>();
            // A positive userid is appended as a literal number. Zero or below adds no user
            // condition, so rows of all users are returned.
            if (userid > 0)
            { sql += " AND Userid =" + userid; }
            // With only data given, the window runs from data to one day later, and BETWEEN
            // includes both ends. For example, a day D matches D 00:00 up to and including D+1
            // 00:00.
            if (!string.IsNullOrEmpty(data) && string.IsNullOrEmpty(enddata))
            { sql += " AND OrderData BETWEEN @data AND DATEADD(DAY,1,@data)"; sp.Add(new SqlParameter("@data", data)); }
            // With only enddata given, the same one-day window is used, starting at enddata
            // instead.
            if (!string.IsNullOrEmpty(enddata) && string.IsNullOrEmpty(data))
            { sql += " AND OrderData BETWEEN @enddata AND DATEADD(DAY,1,@enddata)"; sp.Add(new SqlParameter("@enddata", enddata)); }
            // With both given, rows between the two values inclusive match. With neither, no date
            // condition is added. The strings are sent as parameters and converted on the server
            // side.
            if (!string.IsNullOrEmpty(data) && !string.IsNullOrEmpty(enddata))
            { sql += " AND OrderData BETWEEN @data AND @enddata"; sp.Add(new SqlParameter("@data", data)); sp.Add(new SqlParameter("@enddata", enddata)); }
            return SqlHelper.ExecuteTable(CommandType.Text, sql, sp.ToArray());
        }

        /// <summary>
        /// Changes only adminid on the one row with this id and leaves every other column as it is.
        /// </summary>
        public bool GetUpdataAdmin(int id, int adminid)
        {
            string sql = "UPDATE ZL_RedEnvelope SET adminid=@adminid WHERE id=@id";
            SqlParameter[] parms = new[] {new SqlParameter("@adminid",adminid),
                                          new SqlParameter("@id",id)
            };
            return SqlHelper.ExecuteSql(sql, parms);
        }

        /// <summary>
        /// Sets payData and OrderState in one statement, so the payment time and the state change
        /// together for the given id.
        /// </summary>
        public bool GetUpdatePaySta(int id, DateTime paydate, int paystate)
        {
            string sql = "UPDATE ZL_RedEnvelope SET payData=@payData , OrderState=@OrderState WHERE id=@id";
            SqlParameter[] parms = new[] { new SqlParameter("@payData",paydate),
                                           new SqlParameter("@OrderState",paystate),
                                           new SqlParameter("@id",id)
            };
            return SqlHelper.ExecuteSql(sql, parms);
        }
        private static SqlParameter[] GetParameters(M_RedEnvelope RedEnvelopeinfo)
        {
            SqlParameter[] parameters = new[] {
                new SqlParameter("@id", SqlDbType.Int, 4),
                new SqlParameter("@OrderData", SqlDbType.DateTime, 8),
                new SqlParameter("@OrderState", SqlDbType.Int, 4),
                new SqlParameter("@DeducFee", SqlDbType.Money),
                new SqlParameter("@Remark", SqlDbType.NText),
                new SqlParameter("@RedEnvelope", SqlDbType.NVarChar, 50),
                new SqlParameter("@type", SqlDbType.Int, 4),
                new SqlParameter("@Userid", SqlDbType.Int, 4),
                new SqlParameter("@RebateId", SqlDbType.Int, 4),
                new SqlParameter("@adminid", SqlDbType.Int, 4),
                new SqlParameter("@payData", SqlDbType.DateTime)
            };
            parameters[0].Value = RedEnvelopeinfo.id;
            parameters[1].Value = RedEnvelopeinfo.OrderData;
            parameters[2].Value = RedEnvelopeinfo.OrderState;
            parameters[3].Value = RedEnvelopeinfo.DeducFee;
            parameters[4].Value = RedEnvelopeinfo.Remark;
            parameters[5].Value = RedEnvelopeinfo.RedEnvelope;
            parameters[6].Value = RedEnvelopeinfo.type;
            parameters[7].Value = RedEnvelopeinfo.Userid;
            parameters[8].Value = RedEnvelopeinfo.RebateId;
            parameters[9].Value = RedEnvelopeinfo.Adminid;
            parameters[10].Value = RedEnvelopeinfo.PayData;
            return parameters;
        }

        /// <summary>
        /// Copies the reader's current row, then closes and disposes the reader, so it must be the
        /// last use of that reader; every caller returns right after. The names "Adminid" and
        /// "PayData" differ in case from the SQL column names. The SqlDataReader indexer still
        /// resolves them through its case-insensitive fallback.
        /// </summary>
        private static M_RedEnvelope GetInfoFromReader(SqlDataReader rdr)
        {
            M_RedEnvelope RedEnvelopeinfo = new M_RedEnvelope();
            RedEnvelopeinfo.id = DataConverter.CLng(rdr["id"].ToString());
            RedEnvelopeinfo.OrderData = DataConverter.CDate(rdr["OrderData"].ToString());
            RedEnvelopeinfo.OrderState = DataConverter.CLng(rdr["OrderState"].ToString());
            RedEnvelopeinfo.DeducFee = DataConverter.CDouble(rdr["DeducFee"].ToString());
            RedEnvelopeinfo.Remark = rdr["Remark"].ToString();
            RedEnvelopeinfo.RedEnvelope = rdr["RedEnvelope"].ToString();
            RedEnvelopeinfo.type = DataConverter.CLng(rdr["type"].ToString());
            RedEnvelopeinfo.Userid = DataConverter.CLng(rdr["Userid"].ToString());
            RedEnvelopeinfo.RebateId = DataConverter.CLng(rdr["RebateId"].ToString());
            RedEnvelopeinfo.Adminid = DataConverter.CLng(rdr["Adminid"].ToString());
            RedEnvelopeinfo.PayData = DataConverter.CDate(rdr["PayData"].ToString());
            rdr.Close();
            rdr.Dispose();
            return RedEnvelopeinfo;
        }

        /// <summary>
        /// Fills the object from the first row only and returns it unfilled for an empty table.
        /// DataRow lookups by column name are case-insensitive unless the table is set otherwise.
        /// </summary>
        private static M_RedEnvelope GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_RedEnvelope RedEnvelopeinfo = new M_RedEnvelope();
            if (Rowsinfo.Rows.Count > 0)
            {
                RedEnvelopeinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                RedEnvelopeinfo.OrderData = DataConverter.CDate(Rowsinfo.Rows[0]["OrderData"].ToString());
                RedEnvelopeinfo.OrderState = DataConverter.CLng(Rowsinfo.Rows[0]["OrderState"].ToString());
                RedEnvelopeinfo.DeducFee = DataConverter.CDouble(Rowsinfo.Rows[0]["DeducFee"].ToString());
                RedEnvelopeinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                RedEnvelopeinfo.RedEnvelope = Rowsinfo.Rows[0]["RedEnvelope"].ToString();
                RedEnvelopeinfo.type = DataConverter.CLng(Rowsinfo.Rows[0]["type"].ToString());
                RedEnvelopeinfo.Userid = DataConverter.CLng(Rowsinfo.Rows[0]["Userid"].ToString());
                RedEnvelopeinfo.RebateId = DataConverter.CLng(Rowsinfo.Rows[0]["RebateId"].ToString());
                RedEnvelopeinfo.Adminid = DataConverter.CLng(Rowsinfo.Rows[0]["Adminid"].ToString());
                RedEnvelopeinfo.PayData = DataConverter.CDate(Rowsinfo.Rows[0]["PayData"].ToString());
            }
            return RedEnvelopeinfo;
        }
	}
}
