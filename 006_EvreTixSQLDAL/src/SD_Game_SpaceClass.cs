/*
 * Writes rows of Zl_Game_SpaceClass from M_Game_SpaceClass models through the explicit
 * ID_Game_SpaceClass members. Add and update share the eight-entry array from GetParameter. Each
 * reports success when the count returned by PlugHelper.ExecuteNonQuery is above zero. Delete
 * builds its statement text from the id.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.SQLDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
   public class SD_Game_SpaceClass:ID_Game_SpaceClass
    {
        private SqlParameter[] GetParameter(EvreTix.Model.M_Game_SpaceClass GameSpaceClass)
        {
            SqlParameter[] parm ={
                                     new SqlParameter("@SCid",SqlDbType.Int,4),
                                     new SqlParameter("@SCname",SqlDbType.NVarChar,255),
                                     new SqlParameter("@SCprent",SqlDbType.Int,4),
                                     new SqlParameter("@SCnum",SqlDbType.Int,4),
                                     new SqlParameter("@Gid",SqlDbType.Int,4),
                                     new SqlParameter("@Stype",SqlDbType.Int,4),
                                     new SqlParameter("@Spassword",SqlDbType.NVarChar,255),
                                     new SqlParameter("@private",SqlDbType.Int,4)
                                 };
            parm[0].Value = GameSpaceClass.SCid;
            parm[1].Value = GameSpaceClass.SCname;
            parm[2].Value = GameSpaceClass.SCprent;
            parm[3].Value = GameSpaceClass.SCnum;
            parm[4].Value = GameSpaceClass.Gid;
            parm[5].Value = GameSpaceClass.Stype;
            parm[6].Value = GameSpaceClass.Spassword;
            parm[7].Value = GameSpaceClass.M_private;
            return parm;
        }
        bool ID_Game_SpaceClass.AddGameSpaceClass(EvreTix.Model.M_Game_SpaceClass GameSpaceClass)
        {
            // SCid is not inserted, so the @SCid entry in the shared array goes unused by this
            // statement. A count of 1 or more returns true.
            string sql = "insert into Zl_Game_SpaceClass (SCname,SCprent,SCnum,Gid,Stype,Spassword,private)values (@SCname,@SCprent,@SCnum,@Gid,@Stype,@Spassword,@private)";
            SqlParameter[] parm = GetParameter(GameSpaceClass);
            return PlugHelper.ExecuteNonQuery(CommandType.Text, sql, parm) > 0 ? true : false;
        }

        bool ID_Game_SpaceClass.UpdateGameSpaceClass(EvreTix.Model.M_Game_SpaceClass GameSpaceClass)
        {
            // Every column except SCid is overwritten from the model. An SCid that matches no row
            // gives a count of 0, so the method returns false.
            string SQLString = "Update Zl_Game_SpaceClass set SCname=@SCname,SCprent=@SCprent,SCnum=@SCnum,Gid=@Gid,Stype=@Stype,Spassword=@Spassword,private=@private where SCid=@SCid";
            SqlParameter[] parm = GetParameter(GameSpaceClass);
            return (PlugHelper.ExecuteNonQuery(CommandType.Text, SQLString, parm) > 0) ? true : false;
        }
        bool ID_Game_SpaceClass.DeleteGameSpaceClass(int SCid)
        {
            // The integer is concatenated into the text, so for example 12 gives "delete from
            // Zl_Game_SpaceClass where SCid=12". This runs through the ExecuteSql overload that
            // takes no parameters.
            string sql = "delete from Zl_Game_SpaceClass where SCid=" + SCid + "";
            return PlugHelper.ExecuteSql(sql);
        }
    }
}
