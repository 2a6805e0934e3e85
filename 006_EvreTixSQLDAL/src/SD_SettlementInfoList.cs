/*
 * Provides SQL Server storage for settlement records in the ZL_SettlementInfoList table: insert,
 * update, delete by id, fetch one by id, fetch all, and fixed date-window searches. Writes pass
 * through GetParameters, which turns a model into a nine-item parameter array. Single-row reads
 * pass through GetInfoFromReader, which copies columns into a new model. All database work is
 * delegated to SqlHelper, and the class keeps no fields of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_SettlementInfoList : EvreTix.IDAL.ID_SettlementInfoList
    {
        public SD_SettlementInfoList()
        {
        }
        /// <summary>
        /// 插入返回ID需要的执行函数
        /// </summary>
        /// <param name="settlementinfolist"></param>
        /// <returns></returns>
        public int GetInsert(M_SettlementInfoList settlementinfolist)
        {                                
            // The trailing select @@IDENTITY runs in the same batch, so ExecuteScalar yields the
            // session's last identity value, normally the id of the row just inserted, which
            // ObjectToInt32 turns into the returned int.
            string SQL = "INSERT INTO [dbo].[ZL_SettlementInfoList] ([SettlementTitle],[SettlementID],[SettlementAllMoney],[SuccessfulMoney],[ComplianceMoney],[ParticipantsMoney],[WebSiteMoney],[SettlementTime]) VALUES (@SettlementTitle,@SettlementID,@SettlementAllMoney,@SuccessfulMoney,@ComplianceMoney,@ParticipantsMoney,@WebSiteMoney,@SettlementTime);select @@IDENTITY";
            // The id column is not in the insert list, so the database assigns the id and the
            // model's id value has no effect on this statement.
            SqlParameter[] parame = GetParameters(settlementinfolist);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, SQL, parame));
        }
        /// <summary>
        /// 更新方法接口
        /// </summary>
        /// <param name="settlementinfolist"></param>
        /// <returns></returns>
        public bool GetUpdate(M_SettlementInfoList settlementinfolist)
        {  
          // Every column except id is overwritten from the model, so the caller must pass a fully
          // loaded model; fields left at their defaults replace the stored values. The model's id
          // selects the row, and an id that matches nothing changes no row.
          const string SQL = "UPDATE [dbo].[ZL_SettlementInfoList] SET [SettlementTitle] = @SettlementTitle,[SettlementID] = @SettlementID,[SettlementAllMoney] = @SettlementAllMoney,[SuccessfulMoney] = @SuccessfulMoney,[ComplianceMoney] = @ComplianceMoney,[ParticipantsMoney] = @ParticipantsMoney,[WebSiteMoney] = @WebSiteMoney,[SettlementTime] = @SettlementTime WHERE [id] = @id";
          SqlParameter[] parame = GetParameters(settlementinfolist);
          return SqlHelper.ExecuteSql(SQL, parame);    
        }
        /// <summary>
        /// 根据ID执行删除函数 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int id)
        {
            // Removes the rows whose id column equals the argument; no other column is checked.
            string SQL = "DELETE FROM [dbo].[ZL_SettlementInfoList] WHERE [id] = @id";
            SqlParameter[] parame = {
			new SqlParameter("@id",SqlDbType.Int,4) { Value = id },
			};
			return SqlHelper.ExecuteSql(SQL, parame);
        }
        /// <summary>
        /// 根据id获得一个实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_SettlementInfoList GetSelect(int id)
        {
          const string SQL = "SELECT [id],[SettlementTitle],[SettlementID],[SettlementAllMoney],[SuccessfulMoney],[ComplianceMoney],[ParticipantsMoney],[WebSiteMoney],[SettlementTime] FROM [dbo].[ZL_SettlementInfoList] WHERE [id] = @id";
          SqlParameter[] parame = {
			new SqlParameter("@id",SqlDbType.Int,4) { Value = id },
			};
          using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, SQL, parame))
          {
               // A miss returns a new model with default field values instead of null, so a caller
               // can tell a miss only from those defaults.
               if(rdr.Read())
               {
                    // GetInfoFromReader closes and disposes the reader itself; the using block
                    // then disposes an already closed reader, and on the miss path it is the only
                    // cleanup.
                    return GetInfoFromReader(rdr);
               }
               else
               {
                    return new M_SettlementInfoList();
               }
         }
					
		}
        /// <summary>
        /// 获得所有表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
			string SQL = "SELECT [id],[SettlementTitle],[SettlementID],[SettlementAllMoney],[SuccessfulMoney],[ComplianceMoney],[ParticipantsMoney],[WebSiteMoney],[SettlementTime] FROM [dbo].[ZL_SettlementInfoList]";
			// Null is passed for parameters because the query has none; rows come back in no
			// stated order.
			return SqlHelper.ExecuteTable(CommandType.Text, SQL, null);
		}
        /// <summary>
        /// 共公搜索函数，根据一个时间参数进行搜索
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
			public DataTable SelectBysearch(int search)
			{
			  string  SQL = "SELECT [id],[SettlementTitle],[SettlementID],[SettlementAllMoney],[SuccessfulMoney],[ComplianceMoney],[ParticipantsMoney],[WebSiteMoney],[SettlementTime] FROM [dbo].[ZL_SettlementInfoList]";
			  // Each listed value adds a date filter and newest-first ordering; any other value
			  // adds nothing, so the whole table comes back unordered. DATEDIFF counts calendar
			  // boundaries crossed, not elapsed time: with day, a row stamped 23:59 yesterday
			  // gives 1 at 00:01 today, though only two minutes have passed.
			  switch (search)
				 {	 
					 // -7 means one week boundary back, the previous calendar week, while 7 means
					 // the current week.
					 case -7:
						 SQL = SQL + " where datediff(ww,[SettlementTime],getdate())=1 order by SettlementTime desc";
						 break;
					 // -365 selects the previous calendar year, not the last 365 days.
					 case -365:
						 SQL = SQL + " where datediff(yyyy,[SettlementTime],getdate())=1 order by SettlementTime desc";
						 break;
					 // -30 selects the previous calendar month, while 30 selects the current
					 // month.
					 case -30:
						 SQL = SQL + " where datediff(m,[SettlementTime],getdate())=1 order by SettlementTime desc";
						 break;
					 // 0 selects rows dated today by calendar day.
					 case 0:
						 SQL = SQL + " where datediff(day,[SettlementTime],getdate())=0 order by SettlementTime desc";
						 break;
					 case 7:
						 SQL = SQL + " where datediff(ww,[SettlementTime],getdate())=0 order by SettlementTime desc";
						 break;
					 // -1 selects yesterday, and -2 the day before yesterday.
					 case -1:
						 SQL = SQL + " where datediff(day,[SettlementTime],getdate())=1 order by SettlementTime desc";
						 break;
					 case -2:
						 SQL = SQL + " where datediff(day,[SettlementTime],getdate())=2 order by SettlementTime desc";
						 break;
					 case 30:
						 SQL = SQL + " where datediff(m,[SettlementTime],getdate())=0 order by SettlementTime desc";
						 break; 
				 }
				  return SqlHelper.ExecuteTable(CommandType.Text, SQL, null);
			}
         
			//参数实例化,此参数主要用于执行插入更新相关功能
		    private static SqlParameter[] GetParameters(M_SettlementInfoList SettlementInfoListinfo)
            {
                // The index assignments below depend on this order, so adding or moving a
                // parameter means changing both lists together. The declared sizes cap the title
                // at 255 characters and SettlementID at 2000.
                SqlParameter[] parame =
				{
					//ID
				new SqlParameter("@id",SqlDbType.Int,4),
					//结算标题
				new SqlParameter("@SettlementTitle",SqlDbType.NVarChar,255),
					//所有ID
				new SqlParameter("@SettlementID",SqlDbType.NVarChar,2000),
					//结算总账
				new SqlParameter("@SettlementAllMoney",SqlDbType.Money),
					//成功率
				new SqlParameter("@SuccessfulMoney",SqlDbType.Money),
					//遵规率
				new SqlParameter("@ComplianceMoney",SqlDbType.Money),
					//参与分红率
				new SqlParameter("@ParticipantsMoney",SqlDbType.Money),
					//网站累计金额
				new SqlParameter("@WebSiteMoney",SqlDbType.Money),
					//结算时间
				new SqlParameter("@SettlementTime",SqlDbType.DateTime,8)

				};
	  
			 
			parame[0].Value = SettlementInfoListinfo.id;
			parame[1].Value = SettlementInfoListinfo.SettlementTitle;
			parame[2].Value = SettlementInfoListinfo.SettlementID;
			parame[3].Value = SettlementInfoListinfo.SettlementAllMoney;
			parame[4].Value = SettlementInfoListinfo.SuccessfulMoney;
			parame[5].Value = SettlementInfoListinfo.ComplianceMoney;
			parame[6].Value = SettlementInfoListinfo.ParticipantsMoney;
			parame[7].Value = SettlementInfoListinfo.WebSiteMoney;
			parame[8].Value = SettlementInfoListinfo.SettlementTime;

            return parame;
            }
       //获得实体对象
           private static M_SettlementInfoList GetInfoFromReader(SqlDataReader rdr)
        {
			M_SettlementInfoList SettlementInfoListinfo = new M_SettlementInfoList();
			// Each column is turned into a string and then parsed by DataConverter: CLng for id,
			// CDouble for the money columns and CDate for the time.
			SettlementInfoListinfo.id =DataConverter.CLng(rdr["id"].ToString());
			SettlementInfoListinfo.SettlementTitle =rdr["SettlementTitle"].ToString();
			SettlementInfoListinfo.SettlementID =rdr["SettlementID"].ToString();
			SettlementInfoListinfo.SettlementAllMoney =DataConverter.CDouble(rdr["SettlementAllMoney"].ToString());
			SettlementInfoListinfo.SuccessfulMoney =DataConverter.CDouble(rdr["SuccessfulMoney"].ToString());
			SettlementInfoListinfo.ComplianceMoney =DataConverter.CDouble(rdr["ComplianceMoney"].ToString());
			SettlementInfoListinfo.ParticipantsMoney =DataConverter.CDouble(rdr["ParticipantsMoney"].ToString());
			SettlementInfoListinfo.WebSiteMoney =DataConverter.CDouble(rdr["WebSiteMoney"].ToString());
			SettlementInfoListinfo.SettlementTime =DataConverter.CDate(rdr["SettlementTime"].ToString());
 		
			// Closing the reader here ends it for the caller as well, so this helper fits only
			// reads that need a single row.
			rdr.Close();
            rdr.Dispose();
 			
			return SettlementInfoListinfo;
			
        }
            private static M_SettlementInfoList GetInfoFromDataTable(DataTable Rowsinfo)
        {
			M_SettlementInfoList SettlementInfoListinfo = new M_SettlementInfoList();
          // Only the first row is read; an empty table yields a model with default field values.
          if(Rowsinfo.Rows.Count>0)
          { SettlementInfoListinfo.id =DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
			SettlementInfoListinfo.SettlementTitle =Rowsinfo.Rows[0]["SettlementTitle"].ToString();
			SettlementInfoListinfo.SettlementID =Rowsinfo.Rows[0]["SettlementID"].ToString();
			SettlementInfoListinfo.SettlementAllMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["SettlementAllMoney"].ToString());
			SettlementInfoListinfo.SuccessfulMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["SuccessfulMoney"].ToString());
			SettlementInfoListinfo.ComplianceMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["ComplianceMoney"].ToString());
			SettlementInfoListinfo.ParticipantsMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["ParticipantsMoney"].ToString());
			SettlementInfoListinfo.WebSiteMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["WebSiteMoney"].ToString());
			SettlementInfoListinfo.SettlementTime =DataConverter.CDate(Rowsinfo.Rows[0]["SettlementTime"].ToString());
				}
			return SettlementInfoListinfo;
			
        }


    }
}
