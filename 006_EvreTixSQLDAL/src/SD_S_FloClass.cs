/*
 * Reads and writes the ZL_S_FloClass table, whose rows carry an ID, a ClassName and a ParentID,
 * using SqlHelper with typed parameters. Inserts and updates share GetParameters. Single-row
 * lookups read through a SqlDataReader and map the current row with GetInfoFromReader, and
 * Select_All hands back the raw DataTable. Lookups that find nothing return an empty M_S_FloClass
 * rather than null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_S_FloClass : ID_S_FloClass
    {
        public SD_S_FloClass()
        {
        }
        public Int32 GetInsert(M_S_FloClass sfloclass)
        {
		    // select @@IDENTITY in the same batch returns the new row's identity, which becomes
		    // the returned ID.
		    string strSql = "INSERT INTO [dbo].[ZL_S_FloClass] ([ClassName],[ParentID]) VALUES (@ClassName,@ParentID);select @@IDENTITY";
		    SqlParameter[] prams = GetParameters(sfloclass);
		    return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, prams));
        }
        public bool GetUpdate(M_S_FloClass sfloclass)
        {
		    string strSql = "UPDATE [dbo].[ZL_S_FloClass] SET [ClassName] = @ClassName,[ParentID] = @ParentID WHERE [ID] = @ID";
		    SqlParameter[] prams = GetParameters(sfloclass);
		    return SqlHelper.ExecuteSql(strSql,prams);
        }
        /// <summary>
        /// Removes the row whose ID matches, bound as a 4-byte int parameter.
        /// </summary>
        public bool DeleteByGroupID(Int32 ID)
        {
		    string strSql = "DELETE FROM [dbo].[ZL_S_FloClass] WHERE [ID] = @ID";
		     SqlParameter[] prams={
						new SqlParameter("@ID",SqlDbType.Int,4){Value=ID}
		    };
		     return SqlHelper.ExecuteSql(strSql, prams);
        }
        public M_S_FloClass GetSelect(int ID)
        {
		    string strSql = "SELECT [ID],[ClassName],[ParentID] FROM [dbo].[ZL_S_FloClass] WHERE [ID] = @ID";
		     SqlParameter[] prams={
						new SqlParameter("@ID",SqlDbType.Int,4){Value=ID}
		    };
		    using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, prams))
            {
				if (reader.Read())
					return GetInfoFromReader(reader);
				else
					return new M_S_FloClass();
            }

        }

        /// <summary>
        /// Matches on ClassName as an NVarChar(50) parameter; when several rows share the name,
        /// only the first one read is returned.
        /// </summary>
        public M_S_FloClass GetSelect(string classname)
        {
            string fields = "SELECT * FROM ZL_S_FloClass WHERE ClassName =@ClassName";
            SqlParameter[] parameters = 
			{
				new SqlParameter("@ClassName", SqlDbType.NVarChar,50)			
			};
            parameters[0].Value=classname;
			using (SqlDataReader reader=SqlHelper.ExecuteReader(CommandType.Text,fields,parameters))
            {
				if (reader.Read())
					return GetInfoFromReader(reader);
				else
					return new M_S_FloClass(); 
            }
        }
        public System.Data.DataTable Select_All()
        {
		    string strSql = "SELECT [ID],[ClassName],[ParentID] FROM [dbo].[ZL_S_FloClass]";
		    return  SqlHelper.ExecuteTable(CommandType.Text,strSql);
        }
        private static SqlParameter[] GetParameters(M_S_FloClass S_FloClassinfo)
        {
            SqlParameter[] paras = new SqlParameter[] {
							 	new SqlParameter("@ID",SqlDbType.Int,4){Value =S_FloClassinfo.ID},
							 	new SqlParameter("@ClassName",SqlDbType.NVarChar,50){Value =S_FloClassinfo.ClassName},
							 	new SqlParameter("@ParentID",SqlDbType.Int,4){Value =S_FloClassinfo.ParentID}
            };
				return paras;
        }
        /// <summary>
        /// Copies the reader's current row, then closes and disposes the reader itself, so it maps
        /// only one row per reader and must be called after Read has returned true.
        /// </summary>
        private static M_S_FloClass GetInfoFromReader(SqlDataReader rdr)
        {
            M_S_FloClass Rowsinfo = new M_S_FloClass();
				Rowsinfo.ID=DataConverter.CLng(rdr["ID"].ToString());
				Rowsinfo.ClassName=rdr["ClassName"].ToString();
				Rowsinfo.ParentID=DataConverter.CLng(rdr["ParentID"].ToString());
				rdr.Close(); rdr.Dispose(); 
				return Rowsinfo;
        }
        /// <summary>
        /// Maps only the first row of the table; an empty table gives a default M_S_FloClass.
        /// </summary>
        private static M_S_FloClass GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_S_FloClass rowsinfo=new M_S_FloClass();
            if (Rowsinfo.Rows.Count>0)
            {
				rowsinfo.ID=DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
				rowsinfo.ClassName=Rowsinfo.Rows[0]["ClassName"].ToString();
				rowsinfo.ParentID=DataConverter.CLng(Rowsinfo.Rows[0]["ParentID"].ToString());
            }
				return rowsinfo; 
        }

    }
}
