/*
 * Reads and writes rows of ZL_Game_Finance for the ID_Game_Finance interface, turning
 * M_Game_Finance objects into SqlParameters and turning reader rows back into models. Each
 * interface method builds its own SQL text and parameter array and hands both to PlugHelper, which
 * runs the command. The bool results are whatever PlugHelper.ExistsSql or PlugHelper.ExecuteSql
 * report. The single-row lookup reads one row through GetInfoFromReader, which copies the columns
 * into a new model and closes the reader itself. The class holds no fields, so every call stands
 * on its own.
 */
using System;
using System.Linq;
using EvreTix.Model;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
/// <summary>
/// The interface members are implemented explicitly, so they can only be called through an
/// ID_Game_Finance reference, not through an SD_Game_Finance variable.
/// </summary>
public class SD_Game_Finance : EvreTix.IDAL.ID_Game_Finance
{
    public SD_Game_Finance()
    { }
    #region ID_Game_Finance 成员
    /// <summary>
    ///  私有方式，得到SqlParameter
    /// </summary>
    /// <param name="finance"></param>
    /// <returns></returns>
    private static SqlParameter[] GetParameters(M_Game_Finance finance)
    {
        // Builds all eight parameters, including @FinanceId and @CreateTime, in model field order.
        // The interface methods in this class declare their own arrays instead, so a column change
        // has to be made in each place.
        SqlParameter[] parameters = { 
                     new SqlParameter("@FinanceId",SqlDbType.Int),
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Sid",SqlDbType.Int),
                    new SqlParameter("@Uid",SqlDbType.Int),
                    new SqlParameter("@LTitle",SqlDbType.NVarChar),
                    new SqlParameter("@FinanContent",SqlDbType.NVarChar),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime),
                    new SqlParameter("@IsAuditing",SqlDbType.Int)
        };
        // Values are assigned by index, so this order must match the array above. If the array
        // were reordered, Gid's value could land under @FinanceId.
        parameters[0].Value = finance.FinanceId;
        parameters[1].Value = finance.Gid;
        parameters[2].Value = finance.Sid;
        parameters[3].Value = finance.Uid;
        parameters[4].Value = finance.LTitle;
        parameters[5].Value = finance.FinanContent;
        parameters[6].Value = finance.CreateTime;
        parameters[7].Value = finance.IsAuditing;
        return parameters;
    }
    /// <summary>
    /// 赋值
    /// </summary>
    /// <param name="rdr"></param>
    /// <returns></returns>
    private static M_Game_Finance GetInfoFromReader(SqlDataReader rdr)
    {
        EvreTix.Model.M_Game_Finance finance = new EvreTix.Model.M_Game_Finance();
        // CLng converts each id column to the model's type. The text columns use ToString, so a
        // DBNull value becomes an empty string, not null.
        finance.FinanceId = EvreTix.Common.DataConverter.CLng(rdr["FinanceId"]);
        finance.Gid = EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
        finance.Sid = EvreTix.Common.DataConverter.CLng(rdr["Sid"]);
        finance.Uid = EvreTix.Common.DataConverter.CLng(rdr["Uid"]);
        finance.LTitle = rdr["LTitle"].ToString();
        finance.FinanContent = rdr["FinanContent"].ToString();
        finance.CreateTime = EvreTix.Common.DataConverter.CDate(rdr["CreateTime"]);
        finance.IsAuditing = EvreTix.Common.DataConverter.CLng(rdr["IsAuditing"]);
        // The reader is closed here, so the caller must already have called Read() once and must
        // not read any further rows. The caller's using block then disposes a reader that is
        // already closed.
        rdr.Close();
        rdr.Dispose();
        return finance;
    }
    /// <summary>
    /// 新增赛事财务公开信息
    /// </summary>
    /// <param name="finance"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_Finance.AddGameFinance(EvreTix.Model.M_Game_Finance finance)
    {
        // FinanceId is not in the column list or the parameters, so this insert never sets it.
        string strsql = "insert into ZL_Game_Finance(Gid,Sid,Uid,LTitle,FinanContent,CreateTime,IsAuditing)"
            + "values(@Gid,@Sid,@Uid,@LTitle,@FinanContent,@CreateTime,@IsAuditing)";
        SqlParameter[] parameters = {
                          
                          new SqlParameter("@Gid",SqlDbType.Int),
                          new SqlParameter("@Sid",SqlDbType.Int),
                          new SqlParameter("@Uid",SqlDbType.Int),
                          new SqlParameter("@LTitle",SqlDbType.NVarChar),
                          new SqlParameter("@FinanContent",SqlDbType.NVarChar),
                          new SqlParameter("@CreateTime",SqlDbType.DateTime),
                          new SqlParameter("@IsAuditing",SqlDbType.Int)
            };
        // Indexes 0 to 6 follow the local array, which starts at @Gid, not the order used in
        // GetParameters.
        parameters[0].Value = finance.Gid;
        parameters[1].Value = finance.Sid;
        parameters[2].Value = finance.Uid;
        parameters[3].Value = finance.LTitle;
        parameters[4].Value = finance.FinanContent;
        parameters[5].Value = finance.CreateTime;
        parameters[6].Value = finance.IsAuditing;
        // The bool passed back is the result of PlugHelper.ExistsSql for this insert.
        return PlugHelper.ExistsSql(strsql, parameters);
    }
    bool EvreTix.IDAL.ID_Game_Finance.delGameFinance(int id)
    {
        // Deletes the rows whose FinanceId equals id. The result comes from PlugHelper.ExecuteSql.
        string strSql = "Delete from ZL_Game_Finance where FinanceId=@ID";
        SqlParameter[] parameters = {
					new SqlParameter("@ID",SqlDbType.Int,4)};
        parameters[0].Value = id;
        return PlugHelper.ExecuteSql(strSql, parameters);
    }
    /// <summary>
    /// 对赛事财务状况修改
    /// </summary>
    /// <param name="finance"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_Finance.UpdateGameFinance(EvreTix.Model.M_Game_Finance finance)
    {
        // CreateTime is not in the SET list, so an update keeps the stored time whatever the model
        // holds. @FinanceId selects the row.
        string strsql = "update ZL_Game_Finance set Gid=@Gid,Sid=@Sid,Uid=@Uid,LTitle=@LTitle,FinanContent=@FinanContent,IsAuditing=@IsAuditing where FinanceId=@FinanceId";

        SqlParameter[] parameters = {
                          
                          new SqlParameter("@Gid",SqlDbType.Int),
                          new SqlParameter("@Sid",SqlDbType.Int),
                          new SqlParameter("@Uid",SqlDbType.Int),
                          new SqlParameter("@LTitle",SqlDbType.NVarChar),
                          new SqlParameter("@FinanContent",SqlDbType.NVarChar),
                          new SqlParameter("@IsAuditing",SqlDbType.Int),
                          new SqlParameter("@FinanceId",SqlDbType.Int)
            };
        parameters[0].Value = finance.Gid;
        parameters[1].Value = finance.Sid;
        parameters[2].Value = finance.Uid;
        parameters[3].Value = finance.LTitle;
        parameters[4].Value = finance.FinanContent;
        parameters[5].Value = finance.IsAuditing;
        parameters[6].Value = finance.FinanceId;
        return PlugHelper.ExistsSql(strsql, parameters);
    }
    /// <summary>
    /// 获取公开信息表
    /// </summary>
    /// <returns></returns>
    DataTable EvreTix.IDAL.ID_Game_Finance.GetGameFinanceAll()
    {
        string strsql = "select * from ZL_Game_Finance";
        // Null is passed because the query has no parameters. The whole table is loaded into
        // memory, so the result grows with the row count.
        return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
    }
    /// <summary>
    /// 按id获取赛事财务
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    EvreTix.Model.M_Game_Finance EvreTix.IDAL.ID_Game_Finance.GetGameFinanceById(int id)
    {
        string strsql = "select * from ZL_Game_Finance where FinanceId=@Id";
        SqlParameter[] parameters = {
                 new SqlParameter("@Id",SqlDbType.Int)
            };
        parameters[0].Value = id;
        using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strsql, parameters))
        {
            // When no row matches, a new empty model is returned instead of null, so a null check
            // cannot detect a miss.
            if (dr.Read())
            {
                return GetInfoFromReader(dr);
            }
            else
            {
                return new EvreTix.Model.M_Game_Finance();
            }
        }
    }
    /// <summary>
    /// 审核财务状况
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_Finance.UpdaeGameFIsAudtitng(int id)
    {
        // Sets IsAuditing to the fixed value 1 without reading a model. For example, id 7 marks
        // row 7 whatever its previous value was.
        string strsql = "update ZL_Game_Finance set IsAuditing=1 where FinanceId=@FinanceId";
        SqlParameter[] parameters = {
                new SqlParameter("@FinanceId",SqlDbType.Int)
            };
        parameters[0].Value = id;
        return PlugHelper.ExecuteSql(strsql, parameters);
    }
    #endregion
}
}
