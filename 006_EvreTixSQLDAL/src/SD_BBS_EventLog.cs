/*
 * Moves rows of ZL_BBS_EventLog to and from M_BBS_EventLog objects using fixed SQL text run
 * through PlugHelper. Insert and update take their values from GetParameters, which always builds
 * the same five parameters. Single-row reads go through GetInfoFromReader, which closes the reader
 * it is handed. When no row matches, a new empty model is returned instead of null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_BBS_EventLog 的摘要说明
    /// </summary>
    public class SD_BBS_EventLog : ID_BBS_EventLog
    {
        #region  自動化代碼生成
        public SD_BBS_EventLog()
        { }
		/// <summary>
		/// 增 加 一 条 新数 据 到 数 据 库 中
		/// </summary>
		public  int GetInsert(EvreTix.Model.M_BBS_EventLog bbseventlog)
        { 
        	string sqlStr= "INSERT INTO [dbo].[ZL_BBS_EventLog] ([UserName],[ErrNumber],[EventDate],[MessageXML]) VALUES (@UserName,@ErrNumber,@EventDate,@MessageXML)";
        	// The shared parameter set also carries @EventLogID, which this INSERT text never
        	// references, so the model's EventLogID is not stored.
        	SqlParameter[] sqlParams = GetParameters(bbseventlog);
        	// ExecuteSql's result goes through ObjectToInt32 and is returned; the statement itself
        	// does not select the new EventLogID.
        	return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sqlStr,sqlParams));
        }
		/// <summary>
		/// 修 改 一 条 数 据
		/// </summary>
		public  bool GetUpdate(EvreTix.Model.M_BBS_EventLog bbseventlog)
		{
			// Every column except EventLogID is overwritten. The row is picked by the model's
			// EventLogID, so an ID that matches no row changes nothing.
			string sqlStr= "UPDATE [dbo].[ZL_BBS_EventLog] SET [UserName] = @UserName,[ErrNumber] = @ErrNumber,[EventDate] = @EventDate,[MessageXML] = @MessageXML WHERE [EventLogID] = @EventLogID";
			SqlParameter[] sqlParams = GetParameters(bbseventlog);
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);
		}
		/// <summary>
		/// 删 除 一 条 数 据
		/// </summary>
		public  bool DeleteByGroupID(int EventLogID)
		{
			string sqlStr= "DELETE FROM [dbo].[ZL_BBS_EventLog] WHERE [EventLogID] = @EventLogID";	
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@EventLogID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = EventLogID;
			// The bool from ExecuteSql is passed back unchanged.
			return PlugHelper.ExecuteSql(sqlStr,sqlParams);   
		}

        /// <summary>
        /// 获 得 单 条 数据 的 实体
        /// </summary>
        public EvreTix.Model.M_BBS_EventLog GetSelect(int EventLogID)
		{
            string sqlStr = "SELECT [UserName],[ErrNumber],[EventDate],[MessageXML],[EventLogID] FROM [dbo].[ZL_BBS_EventLog] WHERE [EventLogID] = @EventLogID";
			SqlParameter[] sqlParams = new SqlParameter[]
			{
					new SqlParameter("@EventLogID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = EventLogID;
		    // Only the first row read is mapped.
		    using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sqlParams))
			{
				if (rdr.Read())
				{
					// GetInfoFromReader closes and disposes rdr before returning, so the using
					// block afterwards disposes a reader that is already closed.
					return GetInfoFromReader(rdr);
				}
				// No matching row gives a default model, so callers must check its fields rather
				// than test for null.
				return new EvreTix.Model.M_BBS_EventLog();
			}
		}

		/// <summary>
		/// 获 得 多 条 数 据
		/// </summary>
		public  DataTable Select_All()
		{
			string sqlStr= "SELECT [UserName],[ErrNumber],[EventDate],[MessageXML],[EventLogID] FROM [dbo].[ZL_BBS_EventLog]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlStr);	
		}		

		/// <summary>
		///参 数
		/// </summary>
		private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_EventLog BBS_EventLoginfo)
		{
			// The array order sets the indexes used below: 0 UserName, 1 ErrNumber, 2 EventDate, 3
			// MessageXML, 4 EventLogID. A new column needs both an entry here and a matching index
			// assignment.
			SqlParameter[] sqlParams =  new SqlParameter[]
			{
					new SqlParameter("@UserName",SqlDbType.NVarChar,50),
					new SqlParameter("@ErrNumber",SqlDbType.Int,4),
					new SqlParameter("@EventDate",SqlDbType.DateTime,8),
					new SqlParameter("@MessageXML",SqlDbType.NText),
					new SqlParameter("@EventLogID",SqlDbType.Int,4),
			};
			sqlParams[0].Value = BBS_EventLoginfo.UserName;
			sqlParams[1].Value = BBS_EventLoginfo.ErrNumber;
			sqlParams[2].Value = BBS_EventLoginfo.EventDate;
			sqlParams[3].Value = BBS_EventLoginfo.MessageXML;
			sqlParams[4].Value = BBS_EventLoginfo.EventLogID;
			return sqlParams;
		}		
		/// <summary>
		/// 导 出 实 体
		/// </summary>		
		private static EvreTix.Model.M_BBS_EventLog GetInfoFromReader(SqlDataReader rdr)
		{
			EvreTix.Model.M_BBS_EventLog BBS_EventLoginfo = new EvreTix.Model.M_BBS_EventLog();
			// Each column is read by name and turned into a string first, so a DBNull value
			// reaches DataConverter as an empty string.
			BBS_EventLoginfo.UserName = rdr["UserName"].ToString();
			BBS_EventLoginfo.ErrNumber = DataConverter.CLng(rdr["ErrNumber"].ToString());
			BBS_EventLoginfo.EventDate = DataConverter.CDate(rdr["EventDate"].ToString());
			BBS_EventLoginfo.MessageXML = rdr["MessageXML"].ToString();
			BBS_EventLoginfo.EventLogID = DataConverter.CLng(rdr["EventLogID"].ToString());
			// Closing here ends the reader for the caller as well, so this helper only suits
			// single-row reads.
			rdr.Close();
			rdr.Dispose();
			return BBS_EventLoginfo;
		}
		/// <summary>
		/// 通 用 实 体
		/// </summary>
		private static EvreTix.Model.M_BBS_EventLog GetInfoFromDataTable(DataTable Rowsinfo)
		{
			EvreTix.Model.M_BBS_EventLog BBS_EventLoginfo = new EvreTix.Model.M_BBS_EventLog();
			// Only Rows[0] is read. An empty table leaves every field at the model's defaults.
			if (Rowsinfo.Rows.Count > 0)
			{
				BBS_EventLoginfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
				BBS_EventLoginfo.ErrNumber = DataConverter.CLng(Rowsinfo.Rows[0]["ErrNumber"].ToString());
				BBS_EventLoginfo.EventDate = DataConverter.CDate(Rowsinfo.Rows[0]["EventDate"].ToString());
				BBS_EventLoginfo.MessageXML = Rowsinfo.Rows[0]["MessageXML"].ToString();
				BBS_EventLoginfo.EventLogID = DataConverter.CLng(Rowsinfo.Rows[0]["EventLogID"].ToString());
			}
			return BBS_EventLoginfo;
		}
        #endregion
    }
}
