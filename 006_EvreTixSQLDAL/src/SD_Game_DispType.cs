/*
 * Stores display types, each an id and a name, in ZL_Game_DispType through PlugHelper with inline
 * SQL. All five operations are explicit implementations of ID_Game_DispType, so they can be called
 * only through a reference of that interface type. GetParameters builds the parameters for the add
 * and update statements, and GetInfoFromReader maps the single-row lookup back to a model.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Game_DispType:ID_Game_DispType
    {
        private static SqlParameter[] GetParameters(M_Game_DispType type)
        {
            // Both parameters are always created, even though the insert statement uses only
            // @Typename. The NVarChar parameter has no size set.
            SqlParameter[] param = {
                                       new SqlParameter("@Typeid",SqlDbType.Int),
                                       new SqlParameter("@Typename",SqlDbType.NVarChar)
                                   };
            param[0].Value = type.Typeid;
            param[1].Value = type.Typename;
            return param;
        }
        /// <summary>
		/// 将SqlDataReader转换成Model
		/// </summary>
		private static M_Game_DispType GetInfoFromReader(SqlDataReader rdr)
		{
			M_Game_DispType Game_DispTypeinfo = new M_Game_DispType();

            // The raw column object goes straight to CLng, not through ToString as in the other
            // mappers.
            Game_DispTypeinfo.Typeid = DataConverter.CLng(rdr["Typeid"]);
            Game_DispTypeinfo.Typename = rdr["Typename"].ToString();
            // Closing here means GetDispById's using block disposes a reader that is already
            // closed.
            rdr.Close();
            rdr.Dispose();
            return Game_DispTypeinfo;
		}
        //增加
        bool ID_Game_DispType.AddDispType(M_Game_DispType type)
        {
            // The Typeid value in the array is not referenced by this statement.
            string sqlStr = "insert into ZL_Game_DispType (Typename) values(@Typename)";
            SqlParameter[] param = GetParameters(type);
            return PlugHelper.ExecuteSql(sqlStr, param);
        }
        //删除
        bool ID_Game_DispType.DeleteDispType(int id)
        {
            // The id is an int, so the text can only ever contain its digits.
            string sqlStr = "delete from ZL_Game_DispType  where Typeid=" + id;
            return PlugHelper.ExecuteSql(sqlStr);
        }
        //修改
        bool ID_Game_DispType.UpdateDispType(M_Game_DispType type)
        {
            string sqlStr = "update ZL_Game_DispType set Typename=@Typename where Typeid=@Typeid";
            SqlParameter[] param = GetParameters(type);
            return PlugHelper.ExecuteSql(sqlStr, param);
        }
        //获取所有
        DataTable ID_Game_DispType.GetDispTypeAll()
        {
            string sqlStr = "select * from ZL_Game_DispType";
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        //根据id获取DispType
        M_Game_DispType ID_Game_DispType.GetDispById(int id)
        {
            string sqlStr = "select * from ZL_Game_DispType where Typeid=" + id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr))
            {
                // A missing Typeid returns an empty model instead of null.
                if (rdr.Read()) { return GetInfoFromReader(rdr); } else { return new M_Game_DispType(); }
            }
        }
    }
}
