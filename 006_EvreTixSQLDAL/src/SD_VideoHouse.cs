/*
 * Maps M_VideoHouse entities to and from the ZL_VideoHouse table in SQL Server. Writes and most
 * reads go through stored procedures named PR_VideoHouse_*, while the single-row delete runs an
 * inline statement keyed by Rid. Insert, update and insert-or-update all share GetParameters,
 * which turns one entity into twelve parameters. GetSelect turns the first returned row back into
 * an entity through GetInfoFromReader. The class holds no fields, so every method builds its
 * parameters afresh and hands them to SqlHelper.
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
    public class SD_VideoHouse : ID_VideoHouse
    {
        public SD_VideoHouse()
        {
        }


        #region  ExecuteNonQuery

        public int GetInsert(M_VideoHouse videoHouse)
        {
           string strProc="PR_VideoHouse_GetInsert";
           SqlParameter[] parameters =GetParameters(videoHouse);
            SqlParameter parReturn ;
            parReturn =new SqlParameter("@Rid",SqlDbType.Int);
            parReturn.Direction =ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(strProc, parameters,parReturn));
        }

        /// <summary>
        /// Passes the same twelve parameters, Rid included, to PR_VideoHouse_GetUpdate; the bool is
        /// whatever SqlHelper.ExecuteProc reports.
        /// </summary>
        public bool GetUpdate(M_VideoHouse videoHouse)
        {
            string strProc="PR_VideoHouse_GetUpdate";
             SqlParameter[] parameters =GetParameters(videoHouse);
             return SqlHelper.ExecuteProc(strProc, parameters);
        }

        /// <summary>
        /// Uses the same parameter set as GetUpdate; which row is touched is decided inside
        /// PR_VideoHouse_InsertUpdate.
        /// </summary>
        public bool InsertUpdate(M_VideoHouse videoHouse)
        {
            string strProc="PR_VideoHouse_InsertUpdate";
            SqlParameter[] parameters =GetParameters(videoHouse);
            return SqlHelper.ExecuteProc(strProc, parameters);
        }

        /// <summary>
        /// Unlike the other writes, this runs inline SQL rather than a procedure, removing the row
        /// whose Rid equals VideoHouseID.
        /// </summary>
        public bool GetDelete(int VideoHouseID)
        {
              string strSql="DELETE FROM ZL_VideoHouse WHERE Rid=@Rid";
              SqlParameter[] parameters = {
new SqlParameter("@Rid", SqlDbType.Int,4)};
              parameters[0].Value = VideoHouseID;
              return SqlHelper.ExecuteSql(strSql,parameters);
        }

        public  bool Delete_Where(string strSQL)
        {
              string strProc="PR_VideoHouse_Delete_Where";
              
                  SqlParameter[] parameters ={
new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
                                        };

             parameters[0].Value =strSQL;

             return SqlHelper.ExecuteProc(strProc,parameters);
        }

        #endregion
        
        #region  ExecuteReader
        
    	public M_VideoHouse GetSelect(int VideoHouseID)
    	{
    		SqlParameter[] parameters = {
new SqlParameter("@Rid", SqlDbType.Int,4)};
  parameters[0].Value = VideoHouseID;
    		  using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_VideoHouse_GetSelect",parameters))
    		  {
    		 	    // Only the first row is read. When there is none, a new M_VideoHouse is
    		 	    // returned rather than null, so callers test a field such as Rid to detect a
    		 	    // miss.
    		 	    if (rdr.Read())
    		 	    {
    		 	    	return GetInfoFromReader(rdr);
    		 	    }
    		 	    else
    		 	    {
    		 	    	return new M_VideoHouse();
    		 	    }
            }
        }
 
        #endregion
        
        #region  FillDataSet
    	
    	/// <summary>
    	/// Hands three caller-built fragments to the procedure: the filter, the column list and the
    	/// ordering. Their sizes are 500, 500 and 250, so a 300-character Orderby is sent as its
    	/// first 250 characters.
    	/// </summary>
    	public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
    	{
    		string strProc="PR_VideoHouse_Select_Where"; 
    		
    		  SqlParameter[] parameters ={
new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
                                    };
            
             parameters[0].Value =strSQL;
			 parameters[1].Value =strSelect; 
			 parameters[2].Value =Orderby; 

              return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strProc,parameters);
    	}
             
    	/// <summary>
    	/// Returns the procedure's whole result with no filtering on this side.
    	/// </summary>
    	public DataTable Select_All()
    	{
    		string strProc="PR_VideoHouse_Select_All";
              return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strProc);
    	}

        #endregion

        #region   参数赋值

         /// <summary>
         /// Values are assigned by index, so the array order and the assignments below must change
         /// together. Inserting a parameter mid-array without shifting every index would put values
         /// under the wrong names. Each of the three procedures receives all twelve names.
         /// </summary>
         private static SqlParameter[] GetParameters(M_VideoHouse VideoHouseinfo)
        {
                    SqlParameter[] parameters = {
                    new SqlParameter("@Rid", SqlDbType.Int,4),
        
                    new SqlParameter("@Rname", SqlDbType.NVarChar,255),
	                    new SqlParameter("@RMinSize", SqlDbType.Int,4),
	                    new SqlParameter("@RMaxSize", SqlDbType.Int,4),
	                    new SqlParameter("@Ristrue", SqlDbType.Int,4),
	                    new SqlParameter("@RJob", SqlDbType.Int,4),
	                    new SqlParameter("@ComapnyID", SqlDbType.Int,4),
	                    new SqlParameter("@Expires", SqlDbType.Int,4),
	                    new SqlParameter("@Addtime", SqlDbType.DateTime,8),
	                    new SqlParameter("@Rusernum", SqlDbType.Int,4),
	                    new SqlParameter("@Dredgetime", SqlDbType.DateTime,8),
	                    new SqlParameter("@IsUse", SqlDbType.Int,4)};
					 parameters[0].Value = VideoHouseinfo.Rid;
					parameters[1].Value = VideoHouseinfo.Rname;
					parameters[2].Value = VideoHouseinfo.RMinSize;
					parameters[3].Value = VideoHouseinfo.RMaxSize;
					parameters[4].Value = VideoHouseinfo.Ristrue;
					parameters[5].Value = VideoHouseinfo.RJob;
					parameters[6].Value = VideoHouseinfo.ComapnyID;
					parameters[7].Value = VideoHouseinfo.Expires;
					parameters[8].Value = VideoHouseinfo.Addtime;
					parameters[9].Value = VideoHouseinfo.Rusernum;
					parameters[10].Value = VideoHouseinfo.Dredgetime;
					parameters[11].Value = VideoHouseinfo.IsUse;
					return parameters;

        }

        #endregion

        #region   实体赋值
        /// <summary>
        /// Builds a new entity from the current row. Numbers go through DataConverter.CLng and
        /// dates through DataConverter.CDate, mostly via ToString, so a NULL column arrives as an
        /// empty string; IsUse alone is passed raw. The reader is closed and disposed here, so the
        /// caller must already have called Read and cannot read on afterwards.
        /// </summary>
        private static M_VideoHouse GetInfoFromReader(SqlDataReader rdr)
        {
               M_VideoHouse VideoHouseinfo = new M_VideoHouse();
					VideoHouseinfo.Rid = DataConverter.CLng(rdr["Rid"].ToString());
					VideoHouseinfo.Rname = rdr["Rname"].ToString();
					VideoHouseinfo.RMinSize = DataConverter.CLng(rdr["RMinSize"].ToString());
					VideoHouseinfo.RMaxSize = DataConverter.CLng(rdr["RMaxSize"].ToString());
					VideoHouseinfo.Ristrue = DataConverter.CLng(rdr["Ristrue"].ToString());
					VideoHouseinfo.RJob = DataConverter.CLng(rdr["RJob"].ToString());
					VideoHouseinfo.ComapnyID = DataConverter.CLng(rdr["ComapnyID"].ToString());
					VideoHouseinfo.Expires = DataConverter.CLng(rdr["Expires"].ToString());
					VideoHouseinfo.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
					VideoHouseinfo.Rusernum = DataConverter.CLng(rdr["Rusernum"].ToString());
					VideoHouseinfo.Dredgetime = DataConverter.CDate(rdr["Dredgetime"].ToString());
					VideoHouseinfo.IsUse = DataConverter.CLng(rdr["IsUse"]);
               rdr.Close();
               rdr.Dispose();
               return VideoHouseinfo;
        }

        /// <summary>
        /// Reads only Rows[0] with the same conversions as GetInfoFromReader; an empty table yields
        /// a default-constructed entity, and further rows are ignored.
        /// </summary>
        private static M_VideoHouse GetInfoFromDataTable(DataTable Rowsinfo)
        {
               M_VideoHouse VideoHouseinfo = new M_VideoHouse();
				if (Rowsinfo.Rows.Count > 0)
				{
					VideoHouseinfo.Rid = DataConverter.CLng(Rowsinfo.Rows[0]["Rid"].ToString());
					VideoHouseinfo.Rname = Rowsinfo.Rows[0]["Rname"].ToString();
					VideoHouseinfo.RMinSize = DataConverter.CLng(Rowsinfo.Rows[0]["RMinSize"].ToString());
					VideoHouseinfo.RMaxSize = DataConverter.CLng(Rowsinfo.Rows[0]["RMaxSize"].ToString());
					VideoHouseinfo.Ristrue = DataConverter.CLng(Rowsinfo.Rows[0]["Ristrue"].ToString());
					VideoHouseinfo.RJob = DataConverter.CLng(Rowsinfo.Rows[0]["RJob"].ToString());
					VideoHouseinfo.ComapnyID = DataConverter.CLng(Rowsinfo.Rows[0]["ComapnyID"].ToString());
					VideoHouseinfo.Expires = DataConverter.CLng(Rowsinfo.Rows[0]["Expires"].ToString());
					VideoHouseinfo.Addtime = DataConverter.CDate(Rowsinfo.Rows[0]["Addtime"].ToString());
					VideoHouseinfo.Rusernum = DataConverter.CLng(Rowsinfo.Rows[0]["Rusernum"].ToString());
					VideoHouseinfo.Dredgetime = DataConverter.CDate(Rowsinfo.Rows[0]["Dredgetime"].ToString());
					VideoHouseinfo.IsUse = DataConverter.CLng(Rowsinfo.Rows[0]["IsUse"]);
				 }
               return VideoHouseinfo;
        }
      #endregion
    }
}
