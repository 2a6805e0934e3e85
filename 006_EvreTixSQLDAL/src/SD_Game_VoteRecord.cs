/*
 * Reads, writes and counts rows of ZL_Game_VoteRecord for the explicit ID_Game_VoteRecord
 * interface. Insert and update share GetParameters and treat more than zero affected rows as
 * success. Delete and the query methods append integer ids directly into the SQL text. Two query
 * methods tally votes for a vid: one groups by SelectOption to count each option, and the other
 * counts the rows whose SelectOption equals a given number.
 */
using System;
using System.Linq;
using EvreTix.Model;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
public class SD_Game_VoteRecord : EvreTix.IDAL.ID_Game_VoteRecord
{
    public SD_Game_VoteRecord()
    { }
    #region ID_Game_VoteRecord 成员
    /// <summary>
    /// 私有方法，建立sqlparameter
    /// </summary>
    /// <param name="GMVoteRecord"></param>
    /// <returns></returns>
    private SqlParameter[] GetParameters(M_Game_VoteRecord GMVoteRecord)
    {
        // RContent is declared with size 2000 and SelectOption with size 255. @Rid is included so
        // one array serves both the insert, which never references it, and the update, which
        // matches on it.
        SqlParameter[] parameters = { 
               new SqlParameter("@Rid",SqlDbType.Int,4),
               new SqlParameter("@Mid",SqlDbType.Int,4),
               new SqlParameter("@Vid",SqlDbType.Int,4),
               new SqlParameter("@UserID",SqlDbType.Int,4),
               new SqlParameter("@RContent",SqlDbType.NVarChar,2000),
               new SqlParameter("@SelectOption",SqlDbType.NVarChar,255),
               new SqlParameter("@RTime",SqlDbType.DateTime,8)

        };
        parameters[0].Value = GMVoteRecord.Rid;
        parameters[1].Value = GMVoteRecord.Mid;
        parameters[2].Value = GMVoteRecord.Vid;
        parameters[3].Value = GMVoteRecord.UserID;
        parameters[4].Value = GMVoteRecord.RContent;
        parameters[5].Value = GMVoteRecord.SelectOption;
        parameters[6].Value = GMVoteRecord.RTime;
        return parameters;
    }
    /// <summary>
    /// 私有方法
    /// </summary>
    /// <param name="reader"></param>
    /// <returns></returns>
    private M_Game_VoteRecord GetVoteRecord(SqlDataReader reader)
    {
        EvreTix.Model.M_Game_VoteRecord GMVoteRecord = new EvreTix.Model.M_Game_VoteRecord();
        GMVoteRecord.Rid = EvreTix.Common.DataConverter.CLng(reader["Rid"]);
        GMVoteRecord.Mid = EvreTix.Common.DataConverter.CLng(reader["Mid"]);
        // Vid uses Convert.ToInt32 instead of CLng, so a DBNull Vid throws InvalidCastException.
        GMVoteRecord.Vid = Convert.ToInt32(reader["Vid"]);
        GMVoteRecord.UserID = EvreTix.Common.DataConverter.CLng(reader["UserID"]);
        GMVoteRecord.RContent = reader["RContent"].ToString();
        GMVoteRecord.SelectOption =reader["SelectOption"].ToString();
        GMVoteRecord.RTime = EvreTix.Common.DataConverter.CDate(reader["RTime"]);
        // The reader is closed before returning, so only the current row is used.
        reader.Close();
        reader.Dispose();
        return GMVoteRecord;

    }
    /// <summary>
    /// 增加参赛选民
    /// </summary>
    /// <param name="GameVoteRecord"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_VoteRecord.AddGameVoteRecord(EvreTix.Model.M_Game_VoteRecord GameVoteRecord)
    {
        string strsql = "insert into ZL_Game_VoteRecord (Mid,Vid,UserID,RContent,SelectOption,RTime)"
            + " values(@Mid,@Vid,@UserID,@RContent,@SelectOption,@RTime)";
        SqlParameter[] parameters = GetParameters(GameVoteRecord);
        // An affected-row count above zero means the record was added.
        return PlugHelper.ExecuteNonQuery(CommandType.Text, strsql, parameters) > 0;
    }
    /// <summary>
    /// 修改选民记录
    /// </summary>
    /// <param name="GameVoteRecord"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_VoteRecord.UpdateGameVoteRecord(EvreTix.Model.M_Game_VoteRecord GameVoteRecord)
    {
        // All six data columns are rewritten, and the model's Rid selects the row.
        string strsql = "update ZL_Game_VoteRecord set Mid=@Mid,Vid=@Vid,UserID=@UserID,RContent=@RContent,SelectOption=@SelectOption,RTime=@RTime "
            +" where Rid=@Rid";
        SqlParameter[] parameters = GetParameters(GameVoteRecord);
        return PlugHelper.ExecuteNonQuery(CommandType.Text, strsql, parameters) > 0;
    }
    /// <summary>
    /// 删除选民记录
    /// </summary>
    /// <param name="Rid"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_VoteRecord.DeleteGameVoteRecord(int Rid)
    {
        // The int Rid is appended as digits, and the result comes from PlugHelper.ExecuteSql.
        string strsql = "delete from ZL_Game_VoteRecord where Rid=" + Rid + "";
        return PlugHelper.ExecuteSql(strsql);
    }
    /// <summary>
    /// 调拓记录信息
    /// </summary>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_VoteRecord.GetGameVoteRecordAll()
    {
        string strsql = "select * from ZL_Game_VoteRecord ";
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    /// <summary>
    /// 根据赛事获取选民主数
    /// </summary>
    /// <param name="vid"></param>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_VoteRecord.GetGameVoteRecordCount(int vid)
    {
        // Returns every matching row rather than a number. A count comes from Rows.Count; for
        // example, three records for the vid give 3.
        string strsql="select* from ZL_Game_VoteRecord where vid="+vid+"";
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    /// <summary>
    /// 根据赛事获取选民进行修改
    /// </summary>
    /// <param name="Rid"></param>
    /// <returns></returns>
    EvreTix.Model.M_Game_VoteRecord EvreTix.IDAL.ID_Game_VoteRecord.GetGameVoteRecordByRid(int Rid)
    {
        string strsql = "select * from ZL_Game_VoteRecord where Rid=" + Rid + "";
        using (SqlDataReader dr =PlugHelper.ExecuteReader(CommandType.Text, strsql, null))
        {
            // A missing Rid yields a new empty model, not null.
            if (dr.Read())
            {
                return GetVoteRecord(dr);
            }
            else
            {
                return new M_Game_VoteRecord();
            }
        }
    }
    /// <summary>
    /// 根据统计选中的选项
    /// </summary>
    /// <param name="vid"></param>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_VoteRecord.GetGameVoteRecord(int vid)
    {
        // Groups by SelectOption and counts each group, giving one row per option. For example,
        // records with options 1, 1 and 2 give the rows (1, 2) and (2, 1), with the count under
        // spCount.
        string strsql = "select  DISTINCT SelectOption,COUNT(SelectOption) AS spCount " +
                        " from ZL_Game_VoteRecord where vid=" + vid + "GROUP BY SelectOption";
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    /// <summary>
    /// 按投票数
    /// </summary>
    /// <param name="vid"></param>
    /// <param name="sid"></param>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_VoteRecord.GetGameVoteRecord(int vid, int sid)
    {
        // sid is wrapped in quotes because SelectOption is compared as text. For example, vid 4
        // and sid 2 count the rows where SelectOption is '2'. COUNT(*) without GROUP BY always
        // returns exactly one row, even when the count is 0.
        string strsql = "select COUNT(*) AS spCount " +
                      " from ZL_Game_VoteRecord where vid=" + vid + " and SelectOption='" + sid + "'";
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    #endregion
}
}
