/*
 * Reads and writes ZL_BBS_TitleManage rows as M_BBS_TitleManage models through PlugHelper. Insert
 * and update share GetParameters, which always binds all five fields, while delete and the keyed
 * read bind only @Tid. The keyed read goes through a data reader whose row GetInfoFromReader
 * copies. Table reads come back as a DataTable, either the whole table or one shaped by
 * caller-supplied select, where and order text. No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
        /// <summary>
        /// Has no fields, so a single instance can be shared across calls.
        /// </summary>
        public class SD_BBS_TitleManage : ID_BBS_TitleManage
        { 
                        #region 构造函数
        public SD_BBS_TitleManage()
        {
        }
        #endregion
        
                        #region BBS_TitleManage基本方法

        
        /// <summary>
        /// Tid is bound but not named in the statement, so the inserted row's Tid does not come
        /// from the model. The method returns PlugHelper.ExecuteSql's bool.
        /// </summary>
        public bool GetInsert(M_BBS_TitleManage bbstitlemanage)
        {         
            string sqlstr = "INSERT INTO [dbo].[ZL_BBS_TitleManage] ([Tname],[Texperience],[Tmedal],[GID]) VALUES (@Tname,@Texperience,@Tmedal,@GID)"; 
            SqlParameter[] myParameters=GetParameters(bbstitlemanage);
                 return PlugHelper.ExecuteSql(sqlstr,myParameters);
        }

        /// <summary>
        /// GID is not in the SET list, so an update keeps the stored GID whatever the model holds.
        /// Only Tname, Texperience and Tmedal change, on the row matching the model's Tid.
        /// </summary>
        public bool GetUpdate(M_BBS_TitleManage bbstitlemanage)
        {
            string sqlstr = "UPDATE [dbo].[ZL_BBS_TitleManage] SET [Tname] = @Tname,[Texperience] = @Texperience,[Tmedal] = @Tmedal WHERE [Tid] = @Tid"; 
            SqlParameter[] myParameters = GetParameters(bbstitlemanage);
                return PlugHelper.ExecuteSql(sqlstr,myParameters);
        }
        /// <summary>
        /// Deletes the title row whose Tid equals the argument, which is bound as an Int parameter.
        /// </summary>
        public bool DeleteByGroupID(int Tid)
        {
            string sqlstr = "DELETE FROM [dbo].[ZL_BBS_TitleManage] WHERE [Tid] = @Tid";
            SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@Tid",SqlDbType.Int,4)
			};
            myParameters[0].Value = Tid;
            return PlugHelper.ExecuteSql(sqlstr,  myParameters);
        }
        
        /// <summary>
        /// Returns a freshly constructed model rather than null when no row has the given Tid.
        /// </summary>
        public M_BBS_TitleManage GetSelect(int Tid)
        {
            string sqlstr = "SELECT [Tid],[Tname],[Texperience],[Tmedal],[GID] FROM [dbo].[ZL_BBS_TitleManage] WHERE [Tid] = @Tid";
                SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@Tid",SqlDbType.Int,4)
			};
                myParameters[0].Value = Tid;
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlstr, myParameters))
                {
                    if (rdr.Read())
                    {
                        return GetInfoFromReader(rdr);
                    }
                    return new M_BBS_TitleManage();
                }
        }
        
        public DataTable Select_All()
        {
            string sqlstr = "SELECT [Tid],[Tname],[Texperience],[Tmedal],[GID] FROM [dbo].[ZL_BBS_TitleManage]";
                return PlugHelper.ExecuteTable(CommandType.Text, sqlstr, null);
        }
		/// <summary>
		/// Builds the statement by joining the strings exactly as given. The select text becomes
		/// the column list, and the where and order texts are each appended only when non-empty.
		/// For example, select "Tid,Tname", where "GID=2" and order "Texperience" give SELECT
		/// Tid,Tname FROM [dbo].[ZL_BBS_TitleManage]  where GID=2 order by Texperience.
		/// </summary>
		public DataTable SelectWhere(string select, string where, string order)
        {
            string sqlstr = "SELECT " + select + " FROM [dbo].[ZL_BBS_TitleManage] ";
            if (!string.IsNullOrEmpty(where))
            {
                sqlstr += " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                sqlstr += " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, sqlstr, null);
        }

        /// <summary>
        /// Builds five parameters whose positions, 0 to 4, must stay aligned with the assignments
        /// below.
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_TitleManage BBS_TitleManageinfo)
        {
            SqlParameter[] myParameters = new SqlParameter[]{
						new SqlParameter("@Tid",SqlDbType.Int,4),
						new SqlParameter("@Tname",SqlDbType.NVarChar,50),
						new SqlParameter("@Texperience",SqlDbType.Int,4),
						new SqlParameter("@Tmedal",SqlDbType.NVarChar,100),
						new SqlParameter("@GID",SqlDbType.Int,4)};
            myParameters[0].Value = BBS_TitleManageinfo.Tid; 
            myParameters[1].Value = BBS_TitleManageinfo.Tname; 
            myParameters[2].Value = BBS_TitleManageinfo.Texperience; 
            myParameters[3].Value = BBS_TitleManageinfo.Tmedal; 
            myParameters[4].Value = BBS_TitleManageinfo.GID;
return myParameters;
        }

        /// <summary>
        /// Copies the current row, so the caller must have called Read first. The reader is closed
        /// before returning, so no further rows can be read from it.
        /// </summary>
        private static M_BBS_TitleManage GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_TitleManage BBS_TitleManageinfo=new M_BBS_TitleManage();
            BBS_TitleManageinfo.Tid = DataConverter.CLng(rdr["Tid"].ToString()); 
            BBS_TitleManageinfo.Tname = rdr["Tname"].ToString(); 
            BBS_TitleManageinfo.Texperience = DataConverter.CLng(rdr["Texperience"].ToString()); 
            BBS_TitleManageinfo.Tmedal = rdr["Tmedal"].ToString(); 
            BBS_TitleManageinfo.GID = DataConverter.CLng(rdr["GID"].ToString()); 
    
            rdr.Close();rdr.Dispose();

            return BBS_TitleManageinfo; 
        }

        /// <summary>
        /// Takes only the first row of the table. An empty table yields the default model
        /// unchanged.
        /// </summary>
        private static M_BBS_TitleManage GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_TitleManage BBS_TitleManageinfo = new M_BBS_TitleManage();
            if (Rowsinfo.Rows.Count > 0)
             {
                 BBS_TitleManageinfo.Tid = DataConverter.CLng(Rowsinfo.Rows[0]["Tid"].ToString()); 
                 BBS_TitleManageinfo.Tname = Rowsinfo.Rows[0]["Tname"].ToString(); 
                 BBS_TitleManageinfo.Texperience = DataConverter.CLng(Rowsinfo.Rows[0]["Texperience"].ToString()); 
                 BBS_TitleManageinfo.Tmedal = Rowsinfo.Rows[0]["Tmedal"].ToString(); 
                 BBS_TitleManageinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString()); 
              }
            return BBS_TitleManageinfo; 
        }
        #endregion  ALL
       }
}
