/*
 * Reads and writes guild-membership rows of the ZL_Game_GHUser table for the ID_Game_GHUser
 * interface, sending every statement through PlugHelper. Most members are explicit interface
 * implementations, so callers reach them only through an ID_Game_GHUser reference, while
 * GetMaxGroupID, UpdateGameGhUIDExperiential, SelectWhere and SetUserJod are also public on the
 * class. Single-row lookups map the current reader row into an M_Game_GHUser through
 * GetGHUserReader. When no row matches, they return a new, empty model instead of null. Lists and
 * counts come back as DataTables, so even a count must be read from the first cell of the first
 * row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

//声明该类的命名空间


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Holds no fields, so each call builds its own SQL text and parameters and shares no state
    /// with other calls.
    /// </summary>
    public class SD_Game_GHUser : ID_Game_GHUser
    {
        #region 游戏工会公共方法
        /// <summary>
        /// 通过IDataReader类填充对象
        /// </summary>
        private M_Game_GHUser GetGHUserReader(SqlDataReader reader)
        {
            M_Game_GHUser model = new M_Game_GHUser();

            /** 进行对象初始化 **/
            model.ID = DataConverter.CLng(reader["ID"]);
            // Each numeric and date column passes through DataConverter, so the model never reads
            // a column value directly.
            model.UID = DataConverter.CLng(reader["UID"]);
            model.AddTime = DataConverter.CDate(reader["AddTime"]);
            model.GID = DataConverter.CLng(reader["GID"]);
            model.ExitTime = DataConverter.CDate(reader["ExitTime"]);
            model.Grade = DataConverter.CLng(reader["Grade"]);
            model.Job = DataConverter.CLng(reader["Job"]);
            model.Dedicative = DataConverter.CLng(reader["Dedicative"]);
            model.Medal = reader["Medal"].ToString();
            model.GCheck = DataConverter.CLng(reader["GCheck"].ToString());
            model.Authority = DataConverter.CLng(reader["Authority"].ToString());

            // Closes and disposes the caller's reader, so only the first matching row is ever
            // mapped, and the caller's using block later disposes a reader that is already closed.
            reader.Close();
            reader.Dispose();
            return model;
        }
        //游戏工会用户表all数据展示
        DataTable ID_Game_GHUser.GetGHUserAll()
        {
            // Returns the whole table, with no filter and no ordering.
            string cmdText = "select * from ZL_Game_GHUser ";
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        /// <summary>
        /// Builds eleven parameters whose array positions 0 to 10 are tied to the value assignments
        /// below, so a new column needs a declaration and a value at the same index.
        /// </summary>
        private SqlParameter[] GetParameter(M_Game_GHUser GameGHUser)
        {
            SqlParameter[] parameters = 
				{

					new SqlParameter("@ID",SqlDbType.Int,4),						
					new SqlParameter("@UID",SqlDbType.Int,4),			
					new SqlParameter("@AddTime",SqlDbType.DateTime,8),			
					new SqlParameter("@GID",SqlDbType.Int,4),			
					new SqlParameter("@ExitTime",SqlDbType.DateTime,8),			
					new SqlParameter("@Grade",SqlDbType.Int,4),						
					new SqlParameter("@Job",SqlDbType.Int,4),			
					new SqlParameter("@Dedicative",SqlDbType.Int,4),
					new SqlParameter("@Medal",SqlDbType.NVarChar,255),
					new SqlParameter("@GCheck",SqlDbType.Int,4),
					new SqlParameter("@Authority",SqlDbType.Int,4)

				};
            parameters[0].Value = GameGHUser.ID;
            parameters[1].Value = GameGHUser.UID;
            parameters[2].Value = GameGHUser.AddTime;
            parameters[3].Value = GameGHUser.GID;
            parameters[4].Value = GameGHUser.ExitTime;
            parameters[5].Value = GameGHUser.Grade;
            parameters[6].Value = GameGHUser.Job;
            parameters[7].Value = GameGHUser.Dedicative;
            parameters[8].Value = GameGHUser.Medal;
            parameters[9].Value = GameGHUser.GCheck;
            parameters[10].Value = GameGHUser.Authority;
            return parameters;
        }
        //增加公会成员
        bool ID_Game_GHUser.AddGameGHUser(M_Game_GHUser GameGHUser)
        {
            // Parameters bind by name, so the order of GetParameter's array does not have to
            // follow this column list, and ID is not written.
            string strSql = "insert into ZL_Game_GHUser (UID,AddTime,GID,ExitTime,Grade,Job,Dedicative,Medal,GCheck,Authority) values (@UID,@AddTime,@GID,@ExitTime,@Grade,@Job,@Dedicative,@Medal,@GCheck,@Authority) ";

            SqlParameter[] parameters = GetParameter(GameGHUser);

            // Returns true when at least one row was inserted.
            return PlugHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters) > 0;
        }
        //获得最大的工会ID
        public int GetMaxGroupID()
        {
            // Takes the maximum groupid across all rows, and PlugHelper.ObjectToInt32 converts the
            // scalar that comes back.
            string strSql = "select max(groupid) from zl_game_ghuser";
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, null));
        }
        //增加不同的成员
        bool ID_Game_GHUser.AddGameGHUsers(M_Game_GHUser GameGHUser)
        {
            // Writes only UID, AddTime, GID, ExitTime and GCheck, even though values for every
            // field are bound.
            string strSql = "insert into ZL_Game_GHUser (UID,AddTime,GID,ExitTime,GCheck) values (@UID,@AddTime,@GID,@ExitTime,@GCheck)";

            SqlParameter[] parameters = GetParameter(GameGHUser);

            return PlugHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters) > 0;
        }
        //修改游戏工会用户表
        bool ID_Game_GHUser.UpdateGameGHUser(M_Game_GHUser GameGHUser)
        {
            // Leaves AddTime and ExitTime unchanged, and uses its own nine-entry array whose
            // indices differ from GetParameter's.
            string strSql = "Update ZL_Game_GHUser set UID=@UID,GID=@GID,Grade=@Grade,Job=@Job,Dedicative=@Dedicative,Medal=@Medal,GCheck=@GCheck,Authority=@Authority where ID=@ID";

            SqlParameter[] parameters = 
					{
					 new SqlParameter("@ID",SqlDbType.Int,4),						
					new SqlParameter("@UID",SqlDbType.Int,4),			
					new SqlParameter("@GID",SqlDbType.Int,4),								
					new SqlParameter("@Grade",SqlDbType.Int,4),						
					new SqlParameter("@Job",SqlDbType.Int,4),			
					new SqlParameter("@Dedicative",SqlDbType.Int,4),
					new SqlParameter("@Medal",SqlDbType.NVarChar,255),
					new SqlParameter("@GCheck",SqlDbType.Int,4),
					new SqlParameter("@Authority",SqlDbType.Int,4)
        
					};

            // Index 0 is @ID, the row selector in the WHERE clause, and the other values fill the
            // SET list.
            parameters[0].Value = GameGHUser.ID;
            parameters[1].Value = GameGHUser.UID;
            parameters[2].Value = GameGHUser.GID;
            parameters[3].Value = GameGHUser.Grade;
            parameters[4].Value = GameGHUser.Job;
            parameters[5].Value = GameGHUser.Dedicative;
            parameters[6].Value = GameGHUser.Medal;
            parameters[7].Value = GameGHUser.GCheck;
            parameters[8].Value = GameGHUser.Authority;
            return PlugHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters) > 0;
        }
        //删除工会用户表
        bool ID_Game_GHUser.DeleteGameGHUserByID(int ID)
        {
            // Passes ExecuteSql's boolean result through unchanged.
            string strSql = "delete from ZL_Game_GHUser where ID=" + ID;
            return PlugHelper.ExecuteSql(strSql);
        }
        ///通过ID将工会用户表中内容显示在修改界面展示
        M_Game_GHUser ID_Game_GHUser.GetGhUserByID(int ID)
        {
            // Maps only the first row read, and callers must check the returned model's fields
            // because it is never null.
            string sqlStr = "select * from ZL_Game_GHUser where ID=" + ID;
            using (SqlDataReader reader = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, null))
            {
                if (reader.Read())
                {
                    return GetGHUserReader(reader);

                }
                else
                {
                    return new M_Game_GHUser();
                }
            }
        }
        //通过uID查找数据
        DataTable ID_Game_GHUser.GetGhUserByUID(int uID)
        {
            // Returns every row of the user across all guilds.
            string cmdText = "select * from ZL_Game_GHUser where UID=" + uID;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        //获得游戏所有会员总数
        DataTable ID_Game_GHUser.GetGameGHCount(int gid)
        {
            // The table holds one row with one cell. For gid 7 the cell is the number of rows
            // whose GID is 7.
            string cmdText = "select Count(*) from dbo.ZL_Game_GHUser where GID=" + gid;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        //查询游戏工会
        DataTable ID_Game_GHUser.GetGameGHs(int gid)
        {
            // Members are listed with the highest Dedicative first.
            string cmdText = "select * from dbo.ZL_Game_GHUser where GID=@GID order by Dedicative desc";
            SqlParameter[] parameters = { 
					    new SqlParameter("@GID",SqlDbType.Int),
					};
            parameters[0].Value = gid;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }
        //销毁游戏工会
        bool ID_Game_GHUser.DeleteGameGhUGID(int uid, int gid)
        {
            // Removes only this user's rows in this one guild, and the other members of the guild
            // are left in place.
            string strSql = "delete from ZL_Game_GHUser where UID=@UID and GID=@GID";
            SqlParameter[] parameters = {										
					new SqlParameter("@UID",SqlDbType.Int),	
					new SqlParameter("@GID",SqlDbType.Int)
					};
            parameters[0].Value = uid;
            parameters[1].Value = gid;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        //通过uid和gid检查是不是工会成员
        M_Game_GHUser ID_Game_GHUser.GetGameGhByUGID(int uid, int gid)
        {
            // Same lookup pattern as GetGhUserByID, but it matches on the user and the guild
            // together.
            string strSql = "select * from ZL_Game_GHUser where UID=@UID and GID=@GID";
            SqlParameter[] parameters = {										
					new SqlParameter("@UID",SqlDbType.Int),	
					new SqlParameter("@GID",SqlDbType.Int)
					};
            parameters[0].Value = uid;
            parameters[1].Value = gid;
            using (SqlDataReader reader = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (reader.Read())
                {
                    return GetGHUserReader(reader);
                }
                else
                {
                    return new M_Game_GHUser();
                }

            }
        }
        //审核工会成员
        DataTable ID_Game_GHUser.GetGhUser(int gcheck, int gid)
        {
            // Returns the rows of one guild whose GCheck equals the value passed in.
            string cmdText = "select * from ZL_Game_GHUser where GCheck=@GCheck and GID=@GID";
            SqlParameter[] parameters = 
					{
                new SqlParameter("@GCheck",SqlDbType.Int),	
					new SqlParameter("@GID",SqlDbType.Int)
					};
            parameters[0].Value = gcheck;
            parameters[1].Value = gid;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }
        //判断申请不同的工会
        DataTable ID_Game_GHUser.GetGhUsers(int gcheck, int uid)
        {
            // Same filter as GetGhUser, but keyed by user, so it spans all guilds.
            string cmdText = "select * from ZL_Game_GHUser where GCheck=@GCheck and UID=@UID";
            SqlParameter[] parameters = 
					{
                new SqlParameter("@GCheck",SqlDbType.Int),	
					new SqlParameter("@UID",SqlDbType.Int)
					};
            parameters[0].Value = gcheck;
            parameters[1].Value = uid;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }
        //查找相同的UID
        DataTable ID_Game_GHUser.GetGameGhUID(int uid)
        {
            // TOP 1 without ORDER BY, so if the user has several rows, SQL Server does not define
            // which one is returned.
            string cmdText = "select top 1 * from ZL_Game_GHUser where UID=" + uid;
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        //获得工会申请数量
        DataTable ID_Game_GHUser.GetGameGhCheck()
        {
            // Counts rows across the whole table whose GID is 0, and the cell sits at Rows[0][0].
            string cmdText = "select Count(*) from dbo.ZL_Game_GHUser where GID=0";
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        //修改角色体验值
        public bool UpdateGameGhUIDExperiential(int uid, int Experiential)
        {
            // Updates the Experiential column on every row of the user, in all guilds.
            string strSql = "update ZL_Game_GHUser set Experiential=" + Experiential + " where UID=" + uid ;
            return PlugHelper.ExecuteSql(strSql,null);
        }
        #region 高级工会设置相关(SD_Game_GHUserEX)
        /// <summary>
        /// 查询工会用户
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            // The select, where and order strings are inserted verbatim. For select "UID,Job",
            // where "GID=3" and an empty order, the text becomes "SELECT UID,Job FROM
            // [dbo].[ZL_Game_GHUser]  where GID=3".
            string strSql = "SELECT " + select + " FROM [dbo].[ZL_Game_GHUser] ";
            // A null or empty string skips its clause, so an empty where returns all rows.
            if (!string.IsNullOrEmpty(where)) { strSql += " where " + where; }
            if (!string.IsNullOrEmpty(order)) { strSql += " order by " + order; }
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// 调整工会成员职位
        /// </summary>
        public bool SetUserJod(int gid, int uid, int jid)
        {
            // Changes only the Job column, on the row or rows matching both the user and the
            // guild.
            string strSql = "UPDATE [dbo].[ZL_Game_GHUser] SET Job=@Job WHERE UID=@UID and GID=@GID";
            SqlParameter[] parameters = 
					{
					new SqlParameter("@UID",SqlDbType.Int)	,
					new SqlParameter("@GID",SqlDbType.Int)	,
                 new SqlParameter("@Job",SqlDbType.Int)	
					};
            // The array order differs from the order of the placeholders in the SQL text, which is
            // fine because parameters match by name.
            parameters[0].Value = uid;
            parameters[1].Value = gid;
            parameters[2].Value = jid;
            return PlugHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 会员记录
        /// </summary>
        DataTable ID_Game_GHUser.GetGameLogByKeys(int key, int gid)
        {
            // The constant "1=1" condition lets each optional filter be appended with " and ".
            string cmdText = "select * from ZL_Game_GHUser where 1=1";
            // Any non-zero key adds the filter, negative keys included, while gid needs to be
            // positive. For key 5 and gid 0, the text becomes "select * from ZL_Game_GHUser where
            // 1=1 and UID=5".
            if (key != 0) { cmdText += " and UID=" + key; }
            if (gid > 0) { cmdText += " and GID=" + gid; }
            return PlugHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }
        #endregion
        #endregion
    }
}
