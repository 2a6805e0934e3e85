/*
 * Reads and writes rows of the ZL_Game_Post table through PlugHelper, mapping them to and from
 * M_Game_Post objects. Insert and update build their parameters from a model with GetParameters.
 * Single-row reads turn the first reader row into a model with GetInfoFromReader and return an
 * empty M_Game_Post when nothing matches. List queries hand back the DataTable from PlugHelper
 * unchanged. Every caller value reaches SQL as a parameter, and the class holds no fields, so
 * calls need no set order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Data.Sql;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Post : ID_Game_Post
    {
        public SD_Game_Post()
        {
        }
        /// <summary>
        /// The statement lists no Pid column, and the method returns PlugHelper.ExecuteSql's result
        /// passed through ObjectToInt32.
        /// </summary>
        public int GetInsert(M_Game_Post gamepost)
        {
            string str_sql = "INSERT INTO [dbo].[ZL_Game_Post] ([PostTitle],[PostContent],[PostType],[Gid],[CreateTime]) VALUES (@PostTitle,@PostContent,@PostType,@Gid,@CreateTime)";
            SqlParameter[] sp = GetParameters(gamepost);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(str_sql, sp));
        }
        /// <summary>
        /// Rewrites every column of the row whose Pid equals gamepost.Pid, so a model whose other
        /// fields are unset overwrites stored values with those unset values.
        /// </summary>
        public bool GetUpdate(M_Game_Post gamepost)
        {
            string str_sql = "UPDATE [dbo].[ZL_Game_Post] SET [PostTitle] = @PostTitle,[PostContent] = @PostContent,[PostType] = @PostType,[Gid] = @Gid,[CreateTime] = @CreateTime WHERE [Pid] = @Pid";
            SqlParameter[] sp = GetParameters(gamepost);
            return PlugHelper.ExecuteSql(str_sql, sp);
        }
        /// <summary>
        /// Despite the name, this deletes by the post key Pid, which matches at most the single row
        /// with that Pid.
        /// </summary>
        public bool DeleteByGroupID(int Pid)
        {
            string str_sql = "DELETE FROM [dbo].[ZL_Game_Post] WHERE [Pid] = @Pid";
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@Pid", SqlDbType.Int, 4) };
            sp[0].Value = Pid;
            return PlugHelper.ExecuteSql(str_sql, sp);
        }
        /// <summary>
        /// Callers cannot tell "not found" from a real row by a null check, because a miss returns
        /// a new, empty M_Game_Post.
        /// </summary>
        public M_Game_Post GetSelect(int Pid)
        {
            string str_sql = "SELECT [Pid],[PostTitle],[PostContent],[PostType],[Gid],[CreateTime] FROM [dbo].[ZL_Game_Post] WHERE [Pid] = @Pid";
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@Pid", SqlDbType.Int, 4) };
            sp[0].Value = Pid;
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, str_sql, sp))
            {
                if (sdr.Read())
                {
                    // GetInfoFromReader closes the reader itself before the using block ends.
                    return GetInfoFromReader(sdr);
                }
                return new M_Game_Post();
            }
        }
        public DataTable Select_All()
        {
            string str_sql = "SELECT [Pid],[PostTitle],[PostContent],[PostType],[Gid],[CreateTime] FROM [dbo].[ZL_Game_Post]";
            return PlugHelper.ExecuteTable(CommandType.Text, str_sql, null);
        }
        /// <summary>
        /// 根据标题搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataTable GetPostByKeys(string key)
        {
            // "1=1" gives the WHERE clause a base, so the optional condition can always be
            // appended starting with " and".
            string strSql = "select * from ZL_Game_Post where 1=1";
            SqlParameter[] sp = null;
            if (key != null && key != "")
            {
                strSql += " and PostTitle like @Key";
                sp = new SqlParameter[] { new SqlParameter("@Key", SqlDbType.NVarChar) };
                // The key is wrapped for a contains-match, e.g. "cup" becomes "%cup%" and matches
                // "World cup final"; any % or _ inside key keeps its LIKE meaning.
                sp[0].Value = "%" + key + "%";
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, sp);
        }
        /// <summary>
        /// 取得帖子，按时间排序
        /// </summary>
        /// <param name="Gid"></param>
        /// <returns></returns>
        public M_Game_Post GetPostByTime(int Gid, string PostType)
        {
            string str_sql = "select top 1 * from ZL_Game_Post where Gid=@Gid and PostType=@PostType order by CreateTime desc";
            SqlParameter[] sp = { new SqlParameter("@Gid", SqlDbType.Int), new SqlParameter("@PostType", SqlDbType.NVarChar) };
            sp[0].Value = Gid;
            sp[1].Value = PostType;
            using (SqlDataReader sdr = PlugHelper.ExecuteReader(CommandType.Text, str_sql, sp))
            {
                if (sdr.Read())
                {
                    return GetInfoFromReader(sdr);
                }
                return new M_Game_Post();
            }
        }
        /// <summary>
        /// 得到帖子，按类型进行查找
        /// </summary>
        /// <param name="Gid"></param>
        /// <param name="PostType"></param>
        /// <returns></returns>
        public DataTable GetPostsByType(int Gid, string PostType)
        {
            string strSql = "select * from ZL_Game_Post where Gid=@Gid and PostType=@PostType";
            SqlParameter[] sp = { new SqlParameter("@Gid", SqlDbType.Int), new SqlParameter("@PostType", SqlDbType.NVarChar) };
            sp[0].Value = Gid;
            sp[1].Value = PostType;
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, sp);
        }
        /// <summary>
        /// Parameters are bound by name, so the array order only has to agree with the index
        /// assignments below; sizes limit title and type to 50 characters and content to 255.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Post Game_Postinfo)
        {
            SqlParameter[] sp = new SqlParameter[]
            {
                new SqlParameter("@Pid",SqlDbType.Int, 4),
                new SqlParameter("@PostTitle",SqlDbType.NVarChar, 50),
                new SqlParameter("@PostContent",SqlDbType.NVarChar, 255),
                new SqlParameter("@PostType",SqlDbType.NVarChar, 50),
                new SqlParameter("@Gid",SqlDbType.Int, 4),
                new SqlParameter("@CreateTime",SqlDbType.DateTime, 8)
            };
            sp[0].Value = Game_Postinfo.Pid;
            sp[1].Value = Game_Postinfo.PostTitle;
            sp[2].Value = Game_Postinfo.PostContent;
            sp[3].Value = Game_Postinfo.PostType;
            sp[4].Value = Game_Postinfo.Gid;
            sp[5].Value = Game_Postinfo.CreateTime;
            return sp;
        }
        /// <summary>
        /// Reads only the current row, converting Pid and Gid through CLng and CreateTime through
        /// CDate from their string forms. It then closes the reader, so callers must not read
        /// further rows after calling it.
        /// </summary>
        private static M_Game_Post GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Post Game_Postinfo = new M_Game_Post();
            Game_Postinfo.Pid = DataConverter.CLng(rdr["Pid"].ToString());
            Game_Postinfo.PostTitle = rdr["PostTitle"].ToString();
            Game_Postinfo.PostContent = rdr["PostContent"].ToString();
            Game_Postinfo.PostType = rdr["PostType"].ToString();
            Game_Postinfo.Gid = DataConverter.CLng(rdr["Gid"].ToString());
            Game_Postinfo.CreateTime = DataConverter.CDate(rdr["CreateTime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return Game_Postinfo;
        }
        /// <summary>
        /// Only the first row is mapped; an empty table yields an M_Game_Post with default field
        /// values.
        /// </summary>
        private static M_Game_Post GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Game_Post Game_Postinfo = new M_Game_Post();
            if (Rowsinfo.Rows.Count > 0)
            {
                Game_Postinfo.Pid = DataConverter.CLng(Rowsinfo.Rows[0]["Pid"].ToString());
                Game_Postinfo.PostTitle = Rowsinfo.Rows[0]["PostTitle"].ToString();
                Game_Postinfo.PostContent = Rowsinfo.Rows[0]["PostContent"].ToString();
                Game_Postinfo.PostType = Rowsinfo.Rows[0]["PostType"].ToString();
                Game_Postinfo.Gid = DataConverter.CLng(Rowsinfo.Rows[0]["Gid"].ToString());
                Game_Postinfo.CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
            }
            return Game_Postinfo;
        }

    }
}
