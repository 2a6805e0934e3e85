/*
 * Maps ZL_Game_SpaceLog rows to M_Game_SpaceLog objects for the explicit ID_Game_SpaceLog
 * interface. Insert and update share GetParameter, which fills all eight parameters including
 * @Lid. Both count as successful when PlugHelper.ExecuteNonQuery reports more than zero affected
 * rows. Delete and the single-row lookup build their SQL by appending the integer id to the text,
 * and the lookup copies the first row through GetInfoFromReader.
 */
using System;
using System.Linq;
using EvreTix.Model;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
public class SD_Game_SpaceLog:EvreTix.IDAL.ID_Game_SpaceLog
{
    /// <summary>
    /// 得到赛事发言过程数据
    /// </summary>
    /// <param name="GameSpaceLog"></param>
    /// <returns></returns>
    private SqlParameter[] GetParameter(M_Game_SpaceLog GameSpaceLog)
    {
        // LTitle is declared as NChar with size 10, and Lcontent as NText with no size.
        SqlParameter[] parameters = {
            new SqlParameter("@Lid",SqlDbType.Int,4),
            new SqlParameter("@LogType",SqlDbType.Int,4),
             new SqlParameter("@LTitle",SqlDbType.NChar,10),
             new SqlParameter("@Lcontent",SqlDbType.NText),
             new SqlParameter("@Mid",SqlDbType.Int,4),
             new SqlParameter("@Sid",SqlDbType.Int,4),
             new SqlParameter("@UserID",SqlDbType.Int,4),
             new SqlParameter("@Addtime",SqlDbType.DateTime,8)
        };
        // The insert reuses this array but never references @Lid, so that value has no effect
        // there. The update matches rows on it.
        parameters[0].Value = GameSpaceLog.Lid;
        parameters[1].Value = GameSpaceLog.LogType;
        parameters[2].Value = GameSpaceLog.LTitle;
        parameters[3].Value = GameSpaceLog.Lcontent;
        parameters[4].Value = GameSpaceLog.Mid;
        parameters[5].Value = GameSpaceLog.Sid;
        parameters[6].Value = GameSpaceLog.UserID;
        parameters[7].Value = GameSpaceLog.Addtime;
        return parameters;
    }
    private static M_Game_SpaceLog GetInfoFromReader(SqlDataReader rdr)
    {
        EvreTix.Model.M_Game_SpaceLog GameSpaceLog = new EvreTix.Model.M_Game_SpaceLog();
        GameSpaceLog.Lid = EvreTix.Common.DataConverter.CLng(rdr["Lid"]);
        GameSpaceLog.LogType = EvreTix.Common.DataConverter.CLng(rdr["LogType"]);
        GameSpaceLog.LTitle = rdr["LTitle"].ToString();
        GameSpaceLog.Lcontent = rdr["Lcontent"].ToString();
        GameSpaceLog.Mid = EvreTix.Common.DataConverter.CLng(rdr["Mid"]);
        GameSpaceLog.Sid = EvreTix.Common.DataConverter.CLng(rdr["Sid"]);
        GameSpaceLog.UserID = EvreTix.Common.DataConverter.CLng(rdr["UserID"]);
        // Addtime is set only when the column is not DBNull, so a null time leaves the model's
        // default in place. The other fields convert unconditionally.
        if (!(rdr["Addtime"] is DBNull)) GameSpaceLog.Addtime = Convert.ToDateTime(rdr["Addtime"]);
        // Closing here means the caller's using block disposes a reader that is already closed.
        rdr.Close();
        rdr.Dispose();
        return GameSpaceLog;
    }
    #region ID_Game_SpaceLog 成员
    /// <summary>
    /// 插入
    /// </summary>
    /// <param name="GameSpaceLog"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_SpaceLog.AddGameSpaceLog(EvreTix.Model.M_Game_SpaceLog GameSpaceLog)
    {
        string strsql = "insert into ZL_Game_SpaceLog (LogType,LTitle,Lcontent,Mid,Sid,UserID,Addtime)" +
                        "values (@LogType,@LTitle,@Lcontent,@Mid,@Sid,@UserID,@Addtime) ";
        SqlParameter[] parameters = GetParameter(GameSpaceLog);
        // The > 0 test turns the affected-row count into a bool: one inserted row gives 1 and
        // true, and 0 gives false.
        return PlugHelper.ExecuteNonQuery(CommandType.Text, strsql, parameters) > 0; 
    }
    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="Lid"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_SpaceLog.DeleteGameSpaceLogByLid(int Lid)
    {
        // Lid is an int, so the concatenated text holds only its number. For example, 12 gives
        // "where Lid=12".
        string strsql = "delete from ZL_Game_SpaceLog where Lid=" + Lid + "";
        return PlugHelper.ExecuteSql(strsql);
    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="GameSpaceLog"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_SpaceLog.UpdateGameSpaceLog(EvreTix.Model.M_Game_SpaceLog GameSpaceLog)
    {
        // Every column except Lid is overwritten, Addtime included. The model's Lid chooses the
        // row.
        string strsql = "Update ZL_Game_SpaceLog set LogType=@LogType,LTitle=@LTitle,Lcontent=@Lcontent," +
                        "Mid=@Mid,Sid=@Sid,UserID=@UserID,Addtime=@Addtime where Lid=@Lid";
        SqlParameter[] parameters = GetParameter(GameSpaceLog);
        return PlugHelper.ExecuteNonQuery(CommandType.Text, strsql, parameters) > 0; 
    }
    /// <summary>
    /// 调用记录法
    /// </summary>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_SpaceLog.GetGameSpaceLogAll()
    {
        string strsql = "select * from ZL_Game_SpaceLog";
        // Loads every row and column into one DataTable, with no parameters.
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    /// <summary>
    /// 通过id得到过程记录
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    EvreTix.Model.M_Game_SpaceLog EvreTix.IDAL.ID_Game_SpaceLog.GetGameSpaceLogById(int id)
    {
        // Uses the same integer-to-text pattern as the delete, so no parameters are passed.
        string strsql = "select * from ZL_Game_SpaceLog where Lid=" + id + "";
        using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strsql, null))
        {
            // On a miss, a new empty model is returned rather than null.
            if (dr.Read())
            {
                return GetInfoFromReader(dr);
            }
            else
            {
                return new M_Game_SpaceLog();
            }
        }
    }
    #endregion
}
}
