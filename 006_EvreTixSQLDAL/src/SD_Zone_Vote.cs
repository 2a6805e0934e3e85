/*
 * Stores user votes in ZL_Zone_Vote using inline SQL run through PlugHelper. Each vote carries a
 * title, end time, type, results, XML and description text, the owning UserID and the time it was
 * added. GetParameters supplies the same nine parameters for insert and update. The single-row
 * select lists exactly the columns that GetInfoFromReader maps back, so the two must change
 * together. Other reads return DataTables, either of all votes or of one user's votes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL{
    public class  SD_Zone_Vote:ID_Zone_Vote{
		public SD_Zone_Vote(){}
		/// <summary>
		/// 插入新记录
		/// </summary>
        public int GetInsert(M_Zone_Vote zonevote) {
			// The INSERT and "select @@IDENTITY" run as one batch, so the scalar result is the
			// identity value just generated. That value is converted to an int and returned as the
			// new VID. The @VID parameter is included in the array but is not referenced by this
			// text.
			string sqlStr= "INSERT INTO [dbo].[ZL_Zone_Vote] ([VoteTitle],[EndTime],[VoteType],[VoteResults],[VoteXML],[VoteDescription],[UserID],[AddTime]) VALUES (@VoteTitle,@EndTime,@VoteType,@VoteResults,@VoteXML,@VoteDescription,@UserID,@AddTime);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(zonevote);	
			return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,sqlStr,parameters));
		}

		/// <summary>
		/// 更新记录
		/// </summary>
        public bool GetUpdate(M_Zone_Vote zonevote) {
			// Every column except VID is overwritten, including UserID and AddTime. The model
			// passed in must therefore carry their stored values, or they are replaced.
			string sqlStr="UPDATE [dbo].[ZL_Zone_Vote] SET [VoteTitle] = @VoteTitle,[EndTime] = @EndTime,[VoteType] = @VoteType,[VoteResults] = @VoteResults,[VoteXML] = @VoteXML,[VoteDescription] = @VoteDescription,[UserID] = @UserID,[AddTime] = @AddTime WHERE [VID] = @VID";
            SqlParameter[] parameters = GetParameters(zonevote);
            return PlugHelper.ExecuteSql(sqlStr, parameters);
		}
        

		/// <summary>
		/// 删除记录
		/// </summary>
		public bool DeleteByGroupID(int VID)
		{
			// Despite the method's name, this removes the single vote whose VID matches.
			string sqlStr = "DELETE FROM [dbo].[ZL_Zone_Vote] WHERE [VID] = @VID";
			SqlParameter[] sp_parameters = {
					new SqlParameter("@VID", SqlDbType.Int,4)};
				sp_parameters[0].Value = VID;
				return PlugHelper.ExecuteSql(sqlStr, sp_parameters);
		}

		/// <summary>
		/// 得到某人的1段记录
		/// </summary>
        public M_Zone_Vote GetSelect(int VID) {
			// These columns are the ones GetInfoFromReader reads by name. Dropping one here makes
			// that mapping throw.
			string sqlStr= "SELECT [VID],[VoteTitle],[EndTime],[VoteType],[VoteResults],[VoteXML],[VoteDescription],[UserID],[AddTime] FROM [dbo].[ZL_Zone_Vote] WHERE [VID] = @VID";
			SqlParameter[] sp_parameters = {
					new SqlParameter("@VID", SqlDbType.Int,4)};
				sp_parameters[0].Value = VID;
            using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, sp_parameters)) {
				// A VID with no row gives a new, empty M_Zone_Vote. GetInfoFromReader closes the
				// reader before the using block disposes it.
				if(dr.Read()){return GetInfoFromReader(dr);}else{return new M_Zone_Vote();}
			}
		}

		/// <summary>
		/// 用SQL得到所有记录的数据集
		/// </summary>
        public DataTable Select_All() {
			string sqlStr= "SELECT [VID],[VoteTitle],[EndTime],[VoteType],[VoteResults],[VoteXML],[VoteDescription],[UserID],[AddTime] FROM [dbo].[ZL_Zone_Vote]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlStr);
		}

        public DataTable SelectWhere(string select, string where, string order)
        {
            string sqlStr = "SELECT " + select + " FROM [dbo].[ZL_Zone_Vote] ";
            if (!string.IsNullOrEmpty(where))
            {
                sqlStr += " where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                sqlStr += " order by "+order;
            }
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr); 
        }
        public DataTable GetAllVotes(int uid) {
            // Returns all columns of every vote owned by the user. The int uid is written into the
            // text as digits.
            string sql = "select * from ZL_Zone_Vote where UserID=" + uid;
            return PlugHelper.ExecuteTable(CommandType.Text, sql); 
        }




		private static SqlParameter[] GetParameters(M_Zone_Vote Zone_Voteinfo)
		{
			// The results, XML and description fields are bound as NText with no size. Title is
			// NVarChar(500), and both times are DateTime.
			SqlParameter[] parameters = {
			new SqlParameter("@VID", SqlDbType.Int,4),
			new SqlParameter("@VoteTitle", SqlDbType.NVarChar,500),
			new SqlParameter("@EndTime", SqlDbType.DateTime,8),
			new SqlParameter("@VoteType", SqlDbType.Int,4),
			new SqlParameter("@VoteResults", SqlDbType.NText),
			new SqlParameter("@VoteXML", SqlDbType.NText),
			new SqlParameter("@VoteDescription", SqlDbType.NText),
			new SqlParameter("@UserID", SqlDbType.Int,4),
			new SqlParameter("@AddTime", SqlDbType.DateTime,8)};

				parameters[0].Value = Zone_Voteinfo.VID;
				parameters[1].Value = Zone_Voteinfo.VoteTitle;
				parameters[2].Value = Zone_Voteinfo.EndTime;
				parameters[3].Value = Zone_Voteinfo.VoteType;
				parameters[4].Value = Zone_Voteinfo.VoteResults;
				parameters[5].Value = Zone_Voteinfo.VoteXML;
				parameters[6].Value = Zone_Voteinfo.VoteDescription;
				parameters[7].Value = Zone_Voteinfo.UserID;
				parameters[8].Value = Zone_Voteinfo.AddTime;
				return parameters;
		}
		/// <summary>
		/// 将SqlDataReader转换成Model
		/// </summary>
		private static M_Zone_Vote GetInfoFromReader(SqlDataReader rdr)
		{
            M_Zone_Vote Zone_Voteinfo = new M_Zone_Vote();

            // Each column goes through ToString before CDate or CLng, so a NULL EndTime or AddTime
            // reaches CDate as an empty string.
            Zone_Voteinfo.VID = DataConverter.CLng(rdr["VID"].ToString());
            Zone_Voteinfo.VoteTitle = rdr["VoteTitle"].ToString();
            Zone_Voteinfo.EndTime = DataConverter.CDate(rdr["EndTime"].ToString());
            Zone_Voteinfo.VoteType = DataConverter.CLng(rdr["VoteType"].ToString());
            Zone_Voteinfo.VoteResults = rdr["VoteResults"].ToString();
            Zone_Voteinfo.VoteXML = rdr["VoteXML"].ToString();
            Zone_Voteinfo.VoteDescription = rdr["VoteDescription"].ToString();
            Zone_Voteinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Zone_Voteinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
			rdr.Close();
			rdr.Dispose();
			return Zone_Voteinfo;
		}
		/// <summary>
		/// 将DataTable转换成Model
		/// </summary>
		private static M_Zone_Vote GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_Zone_Vote Zone_Voteinfo = new M_Zone_Vote();
			// Only the first row of the table is mapped. With no rows the default model is
			// returned.
			if(Rowsinfo.Rows.Count>0)
			{
                Zone_Voteinfo.VID = DataConverter.CLng(Rowsinfo.Rows[0]["VID"].ToString());
                Zone_Voteinfo.VoteTitle = Rowsinfo.Rows[0]["VoteTitle"].ToString();
                Zone_Voteinfo.EndTime = DataConverter.CDate(Rowsinfo.Rows[0]["EndTime"].ToString());
                Zone_Voteinfo.VoteType = DataConverter.CLng(Rowsinfo.Rows[0]["VoteType"].ToString());
                Zone_Voteinfo.VoteResults = Rowsinfo.Rows[0]["VoteResults"].ToString();
                Zone_Voteinfo.VoteXML = Rowsinfo.Rows[0]["VoteXML"].ToString();
                Zone_Voteinfo.VoteDescription = Rowsinfo.Rows[0]["VoteDescription"].ToString();
                Zone_Voteinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Zone_Voteinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
				
			}
			return Zone_Voteinfo;
		}

	}
}
