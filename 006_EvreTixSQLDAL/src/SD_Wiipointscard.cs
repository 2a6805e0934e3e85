/*
 * Stores and loads M_Wiipointscard records in ZL_Wiipointscard through inline parameterised SQL;
 * each record has a UserID, a Wiipoincry string, an integer WiipoinNum and a WiipoinTime. Insert
 * and update share the five-parameter array from GetParameters. Single-row reads come back through
 * GetInfoFromReader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Wiipointscard : ID_Wiipointscard
    {
        public SD_Wiipointscard()
        {
        }


        #region  ExecuteNonQuery

        public int GetInsert(M_Wiipointscard wiipointscard)
        {
           string strSql="INSERT INTO [dbo].[ZL_Wiipointscard] ([UserID],[Wiipoincry],[WiipoinNum],[WiipoinTime]) VALUES (@UserID,@Wiipoincry,@WiipoinNum,@WiipoinTime);select @@IDENTITY";
           SqlParameter[] parameters =GetParameters(wiipointscard);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,parameters));
        }

        /// <summary>
        /// Rewrites all four data columns of the row matching ID, so entity fields left at their
        /// defaults overwrite the stored values.
        /// </summary>
        public bool GetUpdate(M_Wiipointscard wiipointscard)
        {
            string strSql="UPDATE [dbo].[ZL_Wiipointscard] SET [UserID] = @UserID,[Wiipoincry] = @Wiipoincry,[WiipoinNum] = @WiipoinNum,[WiipoinTime] = @WiipoinTime WHERE [ID] = @ID";
             SqlParameter[] parameters =GetParameters(wiipointscard);
             return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// Deletes by the primary ID only; no other column is matched.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
              string strSql="DELETE FROM [dbo].[ZL_Wiipointscard] WHERE [ID] = @ID";
              SqlParameter[] parameters = {
new SqlParameter("@ID", SqlDbType.Int,4)};
              parameters[0].Value = ID;
              return SqlHelper.ExecuteSql(strSql,parameters);
        }

        #endregion
        
        #region  ExecuteReader
        
    	public M_Wiipointscard GetSelect(int ID)
    	{
    		  string strSql="SELECT [ID],[UserID],[Wiipoincry],[WiipoinNum],[WiipoinTime] FROM [dbo].[ZL_Wiipointscard] WHERE [ID] = @ID";
    		  SqlParameter[] parameters = {
new SqlParameter("@ID", SqlDbType.Int,4)};
  parameters[0].Value = ID;
    		  using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql,parameters))
    		  {
    		 	    // With no matching row, an empty M_Wiipointscard is returned rather than null.
    		 	    if (rdr.Read())
    		 	    {
    		 	    	return GetInfoFromReader(rdr);
    		 	    }
    		 	    else
    		 	    {
    		 	    	return new M_Wiipointscard();
    		 	    }
            }
        }
 
        #endregion
        
             
        #region  FillDataSet
        
    	/// <summary>
    	/// Loads the whole table with no filter or ordering.
    	/// </summary>
    	public DataTable Select_All()
    	{
    		  string strSql = "SELECT [ID],[UserID],[Wiipoincry],[WiipoinNum],[WiipoinTime] FROM [dbo].[ZL_Wiipointscard]";
              return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    	}

        #endregion

        #region   参数赋值

         /// <summary>
         /// Wiipoincry is sized 50, so a longer string is sent as its first 50 characters. The
         /// array order and the index assignments below must stay aligned.
         /// </summary>
         private static SqlParameter[] GetParameters(M_Wiipointscard Wiipointscardinfo)
        {
                    SqlParameter[] parameters = {
                    new SqlParameter("@ID", SqlDbType.Int,4),
	                    new SqlParameter("@UserID", SqlDbType.Int,4),
	                    new SqlParameter("@Wiipoincry", SqlDbType.NVarChar,50),
	                    new SqlParameter("@WiipoinNum", SqlDbType.Int,4),
	                    new SqlParameter("@WiipoinTime", SqlDbType.DateTime,8)};
					 parameters[0].Value = Wiipointscardinfo.ID;
					parameters[1].Value = Wiipointscardinfo.UserID;
					parameters[2].Value = Wiipointscardinfo.Wiipoincry;
					parameters[3].Value = Wiipointscardinfo.WiipoinNum;
					parameters[4].Value = Wiipointscardinfo.WiipoinTime;
					return parameters;

        }

        #endregion

        #region   实体赋值
        /// <summary>
        /// Copies the current row, then closes and disposes the reader, so it handles exactly one
        /// row per call.
        /// </summary>
        private static M_Wiipointscard GetInfoFromReader(SqlDataReader rdr)
        {
               M_Wiipointscard Wiipointscardinfo = new M_Wiipointscard();
					Wiipointscardinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
					Wiipointscardinfo.UserID =DataConverter.CLng(rdr["UserID"].ToString());
					Wiipointscardinfo.Wiipoincry = rdr["Wiipoincry"].ToString();
					Wiipointscardinfo.WiipoinNum = DataConverter.CLng(rdr["WiipoinNum"].ToString());
					Wiipointscardinfo.WiipoinTime = DataConverter.CDate(rdr["WiipoinTime"].ToString());
               rdr.Close();
               rdr.Dispose();
               return Wiipointscardinfo;
        }

        /// <summary>
        /// Reads Rows[0] only; an empty table returns an entity holding default values.
        /// </summary>
        private static M_Wiipointscard GetInfoFromDataTable(DataTable Rowsinfo)
        {
               M_Wiipointscard Wiipointscardinfo = new M_Wiipointscard();
				if (Rowsinfo.Rows.Count > 0)
				{
					Wiipointscardinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
					Wiipointscardinfo.UserID =DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
					Wiipointscardinfo.Wiipoincry = Rowsinfo.Rows[0]["Wiipoincry"].ToString();
					Wiipointscardinfo.WiipoinNum = DataConverter.CLng(Rowsinfo.Rows[0]["WiipoinNum"].ToString());
					Wiipointscardinfo.WiipoinTime = DataConverter.CDate(Rowsinfo.Rows[0]["WiipoinTime"].ToString());
				 }
               return Wiipointscardinfo;
        }
      #endregion
    }
}
