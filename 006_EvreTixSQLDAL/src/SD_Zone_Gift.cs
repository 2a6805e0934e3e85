/*
 * Inserts, updates, deletes and queries dbo.ZL_Zone_Gift through public ID_Zone_Gift members,
 * converting M_Zone_Gift objects with GetParameters and converting rows back with
 * GetInfoFromReader. The insert runs a batch ending in select @@IDENTITY and returns that value
 * through PlugHelper.ObjectToInt32. Update and delete return the result of PlugHelper.ExecuteSql.
 * SelectWhere assembles its SELECT from column, filter and order text supplied by the caller.
 * GetInfoFromDataTable maps the first row of a table that is already loaded.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
/// <summary>
/// The members are public rather than explicit, so they can be called directly on an SD_Zone_Gift
/// variable.
/// </summary>
public class SD_Zone_Gift : EvreTix.IDAL.ID_Zone_Gift
{

    public SD_Zone_Gift()
    { }

    #region ID_Zone_Gift 成员


    public int GetInsert(EvreTix.Model.M_Zone_Gift zonegift)
    {
        // @@IDENTITY returns the last identity value created in the session, including any created
        // by triggers. That value is what ObjectToInt32 converts and returns.
        string strSql = "INSERT INTO [dbo].[ZL_Zone_Gift] ([PID],[GiftUserID],[AcceptedUserID],[GiftTime],[GiftContent]) VALUES (@PID,@GiftUserID,@AcceptedUserID,@GiftTime,@GiftContent);select @@IDENTITY";
        // The shared array includes @GID, which the insert text never references, so the model's
        // GID has no effect here.
        SqlParameter[] parameters = GetParameters(zonegift);
        return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
    }


    public bool GetUpdate(EvreTix.Model.M_Zone_Gift zonegift)
    {
        // The model's GID picks the row, and the other five columns are overwritten.
        string strSql = "UPDATE [dbo].[ZL_Zone_Gift] SET [PID] = @PID,[GiftUserID] = @GiftUserID,[AcceptedUserID] = @AcceptedUserID,[GiftTime] = @GiftTime,[GiftContent] = @GiftContent WHERE [GID] = @GID";
        SqlParameter[] parameters = GetParameters(zonegift);
        return PlugHelper.ExecuteSql(strSql, parameters);
    }


    /// <summary>
    /// Deletes by GID, the same key that GetSelect and GetUpdate use.
    /// </summary>
    public bool DeleteByGroupID(int GID)
    {
        string strSql = "DELETE FROM [dbo].[ZL_Zone_Gift] WHERE [GID] = @GID";
        SqlParameter[] parameters = {
					new SqlParameter("@GID",SqlDbType.Int,4)};
        parameters[0].Value = GID;
        return PlugHelper.ExecuteSql(strSql, parameters);
    }


    public EvreTix.Model.M_Zone_Gift GetSelect(int GID)
    {
        string strSql = "SELECT [GID],[PID],[GiftUserID],[AcceptedUserID],[GiftTime],[GiftContent] FROM [dbo].[ZL_Zone_Gift] WHERE [GID] = @GID";
        SqlParameter[] parameters = {
					new SqlParameter("@GID",SqlDbType.Int,4)};
        parameters[0].Value = GID;
        using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
        {
            // On a miss, a new empty model is returned instead of null.
            if (dr.Read())
            {
                return GetInfoFromReader(dr);
            }
            else
            {
                return new EvreTix.Model.M_Zone_Gift();
            }
        }
    }


    public System.Data.DataTable Select_All()
    {
        string strSql = "SELECT [GID],[PID],[GiftUserID],[AcceptedUserID],[GiftTime],[GiftContent] FROM [dbo].[ZL_Zone_Gift]";
        return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
    }


    public System.Data.DataTable SelectWhere(string select, string where, string order)
    {
        // The arguments are SQL fragments placed verbatim. For example, "GID,PID", "PID=3" and
        // "GiftTime desc" produce "SELECT GID,PID FROM [dbo].[ZL_Zone_Gift]  where PID=3 order by
        // GiftTime desc".
        string strSql = "SELECT " + select + " FROM [dbo].[ZL_Zone_Gift] ";
        // The WHERE and ORDER BY clauses are added only when their text is neither null nor empty.
        if (!string.IsNullOrEmpty(where))
        {
            strSql += " where " + where;
        }
        if (!string.IsNullOrEmpty(order))
        {
            strSql += " order by " + order;
        }
        return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
    }




    #endregion
    #region 私有方法

    private static SqlParameter[] GetParameters(EvreTix.Model.M_Zone_Gift Zone_Giftinfo)
    {
        // GiftContent is declared as NVarChar with size 1000. GiftTime needs no size because
        // DateTime has a fixed width.
        SqlParameter[] parameters = {
					new SqlParameter("@GID", SqlDbType.Int,4),
					new SqlParameter("@PID", SqlDbType.Int,4),
					new SqlParameter("@GiftUserID", SqlDbType.Int,4),
					new SqlParameter("@AcceptedUserID", SqlDbType.Int,4),
					new SqlParameter("@GiftTime", SqlDbType.DateTime),
					new SqlParameter("@GiftContent", SqlDbType.NVarChar,1000)};
        parameters[0].Value = Zone_Giftinfo.GID;
        parameters[1].Value = Zone_Giftinfo.PID;
        parameters[2].Value = Zone_Giftinfo.GiftUserID;
        parameters[3].Value = Zone_Giftinfo.AcceptedUserID;
        parameters[4].Value = Zone_Giftinfo.GiftTime;
        parameters[5].Value = Zone_Giftinfo.GiftContent;
        return parameters;
    }

    private static EvreTix.Model.M_Zone_Gift GetInfoFromReader(SqlDataReader rdr)
    {
        EvreTix.Model.M_Zone_Gift Zone_Giftinfo = new EvreTix.Model.M_Zone_Gift();
        // Each column is turned into text first and then converted by CLng or CDate, so a DBNull
        // value reaches them as an empty string.
        Zone_Giftinfo.GID = EvreTix.Common.DataConverter.CLng(rdr["GID"].ToString());
        Zone_Giftinfo.PID = EvreTix.Common.DataConverter.CLng(rdr["PID"].ToString());
        Zone_Giftinfo.GiftUserID = EvreTix.Common.DataConverter.CLng(rdr["GiftUserID"].ToString());
        Zone_Giftinfo.AcceptedUserID = EvreTix.Common.DataConverter.CLng(rdr["AcceptedUserID"].ToString());
        Zone_Giftinfo.GiftTime = EvreTix.Common.DataConverter.CDate(rdr["GiftTime"].ToString());
        Zone_Giftinfo.GiftContent = rdr["GiftContent"].ToString();
        // Closing here means the caller's using block disposes a reader that is already closed.
        rdr.Close();
        rdr.Dispose();
        return Zone_Giftinfo;
    }

    private static EvreTix.Model.M_Zone_Gift GetInfoFromDataTable(DataTable Rowsinfo)
    {
        EvreTix.Model.M_Zone_Gift Zone_Giftinfo = new EvreTix.Model.M_Zone_Gift();
        // An empty table returns a new model with default fields. Otherwise only row 0 is read,
        // and any further rows are ignored.
        if (Rowsinfo.Rows.Count > 0)
        {
            Zone_Giftinfo.GID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
            Zone_Giftinfo.PID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["PID"].ToString());
            Zone_Giftinfo.GiftUserID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["GiftUserID"].ToString());
            Zone_Giftinfo.AcceptedUserID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["AcceptedUserID"].ToString());
            Zone_Giftinfo.GiftTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["GiftTime"].ToString());
            Zone_Giftinfo.GiftContent = Rowsinfo.Rows[0]["GiftContent"].ToString();
        }
        return Zone_Giftinfo;
    }

    #endregion
}
}
