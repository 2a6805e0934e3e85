/*
 * Stores and fetches feedback types, each a TypeId and a TypeName, in ZL_Game_FeedBackType. All
 * five operations are explicit implementations of ID_Game_FeedBackType, so they can be called only
 * through that interface. Writes return ExecuteSql's boolean, and the single-row read maps its row
 * through GetInfoFromReader, which closes the reader.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:SD_Game_FeedBackType
	/// </summary>
	public class SD_Game_FeedBackType:EvreTix.IDAL.ID_Game_FeedBackType
	{
		public SD_Game_FeedBackType()
		{}

		#region ID_Game_FeedBackType 成员

		private static SqlParameter[] GetParameters(M_Game_FeedBackType type)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@id",type.TypeId),
                new SqlParameter("@TypeName",type.TypeName)
            };
            parameters[0].Value = type.TypeId;
            parameters[1].Value = type.TypeName;
            return parameters;
        }
        /// <summary>
        /// Expects the columns Id and TypeName, and closes the reader after mapping the current
        /// row.
        /// </summary>
        private static M_Game_FeedBackType GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_FeedBackType item = new M_Game_FeedBackType();
            item.TypeId = DataConverter.CLng(rdr["Id"]);
            item.TypeName = rdr["TypeName"].ToString();
            rdr.Close();
            rdr.Dispose();
            return item;
        }






        bool EvreTix.IDAL.ID_Game_FeedBackType.AddFeeBackType(M_Game_FeedBackType type)
        {
            // Only TypeName is inserted; no id value is supplied by this statement.
            string str = "insert into ZL_Game_FeedBackType(TypeName) values(@TypeName)";
            SqlParameter[] paramters ={ new SqlParameter("@TypeName", SqlDbType.NVarChar)};
            paramters[0].Value = type.TypeName;
            return PlugHelper.ExecuteSql(str, paramters);
        }

        bool EvreTix.IDAL.ID_Game_FeedBackType.UpdateFeeBackType(M_Game_FeedBackType type)
        {
            // Changes only TypeName on the row found by TypeId.
            string str = "update ZL_Game_FeedBackType set TypeName=@TypeName where id=@id";
            SqlParameter[] paramters ={ new SqlParameter("@TypeName", SqlDbType.NVarChar),new SqlParameter("@Id",SqlDbType.Int)};
            paramters[0].Value = type.TypeName;
            paramters[1].Value = type.TypeId;
            return PlugHelper.ExecuteSql(str, paramters);
        }

        bool EvreTix.IDAL.ID_Game_FeedBackType.DelFeeBackType(int id)
        {
            // Deletes the row whose id matches.
            string str = "delete ZL_Game_FeedBackType where id=@id";
            SqlParameter[] paramters ={ new SqlParameter("@id", SqlDbType.Int)};
            paramters[0].Value = id;
            return PlugHelper.ExecuteSql(str, paramters);
        }

        M_Game_FeedBackType EvreTix.IDAL.ID_Game_FeedBackType.GetFeeBackType(int id)
        {
            string str = "select * from ZL_Game_FeedBackType where id=@id";
            SqlParameter[] paramters ={ new SqlParameter("@id", SqlDbType.Int)};
            paramters[0].Value = id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, str, paramters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row has that id, an empty entity is returned instead of null.
                    return new M_Game_FeedBackType();
                }
            }
        }

        DataTable EvreTix.IDAL.ID_Game_FeedBackType.GetFeeBackTypeAll()
        {
            // Returns every row without filter or ordering.
            string str = "select * from ZL_Game_FeedBackType";
            return PlugHelper.ExecuteTable(CommandType.Text,str);
        }

		#endregion
	}
}
