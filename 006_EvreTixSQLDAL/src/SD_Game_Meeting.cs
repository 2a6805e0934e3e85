/*
 * Maps M_Game_Meeting records to and from the ZL_Game_Meeting table, with each interface member
 * implemented explicitly, so callers reach them only through an ID_Game_Meeting reference. The add
 * and update methods build their own parameter arrays inline: add leaves Mid out of the insert,
 * and update uses Mid in its WHERE clause. The single lookup passes the reader's current row to
 * GetInfoFromReader, which copies five columns into a new model and closes the reader.
 * GetMeetingAll returns the whole table as a DataTable.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Meeting : ID_Game_Meeting
    {
        public SD_Game_Meeting() { }
        private static SqlParameter[] GetParameters(M_Game_Meeting meeting)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Mid", SqlDbType.Int),
                     new SqlParameter("@Gid", SqlDbType.Int),
                    new SqlParameter("@State",SqlDbType.NVarChar),
                    new SqlParameter("@Music",SqlDbType.NVarChar),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime)};
            parameters[0].Value = meeting.Mid;
            parameters[1].Value = meeting.Gid;
            parameters[2].Value = meeting.State;
            parameters[3].Value = meeting.Music;
            parameters[4].Value = meeting.CreateTime;
            return parameters;
        }
        private static M_Game_Meeting GetInfoFromReader(SqlDataReader rdr)
        {
            // The query uses select *, which works here because columns are fetched by name. Extra
            // table columns are ignored, but if one of these five names is absent, the reader's
            // indexer throws.
            M_Game_Meeting mlist = new M_Game_Meeting();
            mlist.Mid = DataConverter.CLng(rdr["Mid"]);
            mlist.Gid = DataConverter.CLng(rdr["Gid"]);
            mlist.State = rdr["State"].ToString();
            mlist.Music = rdr["Music"].ToString();
            mlist.CreateTime = DataConverter.CDate(rdr["CreateTime"]);
            rdr.Close();
            rdr.Dispose();
            return mlist;
        }
        bool ID_Game_Meeting.AddGameMeeting(M_Game_Meeting meeting)
        {
            // Mid is not among the inserted columns, so the new row's Mid is not taken from the
            // model.
            string strSQL = "insert into ZL_Game_Meeting(Gid,State,Music,CreateTime)values(@Gid,@State,@Music,@CreateTime)";
            SqlParameter[] parameters = {                   
				    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@State",SqlDbType.NVarChar),
                    new SqlParameter("@Music",SqlDbType.NVarChar),
                     new SqlParameter("@CreateTime",SqlDbType.DateTime)};
            parameters[0].Value = meeting.Gid;
            parameters[1].Value = meeting.State;
            parameters[2].Value = meeting.Music;
            parameters[3].Value = meeting.CreateTime;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        bool ID_Game_Meeting.delGameMeeting(int id)
        {
            // The parameter is named @ID, but it is compared against the Mid column.
            string strSQL = "delete from ZL_Game_Meeting where Mid=@ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        bool ID_Game_Meeting.UpdateGameMeeting(M_Game_Meeting meeting)
        {
            // Overwrites Gid, State, Music and CreateTime of the row whose Mid equals meeting.Mid.
            // The array indexes matter only for the Value assignments below, because SqlClient
            // binds each parameter by name.
            string strSQL = "update ZL_Game_Meeting set Gid=@Gid,State=@State,Music=@Music,CreateTime=@CreateTime where Mid=@Mid";
                 SqlParameter[] parameters = {
			        new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@State",SqlDbType.NVarChar),
                    new SqlParameter("@Music",SqlDbType.NVarChar),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime),
                    new SqlParameter("@Mid",SqlDbType.Int)};
            parameters[0].Value = meeting.Gid;
            parameters[1].Value = meeting.State;
            parameters[2].Value = meeting.Music;
            parameters[3].Value = meeting.CreateTime;
            parameters[4].Value = meeting.Mid;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        M_Game_Meeting ID_Game_Meeting.GetMeetingByMid(int Gid)
        {
            // Filters on the Gid column, with the integer formatted straight into the text; for
            // example, Gid 5 gives "select * from ZL_Game_Meeting where Gid= 5". If several rows
            // share that Gid, only the first one read is returned.
            string strSQL = "select * from ZL_Game_Meeting where Gid= " + Gid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, (SqlParameter[])null))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, the caller gets a new, unfilled M_Game_Meeting rather
                    // than null.
                    return new M_Game_Meeting();
                }
            }

        }
        System.Data.DataTable ID_Game_Meeting.GetMeetingAll()
        {
            // The query has no filter or ORDER BY, so rows come back in whatever order the server
            // returns them.
            string strSQL = "select * from ZL_Game_Meeting ";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, null);
        }
    }
}
