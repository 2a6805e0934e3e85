/*
 * Adds, edits, deletes and reads rows of ZL_Game_Skins. Every method except SelectWhere is an
 * explicit implementation of ID_Game_Skins, so it is reachable only through a reference typed as
 * that interface. The update uses the six parameters from GetParameters, while the insert builds
 * its own five without @Sid. GetGameSkin maps its single row through GetInfoFromReader, which
 * closes the reader.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Skins : ID_Game_Skins
    {
        #region 成员方法
        //参数
        private static SqlParameter[] GetParameters(M_Game_Skins skins)
        {
            // No sizes are set on the NVarChar parameters, so SqlParameter infers each size from
            // the value assigned.
            SqlParameter[] parameters = new SqlParameter[]{
                        new SqlParameter("@Sid",System.Data.SqlDbType.Int),
                        new SqlParameter("@SName",System.Data.SqlDbType.NVarChar),
                        new SqlParameter("@GroupID",System.Data.SqlDbType.Int),
                        new SqlParameter("@SCount",System.Data.SqlDbType.NVarChar),
                        new SqlParameter("@IsAuditing",System.Data.SqlDbType.Int),
                        new SqlParameter("@Thumbnail",System.Data.SqlDbType.NVarChar)
            };
            parameters[0].Value = skins.Sid;
            parameters[1].Value = skins.SName;
            parameters[2].Value = skins.GroupID;
            parameters[3].Value = skins.SCount;
            parameters[4].Value = skins.IsAuditing;
            parameters[5].Value = skins.Thumbnail;
            return parameters;
        }
        #region 可用方法
        //添加数据
        bool ID_Game_Skins.AddGameSkin(M_Game_Skins skins)
        {
            // Sid appears in neither the column list nor the parameters, and the result is
            // ExecuteSql's bool, so no new key comes back.
            string sql = "insert into ZL_Game_Skins(SName,GroupID,SCount,IsAuditing,Thumbnail)values(@SName,@GroupID,@SCount,@IsAuditing,@Thumbnail)";
            SqlParameter[] parameters = new SqlParameter[]{
                        new SqlParameter("@SName",System.Data.SqlDbType.NVarChar),
                        new SqlParameter("@GroupID",System.Data.SqlDbType.Int),
                        new SqlParameter("@SCount",System.Data.SqlDbType.NVarChar),
                        new SqlParameter("@IsAuditing",System.Data.SqlDbType.Int),
                        new SqlParameter("@Thumbnail",System.Data.SqlDbType.NVarChar)
            };
            parameters[0].Value = skins.SName;
            parameters[1].Value = skins.GroupID;
            parameters[2].Value = skins.SCount;
            parameters[3].Value = skins.IsAuditing;
            parameters[4].Value = skins.Thumbnail;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        //修改数据
        bool ID_Game_Skins.UpdateGameSkin(M_Game_Skins skins)
        {
            // All five data columns are rewritten, with the row matched by the model's Sid through
            // @Sid.
            String strSQL = "update ZL_Game_Skins set SName=@SName,GroupID=@GroupID,SCount=@SCount,IsAuditing=@IsAuditing,Thumbnail=@Thumbnail where Sid=@Sid";
            SqlParameter[] parameters = GetParameters(skins);
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        //删除方法
        bool ID_Game_Skins.DelGameSkin(int id)
        {
            string sql = "delete from ZL_Game_Skins where Sid=@Sid";
            SqlParameter[] parameters ={ 
                        new SqlParameter("@Sid",System.Data.SqlDbType.Int)
            };
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        //查询一条数据
        M_Game_Skins ID_Game_Skins.GetGameSkin(int Sid)
        {
            // SELECT * feeds a mapper that reads columns by name, so extra columns are ignored. A
            // column the mapper expects but the table lacks makes the SqlDataReader indexer throw
            // IndexOutOfRangeException.
            string strSQL = "SELECT * FROM [ZL_Game_Skins] WHERE [Sid] = @Sid";
            SqlParameter[] parameters = { new SqlParameter("@Sid", SqlDbType.Int, 4) };
            parameters[0].Value = Sid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // When nothing matches, a new empty model is returned, never null.
                if (rdr.Read())
                {
                    M_Game_Skins model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                {
                    M_Game_Skins model = new M_Game_Skins();
                    return model;
                }
            }
        }
        //全部查询
        DataTable ID_Game_Skins.GetGameSkinAll()
        {
            // Every column and every row of the table is returned.
            string strSQL = "select * from ZL_Game_Skins ";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }
        /// <summary>
        /// The public SelectWhere follows the same string-pasting pattern: non-empty where and
        /// order strings add their clauses, and the select string becomes the column list.
        /// </summary>
        public DataTable SelectWhere(String select, String where, String order)
        {
            String strSQL = "SELECT " + select + " FROM [dbo].[ZL_Game_Skins] ";
            if (!String.IsNullOrEmpty(where))
            {
                strSQL += " where " + where;
            }
            if (!String.IsNullOrEmpty(order))
            {
                strSQL += " order by " + order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, (SqlParameter[])null);
        }
        //从读取器得到实体
        private static M_Game_Skins GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Skins model = new M_Game_Skins();
            model.Sid = DataConverter.CLng(rdr["Sid"].ToString());
            model.SName = rdr["SName"].ToString();
            model.GroupID = DataConverter.CLng(rdr["GroupID"].ToString());
            model.SCount = rdr["SCount"].ToString();
            // IsAuditing passes the raw column object rather than its string, so it binds to a
            // different CLng overload from Sid and GroupID.
            model.IsAuditing = DataConverter.CLng(rdr["IsAuditing"]);
            model.Thumbnail = rdr["Thumbnail"].ToString();
            // The reader closes here, so GetGameSkin reads only one row.
            rdr.Close();
            rdr.Dispose();
            return model;
        }
        #endregion
        #endregion
    }
}
