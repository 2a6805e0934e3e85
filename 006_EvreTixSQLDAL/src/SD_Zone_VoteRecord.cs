/*
 * Stores and fetches vote records in ZL_Zone_VoteRecord, keyed by VRID. Each record links a UserID
 * with VID and RID values, an add time and a content text. Writes bind a full set of parameters
 * through GetParameters, GetSelect maps one row with GetInfoFromReader, and Select_All and
 * SelectWhere return DataTables from PlugHelper.ExecuteTable. The column lists, the parameter
 * array and both mappers name the same six fields, so a new column has to be added to all of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Zone_VoteRecord
    /// </summary>
    public class SD_Zone_VoteRecord : ID_Zone_VoteRecord
    {
        public SD_Zone_VoteRecord()
        { }
        #region 基本方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Zone_VoteRecord zonevoterecord)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // VRID is not in the INSERT. The generated key is read back by SELECT @@IDENTITY and
            // converted with ObjectToInt32.
            sqlStr = "INSERT INTO [dbo].[ZL_Zone_VoteRecord] ([UserID],[VID],[RID],[AddTime],[RContent]) VALUES (@UserID,@VID,@RID,@AddTime,@RContent);select @@IDENTITY";
            paravalues = GetParameters(zonevoterecord);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlStr, paravalues));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Zone_VoteRecord zonevoterecord)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            // Overwrites all five data columns from the model, and the model's VRID chooses the
            // row. Every field is written, so load the record first when changing only part of it.
            sqlStr = "UPDATE [dbo].[ZL_Zone_VoteRecord] SET [UserID] = @UserID,[VID] = @VID,[RID] = @RID,[AddTime] = @AddTime,[RContent] = @RContent WHERE [VRID] = @VRID";
            paravalues = GetParameters(zonevoterecord);
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int VRID)
        {
            string sqlStr;
            SqlParameter[] paravalues;
            sqlStr = "DELETE FROM [dbo].[ZL_Zone_VoteRecord] WHERE [VRID] = @VRID";
            paravalues = new SqlParameter[] {
    		new SqlParameter("@VRID", SqlDbType.Int, 4)
               };
            paravalues[0].Value = VRID;
            return PlugHelper.ExecuteSql(sqlStr, paravalues);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Zone_VoteRecord GetSelect(int VRID)
        {
            string sqlStr;
            SqlParameter[] parms;
            sqlStr = "SELECT [VRID],[UserID],[VID],[RID],[AddTime],[RContent] FROM [dbo].[ZL_Zone_VoteRecord] WHERE [VRID] = @VRID";
            parms = new SqlParameter[] {
    		new SqlParameter("@VRID", SqlDbType.Int, 4)
               };
            parms[0].Value = VRID;
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, parms))
            {
                // Only the first matching row is read, and no match gives an empty model rather
                // than null.
                if (sdr.Read())
                { return GetInfoFromReader(sdr); }
                else
                {
                    return new M_Zone_VoteRecord();
                }
            }
        }
        /// <summary>
        /// 取得所有的列表
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr;
            sqlStr = "SELECT [VRID],[UserID],[VID],[RID],[AddTime],[RContent] FROM [dbo].[ZL_Zone_VoteRecord]";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 自定义SQL查询
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // Caller text forms the select list, filter and order exactly as written. For example,
            // select "*", where "UserID=4 and VID=9" and order "AddTime" return rows with UserID 4
            // and VID 9 ordered by AddTime. An empty select leaves no column list and the
            // statement fails.
            string sqlStr = "SELECT " + select + " FROM [dbo].[ZL_Zone_VoteRecord] ";
            if (!String.IsNullOrEmpty(where))
            {
                sqlStr = sqlStr + " where " + where;
            }
            // A null or empty order leaves the rows in whatever order the server returns them.
            if (!String.IsNullOrEmpty(order))
            {
                sqlStr = sqlStr + " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        #endregion 基本方法
        #region Private Method

        /// <summary>
        /// 设置参数值
        /// </summary>
        private static SqlParameter[] GetParameters(M_Zone_VoteRecord Zone_VoteRecordinfo)
        {
            // The array order fixes the indexes used below. RContent is capped at 2000 characters,
            // and longer text is cut when sent.
            SqlParameter[] parms = new SqlParameter[] {
    		new SqlParameter("@VRID", SqlDbType.Int, 4),
		    new SqlParameter("@UserID", SqlDbType.Int, 4),
		    new SqlParameter("@VID", SqlDbType.Int, 4),
		    new SqlParameter("@RID", SqlDbType.Int, 4),
		    new SqlParameter("@AddTime", SqlDbType.DateTime, 8),
		    new SqlParameter("@RContent", SqlDbType.NVarChar, 2000)};
            parms[0].Value = Zone_VoteRecordinfo.VRID;
            parms[1].Value = Zone_VoteRecordinfo.UserID;
            parms[2].Value = Zone_VoteRecordinfo.VID;
            parms[3].Value = Zone_VoteRecordinfo.RID;
            parms[4].Value = Zone_VoteRecordinfo.AddTime;
            parms[5].Value = Zone_VoteRecordinfo.RContent;
            return parms;
        }

        /// <summary>
        /// 从DataReader中读取数据信息
        /// </summary>
        private static M_Zone_VoteRecord GetInfoFromReader(SqlDataReader rdr)
        {
            M_Zone_VoteRecord Zone_VoteRecordinfo = new M_Zone_VoteRecord();
            // Each value goes through ToString before conversion, so these names must match the
            // select list in GetSelect.
            Zone_VoteRecordinfo.VRID = DataConverter.CLng(rdr["VRID"].ToString());
            Zone_VoteRecordinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Zone_VoteRecordinfo.VID = DataConverter.CLng(rdr["VID"].ToString());
            Zone_VoteRecordinfo.RID = DataConverter.CLng(rdr["RID"].ToString());
            Zone_VoteRecordinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Zone_VoteRecordinfo.RContent = rdr["RContent"].ToString();
            // Closing here ends the reader's use; the caller's using block disposes it again
            // afterwards.
            rdr.Close();
            rdr.Dispose();
            return Zone_VoteRecordinfo;
        }
        /// <summary>
        /// 从DataTable中读取取数据信息
        /// </summary>
        private static M_Zone_VoteRecord GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Zone_VoteRecord Zone_VoteRecordinfo = new M_Zone_VoteRecord();
            // An empty table yields a default model, and only row 0 is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                Zone_VoteRecordinfo.VRID = DataConverter.CLng(Rowsinfo.Rows[0]["VRID"].ToString());
                Zone_VoteRecordinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Zone_VoteRecordinfo.VID = DataConverter.CLng(Rowsinfo.Rows[0]["VID"].ToString());
                Zone_VoteRecordinfo.RID = DataConverter.CLng(Rowsinfo.Rows[0]["RID"].ToString());
                Zone_VoteRecordinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Zone_VoteRecordinfo.RContent = Rowsinfo.Rows[0]["RContent"].ToString();
            }
            return Zone_VoteRecordinfo;
        }
        #endregion 私有方法
    }
}
