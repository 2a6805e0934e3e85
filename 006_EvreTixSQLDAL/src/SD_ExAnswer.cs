/*
 * Stores and loads exam answers in ZL_ExAnswer through SqlHelper, converting each row to and from
 * M_ExAnswer. One static GetParameters builds the ten parameters used by both insert and update.
 * Single-row reads go through GetInfoFromReader, which closes the reader itself. Numeric and date
 * columns are converted from their string form by DataConverter.
 */
namespace EvreTix.SQLDAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using EvreTix.Common;
	using EvreTix.IDAL;
	using EvreTix.Model;
	public class SD_ExAnswer :ID_ExAnswer
	{
		public SD_ExAnswer()
		{

		}
		public int GetInsert(M_ExAnswer exanswer)
		{
            // The identity is selected after the insert, so ExecuteScalar receives the new AnswerID.
            string strSql = "INSERT INTO [dbo].[ZL_ExAnswer] ([ExaID],[Stuid],[Answer],[AnswerTime],[Fraction],[Scores],[Examiners],[RoomID],[StuName]) VALUES (@ExaID,@Stuid,@Answer,@AnswerTime,@Fraction,@Scores,@Examiners,@RoomID,@StuName);SELECT SCOPE_IDENTITY()";
			// GetParameters includes @AnswerID, which the INSERT does not name, so the model's
			// AnswerID is ignored and the new key comes back from SCOPE_IDENTITY.
			SqlParameter[] sqlParams=GetParameters(exanswer);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text,strSql,sqlParams));
		}
		/// <summary>
		/// Rewrites all nine data columns of the row whose AnswerID equals exanswer.AnswerID. An
		/// AnswerID that matches no row changes nothing.
		/// </summary>
		public bool GetUpdate(M_ExAnswer exanswer)
		{
            string strSql = "UPDATE [dbo].[ZL_ExAnswer] SET [ExaID] = @ExaID,[Stuid] = @Stuid,[Answer] = @Answer,[AnswerTime] = @AnswerTime,[Fraction] = @Fraction,[Scores] = @Scores,[Examiners] = @Examiners,[RoomID] = @RoomID,[StuName] = @StuName WHERE [AnswerID] = @AnswerID";
			SqlParameter[] sqlParams=GetParameters(exanswer);
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		/// <summary>
		/// Removes the one answer with this AnswerID.
		/// </summary>
		public bool DeleteByGroupID(int AnswerID)
		{
            string strSql = "DELETE FROM [dbo].[ZL_ExAnswer] WHERE [AnswerID] = @AnswerID";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@AnswerID", SqlDbType.Int, 4); sqlParams[0].Value = AnswerID;
            return SqlHelper.ExecuteSql(strSql, sqlParams);
		}
		public M_ExAnswer GetSelect(int AnswerID)
		{
            string strSql = "SELECT [AnswerID],[ExaID],[Stuid],[Answer],[AnswerTime],[Fraction],[Scores],[Examiners],[RoomID],[StuName] FROM [dbo].[ZL_ExAnswer] WHERE [AnswerID] = @AnswerID";
			SqlParameter[] sqlParams=new SqlParameter[1];
            sqlParams[0] = new SqlParameter("@AnswerID", SqlDbType.Int, 4); sqlParams[0].Value = AnswerID;
            // The using block releases the reader on both paths. On a hit, GetInfoFromReader has
            // already closed it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, sqlParams))
			{
				if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}	
				else
				{
                    // When no row has this AnswerID, the caller gets an M_ExAnswer that has only
                    // been constructed, never null.
                    return new M_ExAnswer();
				}			
			}
		}
		public DataTable Select_All()
		{
			string strSql="SELECT [AnswerID],[ExaID],[Stuid],[Answer],[AnswerTime],[Fraction],[Scores],[Examiners],[RoomID],[StuName] FROM [dbo].[ZL_ExAnswer]";
			// The query takes no parameters, so null is passed and every answer row comes back.
			return SqlHelper.ExecuteTable(CommandType.Text,strSql,null);
		}
		#region GetParameters 设置 SqlParameter参数
		/// <summary>
		/// Binds the ten parameters in column order. AnswerTime is sent as an 8-byte DateTime,
		/// Answer is limited to 1000 characters, and Examiners and StuName to 255.
		/// </summary>
		private static SqlParameter[] GetParameters(M_ExAnswer ExAnswerinfo)
		{
			SqlParameter[] sqlParams=new SqlParameter[10];
			sqlParams[0] = new SqlParameter("@AnswerID",SqlDbType.Int,4);  sqlParams[0].Value = ExAnswerinfo.AnswerID;
			sqlParams[1] = new SqlParameter("@ExaID",SqlDbType.Int,4);  sqlParams[1].Value = ExAnswerinfo.ExaID;
			sqlParams[2] = new SqlParameter("@Stuid",SqlDbType.Int,4);  sqlParams[2].Value = ExAnswerinfo.Stuid;
			sqlParams[3] = new SqlParameter("@Answer",SqlDbType.NVarChar,1000);  sqlParams[3].Value = ExAnswerinfo.Answer;
			sqlParams[4] = new SqlParameter("@AnswerTime",SqlDbType.DateTime,8);  sqlParams[4].Value = ExAnswerinfo.AnswerTime;
			sqlParams[5] = new SqlParameter("@Fraction",SqlDbType.Int,4);  sqlParams[5].Value = ExAnswerinfo.Fraction;
			sqlParams[6] = new SqlParameter("@Scores",SqlDbType.Int,4);  sqlParams[6].Value = ExAnswerinfo.Scores;
			sqlParams[7] = new SqlParameter("@Examiners",SqlDbType.NVarChar,255);  sqlParams[7].Value = ExAnswerinfo.Examiners;
			sqlParams[8] = new SqlParameter("@RoomID",SqlDbType.Int,4);  sqlParams[8].Value = ExAnswerinfo.RoomID;
			sqlParams[9] = new SqlParameter("@StuName",SqlDbType.NVarChar,255);  sqlParams[9].Value = ExAnswerinfo.StuName;
			return sqlParams;
		}
		#endregion	
		#region GetInfoFromReader 通过SqlDataReader获得实体
		/// <summary>
		/// Fills a model from the row the reader is on and then closes the reader, so it must be
		/// called once, after a successful Read.
		/// </summary>
		private static M_ExAnswer GetInfoFromReader(SqlDataReader rdr)
		{
            M_ExAnswer info = new M_ExAnswer();
			info.AnswerID = DataConverter.CLng( rdr["AnswerID"].ToString());
			info.ExaID = DataConverter.CLng( rdr["ExaID"].ToString());
			info.Stuid = DataConverter.CLng( rdr["Stuid"].ToString());
			info.Answer = rdr["Answer"].ToString();
			// AnswerTime is read as text and turned back into a date by DataConverter.CDate, so
			// the text format depends on how the reader's value is formatted.
			info.AnswerTime = DataConverter.CDate( rdr["AnswerTime"].ToString());
			info.Fraction = DataConverter.CLng( rdr["Fraction"].ToString());
			info.Scores = DataConverter.CLng( rdr["Scores"].ToString());
			info.Examiners = rdr["Examiners"].ToString();
			info.RoomID = DataConverter.CLng( rdr["RoomID"].ToString());
			info.StuName = rdr["StuName"].ToString();
			rdr.Close();
			rdr.Dispose();
			return info;
		}
		#endregion
		#region GetInfoFromDataTable 通过DataTable获得实体
		/// <summary>
		/// Uses only the first row of the table. With no rows, it returns a model that has only
		/// been constructed.
		/// </summary>
		private static M_ExAnswer GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_ExAnswer info = new M_ExAnswer();
			if (Rowsinfo.Rows.Count>0)
			{
				info.AnswerID = DataConverter.CLng( Rowsinfo.Rows[0]["AnswerID"].ToString());
				info.ExaID = DataConverter.CLng( Rowsinfo.Rows[0]["ExaID"].ToString());
				info.Stuid = DataConverter.CLng( Rowsinfo.Rows[0]["Stuid"].ToString());
				info.Answer = Rowsinfo.Rows[0]["Answer"].ToString();
				info.AnswerTime = DataConverter.CDate( Rowsinfo.Rows[0]["AnswerTime"].ToString());
				info.Fraction = DataConverter.CLng( Rowsinfo.Rows[0]["Fraction"].ToString());
				info.Scores = DataConverter.CLng( Rowsinfo.Rows[0]["Scores"].ToString());
				info.Examiners = Rowsinfo.Rows[0]["Examiners"].ToString();
				info.RoomID = DataConverter.CLng( Rowsinfo.Rows[0]["RoomID"].ToString());
				info.StuName = Rowsinfo.Rows[0]["StuName"].ToString();
			}
			return info;
		}
		#endregion
	}
}
