/*
 * Provides SQL Server storage for rows of the ZL_Bull_Config table, whose four data columns are
 * passed as NText: insert, update, delete by id, fetch one by id and fetch all. Commands run
 * through PlugHelper rather than SqlHelper. GetParameters turns a model into parameters, and
 * GetInfoFromReader copies a single row back into a new model.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Bull_Config : EvreTix.IDAL.ID_Bull_Config
    {
        public SD_Bull_Config()
        {
        }
        /// <summary>
        /// 插入返回ID需要的执行函数
        /// </summary>
        /// <param name="bullconfig"></param>
        /// <returns></returns>
        public int GetInsert(M_Bull_Config bullconfig)
        {                                
            // The trailing select @@IDENTITY returns the session's last identity value, normally
            // the new row's id, and the model's id is not inserted.
            string SQL = "INSERT INTO [dbo].[ZL_Bull_Config] ([landconfig],[PetsConfig],[Damage],[Weather]) VALUES (@landconfig,@PetsConfig,@Damage,@Weather);select @@IDENTITY";
            SqlParameter[] parame = GetParameters(bullconfig);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, SQL, parame));
        }
        /// <summary>
        /// 更新方法接口
        /// </summary>
        /// <param name="bullconfig"></param>
        /// <returns></returns>
        public bool GetUpdate(M_Bull_Config bullconfig)
        {  
          // All four data columns are overwritten, so an unloaded field in the model clears the
          // stored text; the model's id selects the row.
          const string SQL = "UPDATE [dbo].[ZL_Bull_Config] SET [landconfig] = @landconfig,[PetsConfig] = @PetsConfig,[Damage] = @Damage,[Weather] = @Weather WHERE [id] = @id";
          SqlParameter[] parame = GetParameters(bullconfig);
          return PlugHelper.ExecuteSql(SQL, parame);    
        }
        /// <summary>
        /// 根据ID执行删除函数 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int id)
        {
            // Removes the rows whose id column equals the argument.
            string SQL = "DELETE FROM [dbo].[ZL_Bull_Config] WHERE [id] = @id";
            SqlParameter[] parame = {
			new SqlParameter("@id",SqlDbType.Int,4) { Value = id },
			};
			return PlugHelper.ExecuteSql(SQL, parame);
        }
        /// <summary>
        /// 根据id获得一个实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Bull_Config GetSelect(int id)
        {
          const string SQL = "SELECT [id],[landconfig],[PetsConfig],[Damage],[Weather] FROM [dbo].[ZL_Bull_Config] WHERE [id] = @id";
          SqlParameter[] parame = {
			new SqlParameter("@id",SqlDbType.Int,4) { Value = id },
			};
          using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, SQL, parame))
          {
               // A miss returns a new model with default values rather than null.
               if(rdr.Read())
               {
                    // The reader is closed inside GetInfoFromReader before the using block
                    // disposes it again.
                    return GetInfoFromReader(rdr);
               }
               else
               {
                    return new M_Bull_Config();
               }
         }
					
		}
        /// <summary>
        /// 获得所有表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
			string SQL = "SELECT [id],[landconfig],[PetsConfig],[Damage],[Weather] FROM [dbo].[ZL_Bull_Config]";
			// There are no parameters, so null is passed, and rows come back in no stated order.
			return PlugHelper.ExecuteTable(CommandType.Text, SQL, null);
		}
      
		
			//参数实例化,此参数主要用于执行插入更新相关功能
		    private static SqlParameter[] GetParameters(M_Bull_Config Bull_Configinfo)
            {
                // Array positions are fixed: the assignments below index into this order, so both
                // lists must change together.
                SqlParameter[] parame =
				{
					//ID
				new SqlParameter("@id",SqlDbType.Int,4),
					//土地配置
				new SqlParameter("@landconfig",SqlDbType.NText),
					//宠物等级配置
				new SqlParameter("@PetsConfig",SqlDbType.NText),
					//损伤
				new SqlParameter("@Damage",SqlDbType.NText),
					//逢年过节
				new SqlParameter("@Weather",SqlDbType.NText)

				};
	  
			 
			// NText parameters carry no length limit here, so text of any size in the model is
			// sent as is.
			parame[0].Value = Bull_Configinfo.id;
			parame[1].Value = Bull_Configinfo.landconfig;
			parame[2].Value = Bull_Configinfo.PetsConfig;
			parame[3].Value = Bull_Configinfo.Damage;
			parame[4].Value = Bull_Configinfo.Weather;

            return parame;
            }
       //获得实体对象
           private static M_Bull_Config GetInfoFromReader(SqlDataReader rdr)
        {
			M_Bull_Config Bull_Configinfo = new M_Bull_Config();
			// Only id is parsed, through CLng; the four text columns are copied straight from
			// their string form.
			Bull_Configinfo.id =DataConverter.CLng(rdr["id"].ToString());
			Bull_Configinfo.landconfig =rdr["landconfig"].ToString();
			Bull_Configinfo.PetsConfig =rdr["PetsConfig"].ToString();
			Bull_Configinfo.Damage =rdr["Damage"].ToString();
			Bull_Configinfo.Weather =rdr["Weather"].ToString();
 		
			// Closing here also ends the reader for the caller, so it suits single-row reads only.
			rdr.Close();
            rdr.Dispose();
 			
			return Bull_Configinfo;
			
        }
            private static M_Bull_Config GetInfoFromDataTable(DataTable Rowsinfo)
        {
			M_Bull_Config Bull_Configinfo = new M_Bull_Config();
          // Only the first row is read; an empty table yields a model with default values.
          if(Rowsinfo.Rows.Count>0)
          { Bull_Configinfo.id =DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
			Bull_Configinfo.landconfig =Rowsinfo.Rows[0]["landconfig"].ToString();
			Bull_Configinfo.PetsConfig =Rowsinfo.Rows[0]["PetsConfig"].ToString();
			Bull_Configinfo.Damage =Rowsinfo.Rows[0]["Damage"].ToString();
			Bull_Configinfo.Weather =Rowsinfo.Rows[0]["Weather"].ToString();
				}
			return Bull_Configinfo;
			
        }


    }
}
