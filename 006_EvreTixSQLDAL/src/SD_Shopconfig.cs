/*
 * Reads and updates the shop configuration record through stored procedures run by SqlHelper. Both
 * read methods call PR_Shopconfig_GetById with no parameters: one returns the raw DataTable, and
 * the other maps the first row into an M_Shopconfig through Getbyread, which closes the reader.
 * Add and update send the same ten values built by GetbyModel.
 */
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_Shopconfig: EvreTix.IDAL.ID_Shopconfig
    {
        public SD_Shopconfig()
        {
        }
        /// <summary>
        /// 获得商城配置信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopconfiginfo()
        {
            string Procedurename = "PR_Shopconfig_GetById";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename,null);        
        }
        /// <summary>
        /// 获得商城配置实体类
        /// </summary>
        /// <returns></returns>
        public EvreTix.Model.M_Shopconfig GetShopconfig()
        {
            string Procedurename = "PR_Shopconfig_GetById";
            // No id is passed, so the procedure alone decides which row comes back. Only the first
            // row is mapped, and an empty result gives a default M_Shopconfig.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, Procedurename,null))
            {
                if (rdr.Read())
                {
                    return Getbyread(rdr);
                }
                else
                {
                    return new EvreTix.Model.M_Shopconfig();
                }
            }
        }
        /// <summary>
        /// 修改商城配置信息
        /// </summary>
        /// <param name="sinfo">商城配置实体类</param>
        /// <returns></returns>
        public bool UpdateShopconfig(EvreTix.Model.M_Shopconfig sinfo)
        {
            // The parameter set carries no key, so which record changes is left to
            // PR_Shopconfig_Update.
            SqlParameter[] parameters = GetbyModel(sinfo);
            string Procedurename = "PR_Shopconfig_Update";
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }

        /// <summary>
        /// 新增商城配置信息     
        /// </summary>
        /// <returns></returns>
        public bool AdddateShopconfig(EvreTix.Model.M_Shopconfig sinfo)
        {
            SqlParameter[] parameters = GetbyModel(sinfo);     
            string Procedurename = "PR_Shopconfig_Add";
            return SqlHelper.ExecuteProc(Procedurename, parameters); 
        }

        /// <summary>
        /// 将SqlDataReader转换成实体类
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        public  EvreTix.Model.M_Shopconfig Getbyread(SqlDataReader rdr)
        {
            EvreTix.Model.M_Shopconfig sinfo = new EvreTix.Model.M_Shopconfig();
            // Every column is read through ToString. Flag columns use CBool, while Goodpl,
            // Centerpl, Badpl and Auditing use CLng.
            sinfo.IsOpen =DataConverter.CBool(rdr["IsOpen"].ToString());
            sinfo.BankInfo = rdr["BankInfo"].ToString(); 
            sinfo.Anonymity = DataConverter.CBool(rdr["Anonymity"].ToString());
            sinfo.Pointcard =DataConverter.CBool(rdr["Pointcard"].ToString());
            sinfo.Dummymoney =DataConverter.CBool(rdr["Dummymoney"].ToString());
            sinfo.Comment = DataConverter.CBool(rdr["Comment"].ToString());
            sinfo.Goodpl = DataConverter.CLng(rdr["Goodpl"].ToString());
            sinfo.Centerpl =DataConverter.CLng(rdr["Centerpl"].ToString());
            sinfo.Badpl =DataConverter.CLng(rdr["Badpl"].ToString());
            sinfo.Auditing = DataConverter.CLng(rdr["Auditing"].ToString());

            // The reader is closed here, which also ends it for GetShopconfig's using block.
            rdr.Close();
            rdr.Dispose();
            return sinfo;
        }


        /// <summary>
        /// 将实体类赋值给sqlParameter类
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public SqlParameter[] GetbyModel(EvreTix.Model.M_Shopconfig info)
         {
             // The index assignments 0 to 9 below follow this order, for example index 1 is
             // @BankInfo as NText. Add a new field at the same position in both lists.
             SqlParameter[] parameters = 
				    {
						new SqlParameter("@IsOpen", SqlDbType.Bit),
						new SqlParameter("@BankInfo", SqlDbType.NText),
						new SqlParameter("@Anonymity", SqlDbType.Bit),
						new SqlParameter("@Pointcard", SqlDbType.Bit),
						new SqlParameter("@Dummymoney", SqlDbType.Bit),
						new SqlParameter("@Comment", SqlDbType.Bit),
						new SqlParameter("@Goodpl", SqlDbType.Int),
						new SqlParameter("@Centerpl", SqlDbType.Int),
						new SqlParameter("@Badpl", SqlDbType.Int),
						new SqlParameter("@Auditing", SqlDbType.Int)
					};
             parameters[0].Value = info.IsOpen;
             parameters[1].Value = info.BankInfo;
             parameters[2].Value = info.Anonymity;
             parameters[3].Value = info.Pointcard;
             parameters[4].Value = info.Dummymoney;
             parameters[5].Value = info.Comment;
             parameters[6].Value = info.Goodpl;
             parameters[7].Value = info.Centerpl ;
             parameters[8].Value = info.Badpl;
             parameters[9].Value = info.Auditing ;

             return parameters;
        }

    }
}
