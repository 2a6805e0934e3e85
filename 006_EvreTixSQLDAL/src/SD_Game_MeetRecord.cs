/*
 * Persists meeting records in ZL_Game_MeetRecord through explicit ID_Game_MeetRecord members.
 * Insert, update and delete bind typed SqlParameter arrays and return the bool from
 * PlugHelper.ExecuteSql. The full listing and the per-user listing return DataTables from
 * PlugHelper.ExecuteTable. The single lookup maps the first reader row through GetInfoFromReader,
 * which closes that reader. The lookups by MRID and UserID append an int into the SQL text, while
 * the delete binds its id as a parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	public class SD_Game_MeetRecord:ID_Game_MeetRecord
	{
		public SD_Game_MeetRecord()
		{}
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Game_MeetRecord meet)
		{
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@MRID",SqlDbType.Int),
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@Mid",SqlDbType.Int),
				new SqlParameter("@UserID",SqlDbType.Int),
				new SqlParameter("@MRContent",SqlDbType.NVarChar),
				new SqlParameter("@MRtime",SqlDbType.DateTime)};
			parameters[0].Value = meet.MRID;
			parameters[1].Value = meet.Gid;
			parameters[2].Value = meet.Mid;
			parameters[3].Value = meet.UserID;
			parameters[4].Value = meet.MRContent;
			parameters[5].Value = meet.MRtime;
			return parameters;
		}

        /// <summary>
        /// Reads the current row only, so Read must have returned true first. The four id columns
        /// pass through DataConverter.CLng and MRtime through CDate. The reader is closed before
        /// the model is returned.
        /// </summary>
        private static EvreTix.Model.M_Game_MeetRecord GetInfoFromReader(SqlDataReader rdr)
		{
            EvreTix.Model.M_Game_MeetRecord infoToPopulate = new EvreTix.Model.M_Game_MeetRecord();

			infoToPopulate.MRID =  EvreTix.Common.DataConverter.CLng(rdr["MRID"]);
			infoToPopulate.Gid =  EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
			infoToPopulate.Mid =  EvreTix.Common.DataConverter.CLng(rdr["Mid"]);
			infoToPopulate.UserID =  EvreTix.Common.DataConverter.CLng(rdr["UserID"]);
			infoToPopulate.MRContent = rdr["MRContent"].ToString();
			infoToPopulate.MRtime =  EvreTix.Common.DataConverter.CDate(rdr["MRtime"]);
			rdr.Close();
			rdr.Dispose();
			return infoToPopulate;
		}
        #region ID_Game_MeetRecord 成员

        bool ID_Game_MeetRecord.AddGameMeetRecord(EvreTix.Model.M_Game_MeetRecord meet)
        {
            // MRID is left out of the insert, so the model's MRID is not written.
            string sqlText = @"insert into ZL_Game_MeetRecord (Gid,Mid,UserID,MRContent,MRtime) values(@Gid,@Mid,@UserID,@MRContent,@MRtime)";

            SqlParameter[] parameters = new SqlParameter[]
			{
				
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@Mid",SqlDbType.Int),
				new SqlParameter("@UserID",SqlDbType.Int),
				new SqlParameter("@MRContent",SqlDbType.NVarChar),
				new SqlParameter("@MRtime",SqlDbType.DateTime)};
			
			// Indexes follow the declaration order above, which starts at @Gid, so meet.Gid goes
			// to index 0 and meet.MRtime to index 4.
			parameters[0].Value = meet.Gid;
			parameters[1].Value = meet.Mid;
			parameters[2].Value = meet.UserID;
			parameters[3].Value = meet.MRContent;
			parameters[4].Value = meet.MRtime;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        bool ID_Game_MeetRecord.UpdateGameMeetRecord(EvreTix.Model.M_Game_MeetRecord meet)
        {
            // Unlike the game log update, this one rewrites every non-key column, MRtime included.
            // The row is matched on MRID, which is bound last at index 5, so a model with every
            // field loaded is needed to change just one of them.
            string sqlText = @"update ZL_Game_MeetRecord set Gid=@Gid,Mid=@Mid,UserID=@UserID,MRContent=@MRContent,MRtime=@MRtime where MRID=@MRID";

            SqlParameter[] parameters = new SqlParameter[]
			{
				
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@Mid",SqlDbType.Int),
				new SqlParameter("@UserID",SqlDbType.Int),
				new SqlParameter("@MRContent",SqlDbType.NVarChar),
				new SqlParameter("@MRtime",SqlDbType.DateTime),
				new SqlParameter("@MRID",SqlDbType.Int)};
			
			parameters[0].Value = meet.Gid;
			parameters[1].Value = meet.Mid;
			parameters[2].Value = meet.UserID;
			parameters[3].Value = meet.MRContent;
			parameters[4].Value = meet.MRtime;
			parameters[5].Value = meet.MRID;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        bool ID_Game_MeetRecord.delGameMeetRecord(int id)
        {
            string sqlText = "Delete from ZL_Game_MeetRecord where MRID=@ID";
            // The single @ID parameter is declared as a 4-byte int and carries the MRID of the row
            // to remove.
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@ID", SqlDbType.Int,4)
			};
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        DataTable ID_Game_MeetRecord.GetGameAll()
        {
            // Returns every meeting record with no filter and no ORDER BY, so row order is
            // whatever the server produces.
            string sqlText = @"select * from ZL_Game_MeetRecord";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlText, null);
        }

        EvreTix.Model.M_Game_MeetRecord ID_Game_MeetRecord.GetGameMeet(int id)
        {
            // An id of 3 makes "select * from ZL_Game_MeetRecord where MRID=3". No parameters are
            // passed, so the null argument to ExecuteReader is expected.
            string sqlText = "select * from ZL_Game_MeetRecord where MRID=" + id + "";
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlText, null))
            {
                // When no row matches, an empty new M_Game_MeetRecord is returned rather than
                // null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_Game_MeetRecord();
            }
        }

        DataTable ID_Game_MeetRecord.GetGameUser(int userid)
        {
            // Filters by UserID on the dbo-qualified table; a userid of 12 gives "where
            // UserID=12", and a user with no records yields no rows.
            string sqlText = "select * from dbo.ZL_Game_MeetRecord where UserID=" + userid + "";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlText, null);
        }

        #endregion
    }
}
