/*
 * Reads and writes ZL_BBS_PanblockManage rows keyed by Pid and maps them to M_BBS_PanblockManage
 * models. The parameterized insert, updates and single-row lookup bind by name, so each statement
 * uses only the entries of the shared nine-entry array from GetParameters that its text mentions.
 * The listing queries return DataTables. GetSelectBid and SelectWhere build their SQL text
 * directly from the values passed in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_PanblockManage : ID_BBS_PanblockManage
    {
         public SD_BBS_PanblockManage()
        {
        }
         /// <summary>
         /// Eight columns are inserted and Pid is not among them. The method returns the ExecuteSql
         /// result and gives no new key back to the caller.
         /// </summary>
         public bool  GetInsert(M_BBS_PanblockManage bbspanblockmanage)
         {
           SqlParameter[] parameters = GetParameters(bbspanblockmanage);
			 string sqlString = "INSERT INTO [dbo].[ZL_BBS_PanblockManage] ([PName],[POrder],[Pleve],[PImgUrl],[PChoose],[Pdescribe],[Bid],[GID]) VALUES (@PName,@POrder,@Pleve,@PImgUrl,@PChoose,@Pdescribe,@Bid,@GID)";
             SqlParameter pid = new SqlParameter("@Pid", SqlDbType.Int);
             pid.Direction = ParameterDirection.Output;
			return PlugHelper.ExecuteSql(sqlString,parameters);
         }
         /// <summary>
         /// GID is absent from the SET list, so updating through this method always leaves a row's
         /// GID as it was; the row is matched on the model's Pid.
         /// </summary>
         public bool GetUpdate(M_BBS_PanblockManage bbspanblockmanage)
         {
           SqlParameter[] parameters = GetParameters(bbspanblockmanage);
            string sqlString = "UPDATE [dbo].[ZL_BBS_PanblockManage] SET [PName] = @PName,[POrder] = @POrder,[Pleve] = @Pleve,[PImgUrl] = @PImgUrl,[PChoose] = @PChoose,[Pdescribe] = @Pdescribe,[Bid] = @Bid WHERE [Pid] = @Pid";
			return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         public bool GetUpdateBType(M_BBS_PanblockManage bbspanblockmanage)
         {
             SqlParameter[] parameters = GetParameters(bbspanblockmanage);
             string sqlString = "update ZL_BBS_PanblockManage set Bid=@Bid where Pid=@Pid";
             return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         public bool DeleteByGroupID(int Pid)
         {
			 // Deletes by Pid alone.
			 String sqlString = "DELETE FROM [dbo].[ZL_BBS_PanblockManage] WHERE [Pid] = @Pid";
            SqlParameter[] parameters = { new SqlParameter("@Pid",SqlDbType.Int, 4)};
			parameters[0].Value = Pid;
			return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         /// <summary>
         /// Returns an empty model, not null, when no row has the given Pid.
         /// </summary>
         public M_BBS_PanblockManage  GetSelect(int Pid)
         {
            string sqlString = "SELECT [Pid],[PName],[POrder],[Pleve],[PImgUrl],[PChoose],[Pdescribe],[Bid],[GID] FROM [dbo].[ZL_BBS_PanblockManage] WHERE [Pid] = @Pid";
            SqlParameter[] parameters = { new SqlParameter("@Pid",SqlDbType.Int, 4)};
			 parameters[0].Value = Pid;
			 
			 using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlString, parameters))
             {
             // GetInfoFromReader closes the reader itself, so it is only reached after Read() has
             // returned true.
             if ( rdr.Read() )
                {
             return GetInfoFromReader(rdr);
                 }
              else
                 {
                return new M_BBS_PanblockManage();
                } 
              }
         }
         public DataTable Select_All()
         {
            string sqlString = "SELECT [Pid],[PName],[POrder],[Pleve],[PImgUrl],[PChoose],[Pdescribe],[Bid],[GID] FROM [dbo].[ZL_BBS_PanblockManage]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlString,null);
         }
         /// <summary>
         /// The integer is concatenated into the text, so for example bid 3 gives "select * from
         /// ZL_BBS_PanblockManage where bid=3". Because the query uses select *, the columns follow
         /// the table definition.
         /// </summary>
         public DataTable GetSelectBid(int bid)
         {
             string sqlString = "select * from ZL_BBS_PanblockManage where bid=" + bid + "";
             return PlugHelper.ExecuteTable(CommandType.Text, sqlString, null);
         }
         /// <summary>
         /// The select text is always inserted as is, while where and order are appended only when
         /// they are non-empty. For example, select "Pid,PName", where "Bid=2" and order "POrder"
         /// produce "SELECT Pid,PName FROM [dbo].[ZL_BBS_PanblockManage]  where Bid=2 order by
         /// POrder".
         /// </summary>
         public DataTable SelectWhere(string select, string where, string order)
         {
           string sqlString = "SELECT " + select + " FROM [dbo].[ZL_BBS_PanblockManage] ";
			 if (!string.IsNullOrEmpty(where))
			  {
			   sqlString += " where "+where;
			  }
			 if (!string.IsNullOrEmpty(order))
			  {
			    sqlString += " order by "+ order;
			  }
			return PlugHelper.ExecuteTable(CommandType.Text,sqlString,null);
         }
		 	
	   private static SqlParameter[] GetParameters(M_BBS_PanblockManage BBS_PanblockManageinfo)
		   {
			   SqlParameter[] parameters ={
            new SqlParameter("@Pid",SqlDbType.Int ,4),
            new SqlParameter("@PName",SqlDbType.VarChar ,50),
            new SqlParameter("@POrder",SqlDbType.Int ,4),
            new SqlParameter("@Pleve",SqlDbType.VarChar ,50),
            new SqlParameter("@PImgUrl",SqlDbType.VarChar ,50),
            new SqlParameter("@PChoose",SqlDbType.NVarChar ,225),
            new SqlParameter("@Pdescribe",SqlDbType.NChar),
            new SqlParameter("@Bid",SqlDbType.Int ,4),
            new SqlParameter("@GID",SqlDbType.Int ,4)};
			parameters[0].Value = BBS_PanblockManageinfo.Pid;
			parameters[1].Value = BBS_PanblockManageinfo.PName; 
			parameters[2].Value = BBS_PanblockManageinfo.POrder; 
			parameters[3].Value = BBS_PanblockManageinfo.Pleve; 
			parameters[4].Value = BBS_PanblockManageinfo.PImgUrl; 
			parameters[5].Value = BBS_PanblockManageinfo.PChoose; 
			parameters[6].Value = BBS_PanblockManageinfo.Pdescribe; 
			parameters[7].Value = BBS_PanblockManageinfo.Bid; 
			parameters[8].Value = BBS_PanblockManageinfo.GID; 
             return parameters;
	   }
	   /// <summary>
	   /// The numeric columns Pid, POrder, Bid and GID go through DataConverter.CLng on their
	   /// string form, and the rest are copied as strings. The reader is closed and disposed before
	   /// the model is returned.
	   /// </summary>
	   private static M_BBS_PanblockManage GetInfoFromReader(SqlDataReader rdr)
	   {
		   M_BBS_PanblockManage modelvar = new M_BBS_PanblockManage();
			 modelvar.Pid = DataConverter.CLng(rdr["Pid"].ToString());
			 modelvar.PName = rdr["PName"].ToString();
			 modelvar.POrder = DataConverter.CLng(rdr["POrder"].ToString());
			 modelvar.Pleve = rdr["Pleve"].ToString();
			 modelvar.PImgUrl = rdr["PImgUrl"].ToString();
			 modelvar.PChoose = rdr["PChoose"].ToString();
			 modelvar.Pdescribe = rdr["Pdescribe"].ToString();
			 modelvar.Bid = DataConverter.CLng(rdr["Bid"].ToString());
			 modelvar.GID = DataConverter.CLng(rdr["GID"].ToString());
		   
		   rdr.Close();
		   rdr.Dispose();
	      return modelvar;
	    }
        
        
         /// <summary>
         /// Only row 0 is read, with the same conversions as the reader version; an empty table
         /// yields an unfilled model.
         /// </summary>
         private static M_BBS_PanblockManage GetInfoFromDataTable(DataTable Rowsinfo)
		 {
	        M_BBS_PanblockManage modelvar =new M_BBS_PanblockManage();
		  if (Rowsinfo.Rows.Count > 0)
		  {
			 modelvar.Pid = DataConverter.CLng(Rowsinfo.Rows[0]["Pid"].ToString());
			 modelvar.PName = Rowsinfo.Rows[0]["PName"].ToString();
			 modelvar.POrder = DataConverter.CLng(Rowsinfo.Rows[0]["POrder"].ToString());
			 modelvar.Pleve = Rowsinfo.Rows[0]["Pleve"].ToString();
			 modelvar.PImgUrl = Rowsinfo.Rows[0]["PImgUrl"].ToString();
			 modelvar.PChoose = Rowsinfo.Rows[0]["PChoose"].ToString();
			 modelvar.Pdescribe = Rowsinfo.Rows[0]["Pdescribe"].ToString();
			 modelvar.Bid = DataConverter.CLng(Rowsinfo.Rows[0]["Bid"].ToString());
			 modelvar.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
		   }
	      return modelvar;
	     }
        
        }
}
