/*
 * Writes ZL_Game_Space rows from M_Game_Space models through PlugHelper, offering add, update and
 * delete only through the ID_Game_Space interface. Add and update share GetParameter, which binds
 * all twelve fields, and report success when at least one row is affected. Delete instead puts Sid
 * straight into the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
	/// <summary>
	/// SD_Game_Space 的摘要说明
	/// </summary>
    public class SD_Game_Space : ID_Game_Space
    {
		/// <summary>
		/// An instance method that binds twelve values in a fixed order, 0 to 11, which must stay
		/// in step with the assignments below. Sfunction is sent as NText, so it has no declared
		/// length.
		/// </summary>
		private SqlParameter[] GetParameter(M_Game_Space GameSpace)
		{
			SqlParameter[] parameters ={
										 new SqlParameter("@Sid",SqlDbType.Int,4),
								         new SqlParameter("@SpaceClass",SqlDbType.Int,4),
								         new SqlParameter("@Gid",SqlDbType.Int,4),
								         new SqlParameter("@Sfunction",SqlDbType.NText),
								         new SqlParameter("@Stemplate",SqlDbType.Int,4),
								         new SqlParameter("@Dress",SqlDbType.Int,4),
								         new SqlParameter("@UserDress",SqlDbType.Int,16),
								         new SqlParameter("@MasterID",SqlDbType.Int,4),
								         new SqlParameter("@ReadPassword",SqlDbType.NVarChar,50),
								         new SqlParameter("@ManagePassword",SqlDbType.NVarChar,50),
								         new SqlParameter("@SpaceConfig",SqlDbType.NVarChar,2000),
								         new SqlParameter("@CreateTime",SqlDbType.DateTime,8)
									 };
			parameters[0].Value = GameSpace.Sid;
			parameters[1].Value = GameSpace.SpaceClass;
			parameters[2].Value = GameSpace.Gid;
			parameters[3].Value = GameSpace.Sfunction;
			parameters[4].Value = GameSpace.Stemplate;
			parameters[5].Value = GameSpace.Dress;
			parameters[6].Value = GameSpace.UserDress;
			parameters[7].Value = GameSpace.MasterID;
			parameters[8].Value = GameSpace.ReadPassword;
			parameters[9].Value = GameSpace.ManagePassword;
			parameters[10].Value = GameSpace.SpaceConfig;
			parameters[11].Value = GameSpace.CreateTime;
			return parameters;
		}
    #region ID_Game_Space 成员

    /// <summary>
    /// Sid is bound but not named, so the model's Sid takes no part in the insert. The method
    /// returns true only when ExecuteNonQuery reports more than zero affected rows.
    /// </summary>
    bool ID_Game_Space.AddGameSpace(M_Game_Space GameSpace)
    {
		string sql="insert into ZL_Game_Space "+ 
		" (SpaceClass,Gid,Sfunction,Stemplate,Dress,UserDress,MasterID,ReadPassword," +
		"ManagePassword,SpaceConfig,CreateTime)"+
		"values "+
		"(@SpaceClass,@Gid,@Sfunction,@Stemplate,@Dress,@UserDress,@MasterID,@ReadPassword,"+
		"@ManagePassword,@SpaceConfig,@CreateTime)  ";
		SqlParameter[] parameters = GetParameter(GameSpace);
		return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0;

    }

    /// <summary>
    /// Rewrites every column except Sid on the row matching the model's Sid. It returns false when
    /// no row has that Sid, because the affected count is then 0.
    /// </summary>
    bool ID_Game_Space.UpdateGameSpace(M_Game_Space GameSpace)
    {
    	string sql="update ZL_Game_Space set SpaceClass=@SpaceClass,"+
			"Gid=@Gid,"+
			"Sfunction=@Sfunction,"+
			"Stemplate=@Stemplate,"+
			"Dress=@Dress,"+
			"UserDress=@UserDress,"+
			"MasterID=@MasterID,"+
			"ReadPassword=@ReadPassword,"+
			"ManagePassword=@ManagePassword,"+
			"SpaceConfig=@SpaceConfig,"+
			"CreateTime=@CreateTime"+
			 " where Sid=@Sid ";
			SqlParameter[] parameters = GetParameter(GameSpace);
		 return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parameters) > 0;
    }

    /// <summary>
    /// Sid is placed into the statement text as an integer. For example, 12 gives delete from
    /// ZL_Game_Space where Sid=12.
    /// </summary>
    bool ID_Game_Space.DeleteGameSpace(int Sid)
    {
        string  sql="delete from ZL_Game_Space where Sid="+Sid;
        return PlugHelper.ExecuteSql(sql);
    }

    #endregion
    }
    

}
