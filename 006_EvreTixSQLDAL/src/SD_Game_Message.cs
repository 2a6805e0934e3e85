/*
 * Writes game messages to ZL_Game_Message through explicit ID_Game_Message members for add, update
 * and delete. Each binds typed SqlParameters and returns the bool from PlugHelper.ExecuteSql. A
 * message carries a sender id, a recipient field AcepUser bound as NText, and three int flags
 * (IsRead, SendDel and AcepDel) that are stored exactly as the model gives them. GetInfoFromReader
 * turns a positioned reader row into an M_Game_Message and closes the reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	public class SD_Game_Message:ID_Game_Message 
	{
		

		public SD_Game_Message()
		{}

        private static SqlParameter[] GetParameters(EvreTix.Model.M_Game_Message message)
		{
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@MsId",SqlDbType.Int),
				new SqlParameter("@MeTitle",SqlDbType.NVarChar),
				new SqlParameter("@MeContent",SqlDbType.NVarChar),
				new SqlParameter("@SendUser",SqlDbType.Int),
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@AcepUser",SqlDbType.NText),
				new SqlParameter("@IsRead",SqlDbType.Int),
				new SqlParameter("@SendDel",SqlDbType.Int),
				new SqlParameter("@AcepDel",SqlDbType.Int),
				new SqlParameter("@SendTime",SqlDbType.DateTime)};
			parameters[0].Value = message.MsId;
			parameters[1].Value = message.MeTitle;
			parameters[2].Value = message.MeContent;
			parameters[3].Value = message.SendUser;
			parameters[4].Value = message.Gid;
			parameters[5].Value = message.AcepUser;
			parameters[6].Value = message.IsRead;
			parameters[7].Value = message.SendDel;
			parameters[8].Value = message.AcepDel;
			parameters[9].Value = message.SendTime;
			return parameters;
		}

        /// <summary>
        /// Expects the reader to be on a row already. AcepUser is copied as text through ToString,
        /// while the sender, game and the three flag columns pass through DataConverter.CLng and
        /// SendTime through CDate.
        /// </summary>
        private static EvreTix.Model.M_Game_Message GetInfoFromReader(SqlDataReader rdr)
		{
            EvreTix.Model.M_Game_Message infoToPopulate = new EvreTix.Model.M_Game_Message();

			infoToPopulate.MsId =  EvreTix.Common.DataConverter.CLng(rdr["MsId"]);
			infoToPopulate.MeTitle = rdr["MeTitle"].ToString();
			infoToPopulate.MeContent = rdr["MeContent"].ToString();
			infoToPopulate.SendUser =  EvreTix.Common.DataConverter.CLng(rdr["SendUser"]);
			infoToPopulate.Gid = EvreTix.Common.DataConverter.CLng(rdr["Gid"]);
			infoToPopulate.AcepUser = rdr["AcepUser"].ToString();
			infoToPopulate.IsRead =  EvreTix.Common.DataConverter.CLng(rdr["IsRead"]);
			infoToPopulate.SendDel =  EvreTix.Common.DataConverter.CLng(rdr["SendDel"]);
			infoToPopulate.AcepDel =  EvreTix.Common.DataConverter.CLng(rdr["AcepDel"]);
			infoToPopulate.SendTime =  EvreTix.Common.DataConverter.CDate(rdr["SendTime"]);
			rdr.Close();
			rdr.Dispose();
			return infoToPopulate;
		}
        #region ID_Game_Message 成员

        bool ID_Game_Message.AddGameMessage(EvreTix.Model.M_Game_Message message)
        {
            // MsId is omitted, so the model's id is not written. The other nine columns, including
            // the read and deletion flags, are written as the model holds them, so callers set
            // those flags before adding.
            string sqlText = @"insert into ZL_Game_Message (MeTitle,MeContent,SendUser,Gid,AcepUser,IsRead,SendDel,AcepDel,SendTime)values(@MeTitle,@MeContent,@SendUser,@Gid,@AcepUser,@IsRead,@SendDel,@AcepDel,@SendTime)";
            SqlParameter[] parameters = new SqlParameter[]
			{

				new SqlParameter("@MeTitle",SqlDbType.NVarChar),
				new SqlParameter("@MeContent",SqlDbType.NVarChar),
				new SqlParameter("@SendUser",SqlDbType.Int),
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@AcepUser",SqlDbType.NText),
				new SqlParameter("@IsRead",SqlDbType.Int),
				new SqlParameter("@SendDel",SqlDbType.Int),
				new SqlParameter("@AcepDel",SqlDbType.Int),
				new SqlParameter("@SendTime",SqlDbType.DateTime)};
			
			// Indexes follow the declaration order above, which starts at @MeTitle, so index 4 is
			// @AcepUser and index 8 is @SendTime.
			parameters[0].Value = message.MeTitle;
			parameters[1].Value = message.MeContent;
			parameters[2].Value = message.SendUser;
			parameters[3].Value = message.Gid;
			parameters[4].Value = message.AcepUser;
			parameters[5].Value = message.IsRead;
			parameters[6].Value = message.SendDel;
			parameters[7].Value = message.AcepDel;
			parameters[8].Value = message.SendTime;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        bool ID_Game_Message.UpdateGameMessage(EvreTix.Model.M_Game_Message message)
        {
            // Every non-key column is overwritten with the model's values, so changing one flag
            // needs a model that already holds all the other fields.
            string sqlText = @"update ZL_Game_Message set MeTitle=@MeTitle,MeContent=@MeContent,SendUser=@SendUser,Gid=@Gid,AcepUser=@AcepUser,IsRead=@IsRead,SendDel=@SendDel,AcepDel=@AcepDel,SendTime=@SendTime where MsID=@MsID";

            SqlParameter[] parameters = new SqlParameter[]
			{
				
				new SqlParameter("@MeTitle",SqlDbType.NVarChar),
				new SqlParameter("@MeContent",SqlDbType.NVarChar),
				new SqlParameter("@SendUser",SqlDbType.Int),
				new SqlParameter("@Gid",SqlDbType.Int),
				new SqlParameter("@AcepUser",SqlDbType.NText),
				new SqlParameter("@IsRead",SqlDbType.Int),
				new SqlParameter("@SendDel",SqlDbType.Int),
				new SqlParameter("@AcepDel",SqlDbType.Int),
				new SqlParameter("@SendTime",SqlDbType.DateTime),
				new SqlParameter("@MsId",SqlDbType.Int)};

			parameters[0].Value = message.MeTitle;
			parameters[1].Value = message.MeContent;
			parameters[2].Value = message.SendUser;
			parameters[3].Value = message.Gid;
			parameters[4].Value = message.AcepUser;
			parameters[5].Value = message.IsRead;
			parameters[6].Value = message.SendDel;
			parameters[7].Value = message.AcepDel;
			parameters[8].Value = message.SendTime;
			// MsId is bound last and selects the row to update.
			parameters[9].Value = message.MsId;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        bool ID_Game_Message.delGameMessage(int id)
        {
            // The id is bound as a 4-byte int parameter rather than appended into the text.
            string sqlText = "Delete from ZL_Game_Message where MsID=@ID";
            SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@ID", SqlDbType.Int,4)
			};
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(sqlText, parameters);
        }

        #endregion
    }
}
