/*
 * Adds, updates and deletes rows of ZL_Game_Online through the explicit ID_Game_Online interface,
 * turning an M_Game_Online into SqlParameters and passing the SQL to PlugHelper.ExecuteSql. Add,
 * delete and update each build their own parameter array. GetParameters and GetInfoFromReader hold
 * the full column-to-field mapping for the same table, Oid included. Nothing is kept between
 * calls.
 */
using System;
using System.Linq;
using EvreTix.Model;
using System.Data.SqlClient;
using System.Data;

namespace EvreTix.SQLDAL
{
public class SD_Game_Online :EvreTix.IDAL.ID_Game_Online
{
    public SD_Game_Online()
    { }

    #region ID_Game_Online 成员
    /// <summary>
    /// Maps all seven fields in table order, with Oid first. The insert and update below declare
    /// arrays whose indexes differ from this one.
    /// </summary>
    private static SqlParameter[] GetParameters(M_Game_Online Online)
    {
        SqlParameter[] parameters = {
            new SqlParameter("@Oid",SqlDbType.Int),
            new SqlParameter("@Gid",SqlDbType.Int),
            new SqlParameter("@Mid",SqlDbType.Int),
             new SqlParameter("@UserID",SqlDbType.Int),
             new SqlParameter("@OnlineTime",SqlDbType.DateTime),
             new SqlParameter("@Location",SqlDbType.NVarChar),
            new SqlParameter("@InTime",SqlDbType.DateTime)
        };
        parameters[0].Value = Online.Oid;
        parameters[1].Value = Online.Gid;
        parameters[2].Value = Online.Mid;
        parameters[3].Value = Online.UserID;
        parameters[4].Value = Online.OnlineTime;
        parameters[5].Value = Online.Location;
        parameters[6].Value = Online.InTime;
        return parameters;
    }
    /// <summary>
    /// Expects the reader to be positioned on a row already by Read(). Because it closes the
    /// reader, only one row can be taken from each reader.
    /// </summary>
    private static M_Game_Online GetInfoFromReader(SqlDataReader rdr)
    {
        EvreTix.Model.M_Game_Online Online = new EvreTix.Model.M_Game_Online();
        Online.Oid = EvreTix.Common.DataConverter.CLng(rdr["Oid"]);
        Online.Gid = EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
        Online.Mid = EvreTix.Common.DataConverter.CLng(rdr["Mid"]);
        Online.UserID = EvreTix.Common.DataConverter.CLng(rdr["UserID"]);
        Online.OnlineTime = EvreTix.Common.DataConverter.CDate(rdr["OnlineTime"]);
        // Location uses ToString, so DBNull arrives as an empty string. Both date columns go
        // through CDate.
        Online.Location = rdr["Location"].ToString();
        Online.InTime = EvreTix.Common.DataConverter.CDate(rdr["InTime"]);
        rdr.Close();
        rdr.Dispose();
        return Online;
    }
    /// <summary>
    /// 新增在线人数列表
    /// </summary>
    /// <param name="Online"></param>
    /// <returns></returns>
    bool EvreTix.IDAL.ID_Game_Online.AddGameOnline(EvreTix.Model.M_Game_Online Online)
    {
        // Oid is not listed, so the insert does not set it. The six parameters match the six
        // columns in order.
        string strsql = "insert into ZL_Game_Online(Gid,Mid,UserID,OnlineTime,Location,InTime)"
        + "values(@Gid,@Mid,@UserID,@OnlineTime,@Location,@InTime)";
        SqlParameter[] parameters =
        {
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Mid",SqlDbType.Int),
                    new SqlParameter("@UserID",SqlDbType.Int),
                    new SqlParameter("@OnlineTime",SqlDbType.DateTime),
                    new SqlParameter("@Location",SqlDbType.NVarChar),
                    new SqlParameter("@InTime",SqlDbType.DateTime)
            };
        // Index 0 here is Gid, not Oid as in GetParameters, so these indexes must follow the local
        // array.
        parameters[0].Value =Online.Gid;
        parameters[1].Value = Online.Mid;
        parameters[2].Value = Online.UserID;
        parameters[3].Value = Online.OnlineTime;
        parameters[4].Value = Online.Location;
        parameters[5].Value = Online.InTime;
        return PlugHelper.ExecuteSql(strsql, parameters);
    }
    bool EvreTix.IDAL.ID_Game_Online.delGameOnline(int id)
    {
        string strSql = "Delete from ZL_Game_Online where Oid=@ID";
        SqlParameter[] parameters = {
					new SqlParameter("@ID",SqlDbType.Int,4)};
        parameters[0].Value = id;
        return PlugHelper.ExecuteSql(strSql, parameters);
    }
    bool EvreTix.IDAL.ID_Game_Online.UpdateGameOnline(EvreTix.Model.M_Game_Online Online)
    {
        // Neither Oid nor UserID appears in the SET list, so the stored UserID stays unchanged.
        // Oid is used only in the WHERE clause to pick the row.
        string strsql = "update ZL_Game_Online set Gid=@Gid,Mid=@Mid,OnlineTime=@OnlineTime,Location=@Location,"
                       +"InTime=@InTime where Oid=@Oid";
        SqlParameter[] parameters = {
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Mid",SqlDbType.Int),
                    new SqlParameter("@UserID",SqlDbType.Int),
                    new SqlParameter("@OnlineTime",SqlDbType.DateTime),
                    new SqlParameter("@Location",SqlDbType.NVarChar),
                    new SqlParameter("@InTime",SqlDbType.DateTime),
                    new SqlParameter("@Oid",SqlDbType.Int)

            };
        parameters[0].Value = Online.Gid;
        parameters[1].Value = Online.Mid;
        parameters[2].Value = Online.UserID;
        parameters[3].Value = Online.OnlineTime;
        parameters[4].Value = Online.Location;
        parameters[5].Value = Online.InTime;
        // @Oid sits last, at index 6, and is the value the WHERE clause matches.
        parameters[6].Value = Online.Oid;
        return PlugHelper.ExecuteSql(strsql, parameters);
    }
    #endregion
}
}
