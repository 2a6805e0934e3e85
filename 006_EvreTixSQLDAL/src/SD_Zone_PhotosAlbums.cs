/*
 * Maps ZL_Zone_PhotosAlbums rows, keyed by ID, to and from M_Zone_PhotosAlbums models. Insert and
 * update bind the seven-entry array from GetParameters. Lookups read one row into a model through
 * GetInfoFromReader, and the listing methods return DataTables. SelectWhere assembles its query
 * from caller text. Most calls go through PlugHelper, but the delete goes through SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Zone_PhotosAlbums : ID_Zone_PhotosAlbums
    {
         public SD_Zone_PhotosAlbums()
        {
        }
         public Int32  GetInsert(M_Zone_PhotosAlbums zonephotosalbums)
         {
           SqlParameter[] parameters = GetParameters(zonephotosalbums);
			 // The batch inserts six columns and then runs select @@IDENTITY. ExecuteScalar
			 // returns that generated key from the first column of the first row, and the key is
			 // converted to Int32.
			 string sqlString = "INSERT INTO [dbo].[ZL_Zone_PhotosAlbums] ([AlbumsName],[AlbumsType],[AlbumsTime],[UserID],[Privacy],[CoverPID]) VALUES (@AlbumsName,@AlbumsType,@AlbumsTime,@UserID,@Privacy,@CoverPID);select @@IDENTITY";
			return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text,sqlString,parameters));
         }
         public bool GetUpdate(M_Zone_PhotosAlbums zonephotosalbums)
         {
           SqlParameter[] parameters = GetParameters(zonephotosalbums);
            // All six data columns are overwritten from the model, and the row is matched on the
            // model's ID.
            string sqlString = "UPDATE [dbo].[ZL_Zone_PhotosAlbums] SET [AlbumsName] = @AlbumsName,[AlbumsType] = @AlbumsType,[AlbumsTime] = @AlbumsTime,[UserID] = @UserID,[Privacy] = @Privacy,[CoverPID] = @CoverPID WHERE [ID] = @ID";
			return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         public bool DeleteByGroupID(int ID)
         {
			 String sqlString = "DELETE FROM [dbo].[ZL_Zone_PhotosAlbums] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID",SqlDbType.Int, 4)};
			parameters[0].Value = ID;
			// This is the only call in the class made through SqlHelper.ExecuteSql rather than
			// PlugHelper.
			return SqlHelper.ExecuteSql(sqlString, parameters);
         }
         public M_Zone_PhotosAlbums  GetSelect(int ID)
         {
            string sqlString = "SELECT [ID],[AlbumsName],[AlbumsType],[AlbumsTime],[UserID],[Privacy],[CoverPID] FROM [dbo].[ZL_Zone_PhotosAlbums] WHERE [ID] = @ID";
            SqlParameter[] parameters = { new SqlParameter("@ID",SqlDbType.Int, 4)};
			 parameters[0].Value = ID;
			 
			 // A missing ID yields a new empty model, not null. GetInfoFromReader closes the
			 // reader itself when a row is found.
			 using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlString, parameters))
             {
             if ( rdr.Read() )
                {
             return GetInfoFromReader(rdr);
                 }
              else
                 {
                return new M_Zone_PhotosAlbums();
                } 
              }
         }
         public DataTable Select_All()
         {
            string sqlString = "SELECT [ID],[AlbumsName],[AlbumsType],[AlbumsTime],[UserID],[Privacy],[CoverPID] FROM [dbo].[ZL_Zone_PhotosAlbums]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlString,null);
         }
         /// <summary>
         /// The select text is always used, while where and order are added only when they are
         /// non-empty. For example, select "ID,AlbumsName", where "UserID=5" and order "AlbumsTime
         /// desc" become "SELECT ID,AlbumsName FROM [dbo].[ZL_Zone_PhotosAlbums]  where UserID=5
         /// order by AlbumsTime desc".
         /// </summary>
         public DataTable SelectWhere(string select,string where,string order)
         {
           string sqlString = "SELECT "+select+" FROM [dbo].[ZL_Zone_PhotosAlbums] ";
			 if (!string.IsNullOrEmpty(where))
			  {
			   sqlString += " where "+where;
			  }
			 if (!string.IsNullOrEmpty(order))
			  {
			    sqlString += " order by "+ order;
			  }
			return PlugHelper.ExecuteTable(CommandType.Text,sqlString,null);
         }
		 	
	   /// <summary>
	   /// The array order is ID, AlbumsName, AlbumsType, AlbumsTime, UserID, Privacy, CoverPID, and
	   /// the assignments below depend on these indexes. AlbumsName allows up to 500 characters.
	   /// </summary>
	   private static SqlParameter[] GetParameters(M_Zone_PhotosAlbums Zone_PhotosAlbumsinfo)
		   {
			   SqlParameter[] parameters ={
            new SqlParameter("@ID",SqlDbType.Int ,4),
            new SqlParameter("@AlbumsName",SqlDbType.NVarChar ,500),
            new SqlParameter("@AlbumsType",SqlDbType.Int ,4),
            new SqlParameter("@AlbumsTime",SqlDbType.DateTime ,8),
            new SqlParameter("@UserID",SqlDbType.Int ,4),
            new SqlParameter("@Privacy",SqlDbType.Int ,4),
            new SqlParameter("@CoverPID",SqlDbType.Int ,4)};
			parameters[0].Value = Zone_PhotosAlbumsinfo.ID;
			parameters[1].Value = Zone_PhotosAlbumsinfo.AlbumsName; 
			parameters[2].Value = Zone_PhotosAlbumsinfo.AlbumsType; 
			parameters[3].Value = Zone_PhotosAlbumsinfo.AlbumsTime; 
			parameters[4].Value = Zone_PhotosAlbumsinfo.UserID; 
			parameters[5].Value = Zone_PhotosAlbumsinfo.Privacy; 
			parameters[6].Value = Zone_PhotosAlbumsinfo.CoverPID; 
             return parameters;
	   }
	   /// <summary>
	   /// Integer columns go through DataConverter.CLng and AlbumsTime through DataConverter.CDate,
	   /// each applied to the column's string form. The reader is closed and disposed before
	   /// returning.
	   /// </summary>
	   private static M_Zone_PhotosAlbums GetInfoFromReader(SqlDataReader rdr)
	   {
		   M_Zone_PhotosAlbums modelvar = new M_Zone_PhotosAlbums();
			 modelvar.ID = DataConverter.CLng(rdr["ID"].ToString());
			 modelvar.AlbumsName = rdr["AlbumsName"].ToString();
			 modelvar.AlbumsType = DataConverter.CLng(rdr["AlbumsType"].ToString());
			 modelvar.AlbumsTime = DataConverter.CDate(rdr["AlbumsTime"].ToString());
			 modelvar.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			 modelvar.Privacy = DataConverter.CLng(rdr["Privacy"].ToString());
			 modelvar.CoverPID = DataConverter.CLng(rdr["CoverPID"].ToString());
		   
		   rdr.Close();
		   rdr.Dispose();
	      return modelvar;
	    }
        
        
         /// <summary>
         /// Only the first row is read, with the same conversions as the reader version; an empty
         /// table returns an unfilled model.
         /// </summary>
         private static M_Zone_PhotosAlbums GetInfoFromDataTable(DataTable Rowsinfo)
		 {
	        M_Zone_PhotosAlbums modelvar =new M_Zone_PhotosAlbums();
		  if (Rowsinfo.Rows.Count > 0)
		  {
			 modelvar.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
			 modelvar.AlbumsName = Rowsinfo.Rows[0]["AlbumsName"].ToString();
			 modelvar.AlbumsType = DataConverter.CLng(Rowsinfo.Rows[0]["AlbumsType"].ToString());
			 modelvar.AlbumsTime = DataConverter.CDate(Rowsinfo.Rows[0]["AlbumsTime"].ToString());
			 modelvar.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
			 modelvar.Privacy = DataConverter.CLng(Rowsinfo.Rows[0]["Privacy"].ToString());
			 modelvar.CoverPID = DataConverter.CLng(Rowsinfo.Rows[0]["CoverPID"].ToString());
		   }
	      return modelvar;
	     }
        
        }
}
