/*
 * Stores and reads game log rows in ZL_Game_Log through explicitly implemented ID_Game_Log
 * members, which are reachable only through an ID_Game_Log reference. Add and update fill typed
 * SqlParameter arrays by index from an M_Game_Log and return the bool from PlugHelper.ExecuteSql.
 * Delete and the per-game listing append an int directly into the SQL text. The single-row lookup
 * runs PlugHelper.ExecuteReader and maps the first row through GetInfoFromReader, which closes the
 * reader it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Has no fields, so an instance keeps no state between calls and each method works only from
	/// its arguments.
	/// </summary>
	public class SD_Game_Log:ID_Game_Log
	{

		public SD_Game_Log()
		{}

        private static SqlParameter[] GetParameters(EvreTix.Model.M_Game_Log log)
		{
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@Lid",SqlDbType.Int),
				new SqlParameter("@LogTitle",SqlDbType.NVarChar),
				new SqlParameter("@LogContent",SqlDbType.NVarChar),
				new SqlParameter("@LogType",SqlDbType.Int),
				new SqlParameter("@UserID",SqlDbType.Int),
				new SqlParameter("@GID",SqlDbType.Int),
				new SqlParameter("@CreateTime",SqlDbType.DateTime)};
			parameters[0].Value = log.Lid;
			parameters[1].Value = log.LogTitle;
			parameters[2].Value = log.LogContent;
			parameters[3].Value = log.LogType;
			parameters[4].Value = log.UserID;
			parameters[5].Value = log.Gid;
			parameters[6].Value = log.CreateTime;
			return parameters;
		}

        /// <summary>
        /// Maps only the row the reader is currently on, so the caller must call Read and get true
        /// first. Numeric columns go through DataConverter.CLng, CreateTime through CDate and text
        /// columns through ToString. The reader is closed before returning, so it cannot be
        /// advanced to a second row afterward.
        /// </summary>
        private static EvreTix.Model.M_Game_Log GetInfoFromReader(SqlDataReader rdr)
		{
            EvreTix.Model.M_Game_Log infoToPopulate = new EvreTix.Model.M_Game_Log();

			infoToPopulate.Lid =  EvreTix.Common.DataConverter.CLng(rdr["Lid"]);
			infoToPopulate.LogTitle = rdr["LogTitle"].ToString();
			infoToPopulate.LogContent = rdr["LogContent"].ToString();
			infoToPopulate.LogType =  EvreTix.Common.DataConverter.CLng(rdr["LogType"]);
			infoToPopulate.UserID =  EvreTix.Common.DataConverter.CLng(rdr["UserID"]);
			infoToPopulate.Gid =  EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
			infoToPopulate.CreateTime =  EvreTix.Common.DataConverter.CDate(rdr["CreateTime"]);
			rdr.Close();
			rdr.Dispose();
			return infoToPopulate;
		}

        #region ID_Game_Log 成员
        /// <summary>
        /// This is an explicit interface implementation, so the method cannot be called through an
        /// SD_Game_Log variable, only through ID_Game_Log.
        /// </summary>
        bool ID_Game_Log.AddLog(EvreTix.Model.M_Game_Log log)
        {
            // Lid is absent from the column list, so whatever Lid the model carries is not
            // written.
            string sqlText = @"insert into ZL_Game_Log(LogTitle,LogContent,LogType,UserID,GID,CreateTime)values(@LogTitle,@LogContent,@LogType,@UserID,@GID,@CreateTime)";

            SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@LogTitle",SqlDbType.NVarChar),
                    new SqlParameter("@LogContent",SqlDbType.NVarChar),
                    new SqlParameter("@LogType",SqlDbType.Int),
                    new SqlParameter("@UserID",SqlDbType.Int),
                    new SqlParameter("@GID",SqlDbType.Int),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime)
               };
            // Values are assigned by array index, so each index must match the declaration order
            // above; for example, index 4 is @GID and takes log.Gid.
            parameters[0].Value = log.LogTitle;
            parameters[1].Value = log.LogContent;
            parameters[2].Value = log.LogType;
            parameters[3].Value = log.UserID;
            parameters[4].Value = log.Gid;
            parameters[5].Value = log.CreateTime;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        bool ID_Game_Log.DelLog(int id)
        {
            // The int is appended into the text, so an id of 42 yields "delete from ZL_Game_Log
            // where Lid=42"; an id with no matching row deletes nothing.
            string sqlText = "delete from ZL_Game_Log where Lid=" + id + "";
            return PlugHelper.ExecuteSql(sqlText);
        }

        bool ID_Game_Log.UpdateLog(EvreTix.Model.M_Game_Log log)
        {
            // CreateTime is not in the set list, so the stored creation time stays as it was
            // whatever the model holds. The row is chosen by @Lid, which is bound last at index 5.
            string sqlText = @"update ZL_Game_Log set LogTitle=@LogTitle,LogContent=@LogContent,LogType=@LogType,UserID=@UserID,GID=@GID where Lid=@Lid";
            SqlParameter[] parameters = new SqlParameter[]
           {
              new SqlParameter("@LogTitle",SqlDbType.NVarChar),
              new SqlParameter("@LogContent",SqlDbType.NVarChar),
              new SqlParameter("@LogType",SqlDbType.Int),
              new SqlParameter("@UserID",SqlDbType.Int),
              new SqlParameter("@GID",SqlDbType.Int),
              new SqlParameter("@Lid",SqlDbType.Int)
           };
            parameters[0].Value = log.LogTitle;
            parameters[1].Value = log.LogContent;
            parameters[2].Value = log.LogType;
            parameters[3].Value = log.UserID;
            parameters[4].Value = log.Gid;
            parameters[5].Value = log.Lid;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        EvreTix.Model.M_Game_Log ID_Game_Log.GetGameLogById(int id)
        {
            string sqlText = "select * from ZL_Game_Log where Lid=@Lid";
            SqlParameter[] parameters = new SqlParameter[]
          {
              new SqlParameter("@Lid",SqlDbType.Int)

          };
            parameters[0].Value = id;
            // Only the first row is read. When none matches, a newly constructed M_Game_Log is
            // returned instead of null, so callers detect a missing log by its fields, not by a
            // null check.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlText, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_Game_Log();
            }
        }

        DataTable ID_Game_Log.GetGameLogAll(int gid)
        {
            // gid is appended as text, so a gid of 7 gives "where Gid=7". The null argument means
            // no parameters are sent, and every matching row comes back in one DataTable.
            string sqlText = "select * from ZL_Game_Log where Gid=" + gid + "";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlText, null);
        }
        #endregion
    }
}
