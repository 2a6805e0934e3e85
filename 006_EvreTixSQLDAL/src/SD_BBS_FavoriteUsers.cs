/*
 * Maps rows of the ZL_BBS_FavoriteUsers table to and from M_BBS_FavoriteUsers models. Each row
 * pairs an owner user name with a friend user name under a numeric FavoriteID. Writes take their
 * values from GetParameters, which builds one fixed, ordered parameter array from a model. Reads
 * either fill a model from the current reader row or return the whole table as a DataTable, and
 * all SQL runs through PlugHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_FavoriteUsers : ID_BBS_FavoriteUsers
    {
         public SD_BBS_FavoriteUsers()
        {
        }
         public Int32 GetInsert(M_BBS_FavoriteUsers bbsfavoriteusers)
         {
           SqlParameter[] parameters = GetParameters(bbsfavoriteusers);
			 string sqlString = "INSERT INTO [dbo].[ZL_BBS_FavoriteUsers] ([OwnerUserName],[FriendUserName]) VALUES (@OwnerUserName,@FriendUserName);SET @FavoriteID = SCOPE_IDENTITY()";
            // Index 0 is @FavoriteID because of the order in GetParameters; reordering that array
            // would make the read-back below return a name column instead of the new key.
            parameters[0].Direction = ParameterDirection.Output;
            PlugHelper.ExecuteSql(sqlString, parameters);
            return PlugHelper.ObjectToInt32(parameters[0].Value);
         }
         /// <summary>
         /// The row is chosen by the model's FavoriteID, so a model whose FavoriteID matches no row
         /// changes nothing.
         /// </summary>
         public bool GetUpdate(M_BBS_FavoriteUsers bbsfavoriteusers)
         {
           SqlParameter[] parameters = GetParameters(bbsfavoriteusers);
            string sqlString = "UPDATE [dbo].[ZL_BBS_FavoriteUsers] SET [OwnerUserName] = @OwnerUserName,[FriendUserName] = @FriendUserName WHERE [FavoriteID] = @FavoriteID";
			return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         public bool DeleteByGroupID(int FavoriteID)
         {
			 // Only FavoriteID is used as the filter, so at most the one row with that key is
			 // removed.
			 String sqlString = "DELETE FROM [dbo].[ZL_BBS_FavoriteUsers] WHERE [FavoriteID] = @FavoriteID";
            SqlParameter[] parameters = { new SqlParameter("@FavoriteID",SqlDbType.Int, 4)};
			parameters[0].Value = FavoriteID;
			return PlugHelper.ExecuteSql(sqlString, parameters);
         }
         /// <summary>
         /// A missing row yields a fresh model rather than null, so callers must inspect the
         /// returned fields to tell "not found" apart from a real record.
         /// </summary>
         public M_BBS_FavoriteUsers  GetSelect(int FavoriteID)
         {
            string sqlString = "SELECT [FavoriteID],[OwnerUserName],[FriendUserName] FROM [dbo].[ZL_BBS_FavoriteUsers] WHERE [FavoriteID] = @FavoriteID";
            SqlParameter[] parameters = { new SqlParameter("@FavoriteID",SqlDbType.Int, 4)};
			 parameters[0].Value = FavoriteID;
			 
			 using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlString, parameters))
             {
             // GetInfoFromReader closes the reader itself, so it is called at most once and only
             // after Read() has returned true.
             if ( rdr.Read() )
                {
             return GetInfoFromReader(rdr);
                 }
              else
                 {
                return new M_BBS_FavoriteUsers();
                } 
              }
         }
         public DataTable Select_All()
         {
            string sqlString = "SELECT [FavoriteID],[OwnerUserName],[FriendUserName] FROM [dbo].[ZL_BBS_FavoriteUsers]";
			return PlugHelper.ExecuteTable(CommandType.Text,sqlString,null);
         }
		 
		 	
	   private static SqlParameter[] GetParameters(M_BBS_FavoriteUsers BBS_FavoriteUsersinfo)
		   {
			   SqlParameter[] parameters ={
            new SqlParameter("@FavoriteID",SqlDbType.Int ,4),
            new SqlParameter("@OwnerUserName",SqlDbType.NVarChar ,50),
            new SqlParameter("@FriendUserName",SqlDbType.NVarChar ,50)};
			parameters[0].Value = BBS_FavoriteUsersinfo.FavoriteID;
			parameters[1].Value = BBS_FavoriteUsersinfo.OwnerUserName; 
			parameters[2].Value = BBS_FavoriteUsersinfo.FriendUserName; 
             return parameters;
	   }
	   /// <summary>
	   /// The key is read as a string and converted by DataConverter.CLng; the name columns are
	   /// copied as strings. The reader is closed and disposed here before returning, and the
	   /// caller's using block disposes it again afterwards.
	   /// </summary>
	   private static M_BBS_FavoriteUsers GetInfoFromReader(SqlDataReader rdr)
	   {
		   M_BBS_FavoriteUsers modelvar = new M_BBS_FavoriteUsers();
			 modelvar.FavoriteID = DataConverter.CLng(rdr["FavoriteID"].ToString());
			 modelvar.OwnerUserName = rdr["OwnerUserName"].ToString();
			 modelvar.FriendUserName = rdr["FriendUserName"].ToString();
		   
		   rdr.Close();
		   rdr.Dispose();
	      return modelvar;
	    }
        
        
         /// <summary>
         /// Reads only the first row of the table; an empty table gives back a model with none of
         /// its fields set.
         /// </summary>
         private static M_BBS_FavoriteUsers GetInfoFromDataTable(DataTable Rowsinfo)
		 {
	        M_BBS_FavoriteUsers modelvar =new M_BBS_FavoriteUsers();
		  if (Rowsinfo.Rows.Count > 0)
		  {
			 modelvar.FavoriteID = DataConverter.CLng(Rowsinfo.Rows[0]["FavoriteID"].ToString());
			 modelvar.OwnerUserName = Rowsinfo.Rows[0]["OwnerUserName"].ToString();
			 modelvar.FriendUserName = Rowsinfo.Rows[0]["FriendUserName"].ToString();
		   }
	      return modelvar;
	     }
        
        }
}
