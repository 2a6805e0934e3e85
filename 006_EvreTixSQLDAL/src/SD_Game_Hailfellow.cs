/*
 * Manages ZL_Game_Hailfellow rows, each linking a UID to a hailUID with a hail value, as
 * M_Game_Hailfellow models through PlugHelper. Rows can be found and changed either by their id
 * key or by the UID and hailUID pair, which is how GetUpdatehail and DeleteByGroupName match. The
 * parameterised methods share GetParameters, which always binds all four fields, while GetSelecFid
 * and DeleteByGroupName place integer ids directly into the SQL text. Select_All returns only rows
 * whose hail is 1.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
        public class SD_Game_Hailfellow : ID_Game_Hailfellow
        { 
                        #region 构造函数
        public SD_Game_Hailfellow()
        {
        }
        #endregion
        
                        #region Game_Hailfellow基本方法

        
        /// <summary>
        /// id is bound but not named, so the insert stores only UID, hailUID and hail.
        /// </summary>
        public bool GetInsert(M_Game_Hailfellow gamehailfellow)
        {         
            string sqlstr = "INSERT INTO [dbo].[ZL_Game_Hailfellow] ([UID],[hailUID],[hail]) VALUES (@UID,@hailUID,@hail)"; 
            SqlParameter[] myParameters=GetParameters(gamehailfellow);
                 return PlugHelper.ExecuteSql(sqlstr,myParameters);
        }

        /// <summary>
        /// Returns every row for the given UID as a DataTable. For example, Uid 7 gives select *
        /// from ZL_Game_Hailfellow where UID=7, and the trailing empty string adds nothing.
        /// </summary>
        public DataTable GetSelecFid(int Uid)
        {
            string sqlstr = "select * from ZL_Game_Hailfellow where UID=" + Uid + "";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlstr, null);
        }

        /// <summary>
        /// Rewrites UID, hailUID and hail on the row whose id matches the model's id.
        /// </summary>
        public bool GetUpdate(M_Game_Hailfellow gamehailfellow)
        {
            string sqlstr = "UPDATE [dbo].[ZL_Game_Hailfellow] SET [UID] = @UID,[hailUID] = @hailUID,[hail] = @hail WHERE [id] = @id"; 
            SqlParameter[] myParameters = GetParameters(gamehailfellow);
                return PlugHelper.ExecuteSql(sqlstr,myParameters);
        }
        /// <summary>
        /// Matches on the UID and hailUID pair rather than on id. It changes hail on every row with
        /// that pair, so duplicate pairs are all updated together.
        /// </summary>
        public bool GetUpdatehail(M_Game_Hailfellow gamehailfellow)
        {
            string sqlstr = "update ZL_Game_Hailfellow set hail=@hail where UID=@UID and hailUID=@hailUID"; 
            SqlParameter[] myParameters = GetParameters(gamehailfellow);
            return PlugHelper.ExecuteSql(sqlstr, myParameters);
        }
        /// <summary>
        /// Deletes the single row whose id equals the argument, which is bound as an Int parameter.
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string sqlstr = "DELETE FROM [dbo].[ZL_Game_Hailfellow] WHERE [id] = @id";
            SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@id",SqlDbType.Int,4)
			};
            myParameters[0].Value = id;
            return PlugHelper.ExecuteSql(sqlstr,  myParameters);
        }
        /// <summary>
        /// Deletes every row holding the given pair. For example, uid 3 and hailUID 9 give delete
        /// from ZL_Game_Hailfellow where hailUID=9 and UID=3.
        /// </summary>
        public bool DeleteByGroupName(int uid,int hailUID)
        {
            string sqlstr;
            sqlstr = "delete from ZL_Game_Hailfellow where hailUID=" + hailUID + " and UID=" + uid + "";
            return PlugHelper.ExecuteSql(sqlstr);
        }
        /// <summary>
        /// Returns a freshly constructed model rather than null when no row has that id.
        /// </summary>
        public M_Game_Hailfellow GetSelect(int id)
        {
            string sqlstr = "SELECT [id],[UID],[hailUID],[hail] FROM [dbo].[ZL_Game_Hailfellow] WHERE [id] = @id";
                SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@id",SqlDbType.Int,4)
			};
                myParameters[0].Value = id;
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlstr, myParameters))
                {
                    if (rdr.Read())
                    {
                        return GetInfoFromReader(rdr);
                    }
                    return new M_Game_Hailfellow();
                }
        }
       
        /// <summary>
        /// Filters to rows whose hail equals 1, so rows with any other hail value are left out.
        /// </summary>
        public DataTable Select_All()
        {
            string sqlstr = "SELECT [id],[UID],[hailUID],[hail] FROM [dbo].[ZL_Game_Hailfellow] where hail=1";
                return PlugHelper.ExecuteTable(CommandType.Text, sqlstr, null);
        }

        /// <summary>
        /// The four parameter positions, 0 to 3, must stay aligned with the assignments below.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Hailfellow Game_Hailfellowinfo)
        {
            SqlParameter[] myParameters = new SqlParameter[]{
						new SqlParameter("@id",SqlDbType.Int,4),
						new SqlParameter("@UID",SqlDbType.Int,4),
						new SqlParameter("@hailUID",SqlDbType.Int,4),
						new SqlParameter("@hail",SqlDbType.Int,4)};
            myParameters[0].Value = Game_Hailfellowinfo.id; 
            myParameters[1].Value = Game_Hailfellowinfo.UID; 
            myParameters[2].Value = Game_Hailfellowinfo.hailUID; 
            myParameters[3].Value = Game_Hailfellowinfo.hail;
return myParameters;
        }

        /// <summary>
        /// Copies all four columns through DataConverter.CLng, so the caller must have called Read
        /// first. The reader is then closed.
        /// </summary>
        private static M_Game_Hailfellow GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Hailfellow Game_Hailfellowinfo=new M_Game_Hailfellow();
            Game_Hailfellowinfo.id = DataConverter.CLng(rdr["id"].ToString()); 
            Game_Hailfellowinfo.UID = DataConverter.CLng(rdr["UID"].ToString()); 
            Game_Hailfellowinfo.hailUID = DataConverter.CLng(rdr["hailUID"].ToString()); 
            Game_Hailfellowinfo.hail = DataConverter.CLng(rdr["hail"].ToString()); 
    
            rdr.Close();rdr.Dispose();

            return Game_Hailfellowinfo; 
        }

        /// <summary>
        /// Reads only the first row. An empty table leaves the default model.
        /// </summary>
        private static M_Game_Hailfellow GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Hailfellow Game_Hailfellowinfo = new M_Game_Hailfellow();
            if (Rowsinfo.Rows.Count > 0)
             {
                 Game_Hailfellowinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString()); 
                 Game_Hailfellowinfo.UID = DataConverter.CLng(Rowsinfo.Rows[0]["UID"].ToString()); 
                 Game_Hailfellowinfo.hailUID = DataConverter.CLng(Rowsinfo.Rows[0]["hailUID"].ToString()); 
                 Game_Hailfellowinfo.hail = DataConverter.CLng(Rowsinfo.Rows[0]["hail"].ToString()); 
              }
            return Game_Hailfellowinfo; 
        }
        #endregion  ALL
       }
}
