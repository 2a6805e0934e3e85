/*
 * Keeps music entries tied to a UserID in ZL_Zone_Music, each with a name, URL, album number,
 * time, singer, lyrics and notes. Insert and update share the nine-parameter array from
 * GetParameters. Inserts return the new key through @@IDENTITY. GetSelect maps a single row with
 * GetInfoFromReader, and Select_All and SelectWhere return DataTables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
/**
* 数据层 - 声音管理模块
* 表名：ZL_Zone_Music
* 说明：数据层
*/
namespace EvreTix.SQLDAL
{
	public class SD_Zone_Music:ID_Zone_Music
	{
		
		
		#region 构造函数
		public SD_Zone_Music()
		{
		
		}
		#endregion

		#region ID_Zone_Music数据层基本接口函数-增删改查

		/// <summary>
		/// 增加记录，成功返回主键值
		/// </summary>
		public int GetInsert(M_Zone_Music zonemusic)
		{
			// UserID is one of the inserted columns, so the owner must be set on the model before
			// the call. The trailing select @@IDENTITY hands back the ID just generated, which is
			// read as the scalar result.
			string sql="INSERT INTO [dbo].[ZL_Zone_Music] ([MusicName],[MusicUrl],[MusicAlbums],[MusicTime],[Singer],[Lyrics],[Notes],[UserID]) VALUES (@MusicName,@MusicUrl,@MusicAlbums,@MusicTime,@Singer,@Lyrics,@Notes,@UserID);select @@IDENTITY";
			SqlParameter[] sp = GetParameters(zonemusic);
			return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,sql,sp));
		}

		/// <summary>
		/// 更新记录
 		/// </summary>
		public bool GetUpdate(M_Zone_Music zonemusic)
		{
			// Every column except ID is rewritten, including UserID. Updating with a model whose
			// UserID differs therefore assigns the entry to that user.
			string sql="UPDATE [dbo].[ZL_Zone_Music] SET [MusicName] = @MusicName,[MusicUrl] = @MusicUrl,[MusicAlbums] = @MusicAlbums,[MusicTime] = @MusicTime,[Singer] = @Singer,[Lyrics] = @Lyrics,[Notes] = @Notes,[UserID] = @UserID WHERE [ID] = @ID";
			SqlParameter[] sp = GetParameters(zonemusic);
			return PlugHelper.ExecuteSql(sql, sp);
		}	
		
		/// <summary>
		/// 根据主键，删除记录
		/// </summary>
		public bool DeleteByGroupID(int ID)
		{
			string sql="DELETE FROM [dbo].[ZL_Zone_Music] WHERE [ID] = @ID";
			SqlParameter[] ZL_Zone_MusicParm ={
			new SqlParameter("@ID",SqlDbType.Int,4)};
			ZL_Zone_MusicParm[0].Value=ID;
			return PlugHelper.ExecuteSql(sql, ZL_Zone_MusicParm);
		}

		/// <summary>
		/// 根据主键，返回一条记录
		/// </summary>
		public M_Zone_Music GetSelect(int ID)
		{
			string sql="SELECT [ID],[MusicName],[MusicUrl],[MusicAlbums],[MusicTime],[Singer],[Lyrics],[Notes],[UserID] FROM [dbo].[ZL_Zone_Music] WHERE [ID] = @ID";
			SqlParameter[] ZL_Zone_MusicParm ={
			new SqlParameter("@ID",SqlDbType.Int,4)};
			ZL_Zone_MusicParm[0].Value=ID;
			using(SqlDataReader rdr=PlugHelper.ExecuteReader(CommandType.Text,sql,ZL_Zone_MusicParm))
			{
				// When no row has this ID, a blank M_Zone_Music comes back. Callers can tell a
				// missing entry from a real one only by checking its fields.
				if(rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_Zone_Music();
				}
			}
		}		   
		
		/// <summary>
		/// 返回所有记录
		/// </summary>
		public DataTable Select_All()
		{
			// There is no ORDER BY, so rows come back in whatever order the server returns.
			string sql="SELECT [ID],[MusicName],[MusicUrl],[MusicAlbums],[MusicTime],[Singer],[Lyrics],[Notes],[UserID] FROM [dbo].[ZL_Zone_Music]";
			return PlugHelper.ExecuteTable(CommandType.Text,sql,null);
		}
		
		//返回指字字段列表如"ID","RoutName","OptionsNote"通过参数返回
		public DataTable SelectWhere(string select, string where, string order)
		{
			string sql="SELECT "+select+" FROM [dbo].[ZL_Zone_Music] ";
			if (!string.IsNullOrEmpty(where))
			{
				sql=sql + " where " + where;
			}
			if (!string.IsNullOrEmpty(order))
			{
				sql=sql + " order by " + order;
			}
			return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
		}


		#endregion

		#region Parameters

		private static SqlParameter[] GetParameters(M_Zone_Music Zone_Musicinfo)
		{
			// The declared sizes cap the text sent: SqlClient cuts a longer string to the declared
			// size. For example, a 600-character MusicUrl is sent as its first 500 characters.
			SqlParameter[] Zone_MusicParm ={
				new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@MusicName",SqlDbType.NVarChar,255),
				new SqlParameter("@MusicUrl",SqlDbType.NVarChar,500),
				new SqlParameter("@MusicAlbums",SqlDbType.Int,4),
				new SqlParameter("@MusicTime",SqlDbType.DateTime,8),
				new SqlParameter("@Singer",SqlDbType.NVarChar,500),
				new SqlParameter("@Lyrics",SqlDbType.NVarChar,1000),
				new SqlParameter("@Notes",SqlDbType.NVarChar,1000),
				new SqlParameter("@UserID",SqlDbType.Int,4)};
			Zone_MusicParm[0].Value = Zone_Musicinfo.ID;
			Zone_MusicParm[1].Value = Zone_Musicinfo.MusicName;
			Zone_MusicParm[2].Value = Zone_Musicinfo.MusicUrl;
			// MusicAlbums is bound as an int, so it holds a number rather than an album title.
			Zone_MusicParm[3].Value = Zone_Musicinfo.MusicAlbums;
			// MusicTime is bound as SQL datetime, so it must lie within that type's range.
			Zone_MusicParm[4].Value = Zone_Musicinfo.MusicTime;
			Zone_MusicParm[5].Value = Zone_Musicinfo.Singer;
			Zone_MusicParm[6].Value = Zone_Musicinfo.Lyrics;
			Zone_MusicParm[7].Value = Zone_Musicinfo.Notes;
			Zone_MusicParm[8].Value = Zone_Musicinfo.UserID;
			return Zone_MusicParm;
		}
		
		private static M_Zone_Music GetInfoFromReader(SqlDataReader rdr)
		{
			M_Zone_Music Zone_Musicinfo = new M_Zone_Music();
			Zone_Musicinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			Zone_Musicinfo.MusicName = rdr["MusicName"].ToString();
			Zone_Musicinfo.MusicUrl = rdr["MusicUrl"].ToString();
			// Integer and date columns are read as text and converted back with DataConverter.
			// Text columns use ToString, which gives an empty string for a NULL column.
			Zone_Musicinfo.MusicAlbums = DataConverter.CLng(rdr["MusicAlbums"].ToString());
			Zone_Musicinfo.MusicTime = DataConverter.CDate(rdr["MusicTime"].ToString());
			Zone_Musicinfo.Singer = rdr["Singer"].ToString();
			Zone_Musicinfo.Lyrics = rdr["Lyrics"].ToString();
			Zone_Musicinfo.Notes = rdr["Notes"].ToString();
			Zone_Musicinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			// The reader is closed inside the mapping, so GetSelect's using block only disposes a
			// reader that is already closed.
			rdr.Close();
			rdr.Dispose();
			return Zone_Musicinfo;
		}
		
		private static M_Zone_Music GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Zone_Music Zone_Musicinfo = new M_Zone_Music();
			if (Rowsinfo.Rows.Count > 0)
			{
				Zone_Musicinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				Zone_Musicinfo.MusicName = Rowsinfo.Rows[0]["MusicName"].ToString();
				Zone_Musicinfo.MusicUrl = Rowsinfo.Rows[0]["MusicUrl"].ToString();
				Zone_Musicinfo.MusicAlbums = DataConverter.CLng(Rowsinfo.Rows[0]["MusicAlbums"].ToString());
				Zone_Musicinfo.MusicTime = DataConverter.CDate(Rowsinfo.Rows[0]["MusicTime"].ToString());
				Zone_Musicinfo.Singer = Rowsinfo.Rows[0]["Singer"].ToString();
				Zone_Musicinfo.Lyrics = Rowsinfo.Rows[0]["Lyrics"].ToString();
				Zone_Musicinfo.Notes = Rowsinfo.Rows[0]["Notes"].ToString();
				Zone_Musicinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
			}
			return Zone_Musicinfo;
		}
		#endregion
	}
}
