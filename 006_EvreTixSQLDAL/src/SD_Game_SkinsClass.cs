/*
 * Maps skin classes, each a GSID and a GName, to and from ZL_Game_SkinsClass through explicit
 * ID_Game_SkinsClass members. Add and update share GetParameters, which always supplies both @GSID
 * and @GName. Delete and the single read build a lone @GSID parameter, whose SQL type is inferred
 * from the int argument. The single read maps its row through GetInfoFromReader, which closes the
 * reader.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Game_SkinsClass
    /// </summary>
    public class SD_Game_SkinsClass : EvreTix.IDAL.ID_Game_SkinsClass
    {


        #region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// Both parameters are typed, Int and NVarChar, and filled from the entity by index.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Game_SkinsClass skin)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@GSID",SqlDbType.Int),
                new SqlParameter("@GName",SqlDbType.NVarChar)
            };
            parameters[0].Value = skin.GSID;
            parameters[1].Value = skin.GName;
            return parameters;
        }
        /// <summary>
        /// Reads GSID and GName by name and then closes the reader, so callers cannot read further
        /// rows.
        /// </summary>
        private static M_Game_SkinsClass GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_SkinsClass item = new M_Game_SkinsClass();
            item.GSID = DataConverter.CLng(rdr["GSID"]);
            item.GName = rdr["GName"].ToString();
            rdr.Close();
            rdr.Dispose();
            return item;
        }

        #endregion


        #endregion  BasicMethod

        #region ID_Game_SkinsClass 成员

        bool EvreTix.IDAL.ID_Game_SkinsClass.AddGameSkinsClass(M_Game_SkinsClass skin)
        {
            // GSID is not inserted; the @GSID parameter from GetParameters is present but unused
            // by this statement.
            string str = "insert into ZL_Game_SkinsClass(GName) values (@GName)";
            SqlParameter[] parmeters = GetParameters(skin);
            return PlugHelper.ExecuteSql(str,parmeters);
        }

        bool EvreTix.IDAL.ID_Game_SkinsClass.UpdateGameSkinClass(M_Game_SkinsClass skin)
        {
            // Renames the class whose GSID equals skin.GSID.
            string str = "update ZL_Game_SkinsClass set GName=@GName where GSID=@GSID";
            SqlParameter[] parmeters = GetParameters(skin);
            return PlugHelper.ExecuteSql(str,parmeters);
        }

        bool EvreTix.IDAL.ID_Game_SkinsClass.DelGameSkinClass(int id)
        {
            string str = "delete from ZL_Game_SkinsClass where GSID=@GSID";
            // The SqlParameter(name, value) constructor infers the SQL type from the int id.
            SqlParameter[] parmeters = { new SqlParameter("@GSID", id) };
            return PlugHelper.ExecuteSql(str, parmeters);
        }

        DataTable EvreTix.IDAL.ID_Game_SkinsClass.GameSkinsClassAll()
        {
            string str = "select * from ZL_Game_SkinsClass";
            return PlugHelper.ExecuteTable(CommandType.Text,str);
        }

        M_Game_SkinsClass EvreTix.IDAL.ID_Game_SkinsClass.GameSkinsClass(int id)
        {
            string str = "select * from ZL_Game_SkinsClass where GSID=@GSID";
            SqlParameter[] parmeters = { new SqlParameter("@GSID", id) };
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text,str,parmeters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, an empty entity is returned, not null.
                    return new M_Game_SkinsClass();
                }
            }
        }

        #endregion
    }
}
