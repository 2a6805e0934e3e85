/*
 * Stores and loads ZL_Game_Bourn rows as M_Game_Bourn models via PlugHelper. Every operation is an
 * explicit implementation of ID_Game_Bourn, so it can only be called through that interface type.
 * Add and update bind their values from GetParameters, while delete and the keyed read put the
 * integer id straight into the SQL text.
 */
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Game_Bourn : ID_Game_Bourn
    {
        /// <summary>
        /// NVarChar is declared without a size, so the parameter's length follows the value it is
        /// given.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_Bourn brn)
        {
            SqlParameter[] parameters = 
			{ 
				 new SqlParameter("@BournId",SqlDbType.Int), //BournId
                    new SqlParameter("@BournName",SqlDbType.NVarChar),
                    new SqlParameter("@Bourncount",SqlDbType.Int)
			};
            parameters[0].Value = brn.BournId;
            parameters[1].Value = brn.BournName;
            parameters[2].Value = brn.Bourncount;
            return parameters;
        }
        /// <summary>
        /// Passes the raw column objects to DataConverter.CLng, not their ToString text. The reader
        /// is closed after the single row is copied.
        /// </summary>
        private static M_Game_Bourn GetInfoFromReader(SqlDataReader rdr)
        {
          M_Game_Bourn brn=new M_Game_Bourn();
          brn.BournId = DataConverter.CLng(rdr["BournId"]);
          brn.BournName = rdr["BournName"].ToString();
          brn.Bourncount = DataConverter.CLng(rdr["Bourncount"]);
          rdr.Close();
          rdr.Dispose();
          return brn;
        }

        /// <summary>
        /// BournId is bound but not named in the insert, so only BournName and Bourncount are
        /// stored.
        /// </summary>
        bool ID_Game_Bourn.AddBourn(M_Game_Bourn bourn)
        {
            string sql = "insert into ZL_Game_Bourn (BournName,Bourncount) values(@BournName,@Bourncount)";
            SqlParameter[] pra=GetParameters(bourn);
            return PlugHelper.ExecuteSql(sql, pra);
        }

        bool ID_Game_Bourn.DeleteBourn(int id)
        {
            string  sql="delete from ZL_Game_Bourn  where BournId="+id; 
            return PlugHelper.ExecuteSql(sql);
        }

        bool ID_Game_Bourn.UpdateBourn(M_Game_Bourn bourn)
        {
            string sql = "update ZL_Game_Bourn set BournName=@BournName,Bourncount=@Bourncount where BournId=@BournId";
            SqlParameter[] pra = GetParameters(bourn);
            return PlugHelper.ExecuteSql(sql, pra);
        }

        DataTable ID_Game_Bourn.GetBournAll()
        {
            string sql = "select * from ZL_Game_Bourn";
            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }

        /// <summary>
        /// Because the query uses select *, GetInfoFromReader finds columns by name rather than by
        /// position. A missing id yields a freshly constructed model instead of null.
        /// </summary>
        M_Game_Bourn ID_Game_Bourn.GetBournById(int id)
        {
            string sql = "select * from ZL_Game_Bourn where BournId="+id;
            using (SqlDataReader dr = PlugHelper.ExecuteReader(CommandType.Text, sql, null))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                return new M_Game_Bourn();
            }
        }
    }
}
