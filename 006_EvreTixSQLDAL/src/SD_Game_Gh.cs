/*
 * Maps the ZL_Game_Gh table to and from M_Game_Gh models through PlugHelper, for the ID_Game_Gh
 * data-access contract. Writes build SqlParameter arrays whose Value slots are filled by index
 * from a model and passed to PlugHelper.ExecuteSql, which returns a bool. Single-record reads run
 * a reader, advance it one row and hand it to GetInfoFromReader, which copies the columns into a
 * new model and closes the reader. List queries return DataTables from PlugHelper.ExecuteTable.
 * The class keeps no state between calls, so any method can be called in any order.
 */
using System;
using System.Data;
using EvreTix.IDAL;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// All methods except GetMaxGID are explicit interface implementations, so callers reach them
    /// only through an ID_Game_Gh reference.
    /// </summary>
    public class SD_Game_Gh : ID_Game_Gh
    {
        public SD_Game_Gh()
        { }
        private static SqlParameter[] GetParameters(M_Game_Gh gh)
        {

            SqlParameter[] pram = {
					new SqlParameter("@GID", SqlDbType.Int),
					new SqlParameter("@Gname", SqlDbType.NVarChar),
					new SqlParameter("@Gmail", SqlDbType.NVarChar),
					new SqlParameter("@GameClass", SqlDbType.NVarChar),
					new SqlParameter("@Glevel", SqlDbType.Int),
					new SqlParameter("@Devote", SqlDbType.Int),
					new SqlParameter("@bloc", SqlDbType.Text),
					new SqlParameter("@Gmoney", SqlDbType.Decimal),
					new SqlParameter("@RegUserNum", SqlDbType.Int),
					new SqlParameter("@Template", SqlDbType.Int),
					new SqlParameter("@Skins", SqlDbType.NVarChar),
					new SqlParameter("@GLogo", SqlDbType.NVarChar),
					new SqlParameter("@Gbanner", SqlDbType.NVarChar),
					new SqlParameter("@GCreateUserID", SqlDbType.Int),
					new SqlParameter("@GCheck", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@FamilyName", SqlDbType.NVarChar),
					new SqlParameter("@Visualize", SqlDbType.NVarChar),
					new SqlParameter("@BelongsGH",SqlDbType.Int),
					new SqlParameter("@Describe",SqlDbType.NVarChar),
					new SqlParameter("@Province",SqlDbType.NVarChar),
					new SqlParameter("@City",SqlDbType.NVarChar),
					new SqlParameter("@Condition",SqlDbType.NVarChar),
					new SqlParameter("@Visit",SqlDbType.Int)};
            // Each Value index must match the declaration order above; inserting a parameter in
            // the middle shifts every later index.
            pram[0].Value = gh.Gid;
            pram[1].Value = gh.Gname;
            pram[2].Value = gh.Gmail;
            pram[3].Value = gh.GameClass;
            pram[4].Value = gh.Glevel;
            pram[5].Value = gh.Devote;
            pram[6].Value = gh.bloc;
            pram[7].Value = gh.Gmoney;
            pram[8].Value = gh.RegUserNum;
            pram[9].Value = gh.Template;
            pram[10].Value = gh.Skins;
            pram[11].Value = gh.GLogo;
            pram[12].Value = gh.Gbanner;
            pram[13].Value = gh.GCreateUserID;
            pram[14].Value = gh.GCheck;
            pram[15].Value = gh.CreateTime;
            pram[16].Value = gh.FamilyName;
            pram[17].Value = gh.Visualize;
            pram[18].Value = gh.BelongsGH;
            pram[19].Value = gh.Describe;
            pram[20].Value = gh.Province;
            pram[21].Value = gh.City;
            pram[22].Value = gh.Condition;
            pram[23].Value = gh.Visit;
            return pram;
        }
        /// <summary>
        /// Expects the caller to have already called Read() and to have got true; it copies only
        /// that current row and then closes the reader, so no further rows can be read from it.
        /// </summary>
        private static M_Game_Gh GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Gh mgh = new M_Game_Gh();
            mgh.Gid = DataConverter.CLng(rdr["Gid"]);
            // Text columns use ToString(), so a DBNull value becomes an empty string, while
            // numeric and date columns go through the DataConverter helpers.
            mgh.Gname = rdr["Gname"].ToString();
            mgh.Gmail = rdr["Gmail"].ToString();
            mgh.GameClass = rdr["GameClass"].ToString();
            mgh.Glevel = DataConverter.CLng(rdr["Glevel"]);
            mgh.Devote = DataConverter.CLng(rdr["Devote"]);
            mgh.bloc = rdr["bloc"].ToString();
            mgh.Gmoney = DataConverter.CDecimal(rdr["Gmoney"]);
            mgh.RegUserNum = DataConverter.CLng(rdr["RegUserNum"]);
            mgh.Template = DataConverter.CLng(rdr["Template"]);
            mgh.Skins = rdr["Skins"].ToString();
            mgh.GLogo = rdr["GLogo"].ToString();
            mgh.Gbanner = rdr["Gbanner"].ToString();
            mgh.GCreateUserID = DataConverter.CLng(rdr["GCreateUserID"]);
            mgh.GCheck = DataConverter.CLng(rdr["GCheck"]);
            mgh.CreateTime = DataConverter.CDate(rdr["CreateTime"]);
            mgh.FamilyName = rdr["FamilyName"].ToString();
            mgh.Visualize = rdr["Visualize"].ToString();
            mgh.BelongsGH = DataConverter.CLng(rdr["BelongsGH"]);
            mgh.Describe = rdr["Describe"].ToString();
            mgh.Province = rdr["Province"].ToString();
            mgh.City = rdr["City"].ToString();
            mgh.Condition = rdr["Condition"].ToString();
            mgh.Visit = DataConverter.CLng(rdr["Visit"]);
            // Closing here happens before the caller's using block ends; that block then disposes
            // the same reader a second time on exit.
            rdr.Close();
            rdr.Dispose();
            return mgh;
        }

        /// <summary>
        /// Inserts one row. Gid is left out of both the column list and the parameters, so the
        /// statement supplies no key value.
        /// </summary>
        bool ID_Game_Gh.AddGameGh(M_Game_Gh gh)
        {
            string strsql = "insert into ZL_Game_Gh (Gname,Gmail,GameClass,Glevel,Devote,bloc,Gmoney,RegUserNum,Template,Skins,GLogo,Gbanner,GCreateUserID,GCheck,CreateTime,FamilyName,Visualize,BelongsGH,Describe,Province,City,Condition,Visit)values(@Gname,@Gmail,@GameClass,@Glevel,@Devote,@bloc,@Gmoney,@RegUserNum,@Template,@Skins,@GLogo,@Gbanner,@GCreateUserID,@GCheck,@CreateTime,@FamilyName,@Visualize,@BelongsGH,@Describe,@Province,@City,@Condition,@Visit)";
            // Unlike GetParameters this array has no @GID, so every index is one lower: Gname is
            // index 0 here but index 1 there.
            SqlParameter[] pram = {
					 new SqlParameter("@Gname", SqlDbType.NVarChar),
					new SqlParameter("@Gmail", SqlDbType.NVarChar),
					new SqlParameter("@GameClass", SqlDbType.NVarChar),
					new SqlParameter("@Glevel", SqlDbType.Int),
					new SqlParameter("@Devote", SqlDbType.Int),
					new SqlParameter("@bloc", SqlDbType.Text),
					new SqlParameter("@Gmoney", SqlDbType.Decimal),
					new SqlParameter("@RegUserNum", SqlDbType.Int),
					new SqlParameter("@Template", SqlDbType.Int),
					new SqlParameter("@Skins", SqlDbType.NVarChar),
					new SqlParameter("@GLogo", SqlDbType.NVarChar),
					new SqlParameter("@Gbanner", SqlDbType.NVarChar),
					new SqlParameter("@GCreateUserID", SqlDbType.Int),
					new SqlParameter("@GCheck", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@FamilyName", SqlDbType.NVarChar),
					new SqlParameter("@Visualize", SqlDbType.NVarChar),
					new SqlParameter("@BelongsGH",SqlDbType.Int),
					new SqlParameter("@Describe",SqlDbType.NVarChar),
					new SqlParameter("@Province",SqlDbType.NVarChar),
					new SqlParameter("@City",SqlDbType.NVarChar),
					new SqlParameter("@Condition",SqlDbType.NVarChar),
					new SqlParameter("@Visit",SqlDbType.Int)};

            pram[0].Value = gh.Gname;
            pram[1].Value = gh.Gmail;
            pram[2].Value = gh.GameClass;
            pram[3].Value = gh.Glevel;
            pram[4].Value = gh.Devote;
            pram[5].Value = gh.bloc;
            pram[6].Value = gh.Gmoney;
            pram[7].Value = gh.RegUserNum;
            pram[8].Value = gh.Template;
            pram[9].Value = gh.Skins;
            pram[10].Value = gh.GLogo;
            pram[11].Value = gh.Gbanner;
            pram[12].Value = gh.GCreateUserID;
            pram[13].Value = gh.GCheck;
            pram[14].Value = gh.CreateTime;
            pram[15].Value = gh.FamilyName;
            pram[16].Value = gh.Visualize;
            pram[17].Value = gh.BelongsGH;
            pram[18].Value = gh.Describe;
            pram[19].Value = gh.Province;
            pram[20].Value = gh.City;
            pram[21].Value = gh.Condition;
            pram[22].Value = gh.Visit;
            // The bool comes straight from PlugHelper.ExecuteSql; this method adds no checks of
            // its own.
            return PlugHelper.ExecuteSql(strsql, pram);
        }

        /// <summary>
        /// Declared public rather than as an explicit interface member, so it can be called on an
        /// SD_Game_Gh variable directly. What an empty table (where max returns NULL) yields
        /// depends on PlugHelper.ObjectToInt32.
        /// </summary>
        public int GetMaxGID()
        {
            string strsql = "select max(gid) from zl_game_gh";
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strsql, null));
        }

        /// <summary>
        /// Deletes by key. A Gid with no row still runs the statement and returns whatever
        /// ExecuteSql reports.
        /// </summary>
        bool ID_Game_Gh.delGameGh(int id)
        {
            string strsql = "delete from ZL_Game_Gh where Gid=@ID";
            // The trailing 4 sets the parameter size to 4 bytes, the width of an SQL int.
            SqlParameter[] pram = {
									  new SqlParameter("@ID", SqlDbType.Int,4)};
            pram[0].Value = id;
            return PlugHelper.ExecuteSql(strsql, pram);
        }

        /// <summary>
        /// Overwrites every editable column of the row whose Gid matches gh.Gid. GCheck, CreateTime
        /// and BelongsGH are not in the SET list, so an update leaves them as stored.
        /// </summary>
        bool ID_Game_Gh.UpdateGameGh(M_Game_Gh gh)
        {
            string strsql = "update ZL_Game_Gh set Gname=@Gname,Gmail=@Gmail,GameClass=@GameClass,Glevel=@Glevel,Devote=@Devote,bloc=@bloc,Gmoney=@Gmoney,RegUserNum=@RegUserNum,Template=@Template,Skins=@Skins,GLogo=@GLogo,Gbanner=@Gbanner,GCreateUserID=@GCreateUserID,FamilyName=@FamilyName,Visualize=@Visualize,Describe=@Describe,Province=@Province,City=@City,Condition=@Condition,Visit=@Visit where Gid=@Gid";
            // @Gid sits at index 15, between @Visualize and @Describe, so the assignments below
            // set pram[15] from gh.Gid. SQL Server binds parameters by name, so this order does
            // not need to follow the SQL text.
            SqlParameter[] pram = {
					new SqlParameter("@Gname", SqlDbType.NVarChar),
					new SqlParameter("@Gmail", SqlDbType.NVarChar),
					new SqlParameter("@GameClass", SqlDbType.NVarChar),
					new SqlParameter("@Glevel", SqlDbType.Int),
					new SqlParameter("@Devote", SqlDbType.Int),
					new SqlParameter("@bloc", SqlDbType.Text),
					new SqlParameter("@Gmoney", SqlDbType.Decimal),
					new SqlParameter("@RegUserNum", SqlDbType.Int),
					new SqlParameter("@Template", SqlDbType.Int),
					new SqlParameter("@Skins", SqlDbType.NVarChar),
					new SqlParameter("@GLogo", SqlDbType.NVarChar),
					new SqlParameter("@Gbanner", SqlDbType.NVarChar),
					new SqlParameter("@GCreateUserID", SqlDbType.Int),
					new SqlParameter("@FamilyName", SqlDbType.NVarChar),
					new SqlParameter("@Visualize", SqlDbType.NVarChar),
					new SqlParameter("@Gid", SqlDbType.Int),
					new SqlParameter("@Describe",SqlDbType.NVarChar),
					new SqlParameter("@Province",SqlDbType.NVarChar),
					new SqlParameter("@City",SqlDbType.NVarChar),
					new SqlParameter("@Condition",SqlDbType.NVarChar),
					new SqlParameter("@Visit",SqlDbType.Int)};
            pram[0].Value = gh.Gname;
            pram[1].Value = gh.Gmail;
            pram[2].Value = gh.GameClass;
            pram[3].Value = gh.Glevel;
            pram[4].Value = gh.Devote;
            pram[5].Value = gh.bloc;
            pram[6].Value = gh.Gmoney;
            pram[7].Value = gh.RegUserNum;
            pram[8].Value = gh.Template;
            pram[9].Value = gh.Skins;
            pram[10].Value = gh.GLogo;
            pram[11].Value = gh.Gbanner;
            pram[12].Value = gh.GCreateUserID;
            pram[13].Value = gh.FamilyName;
            pram[14].Value = gh.Visualize;
            pram[15].Value = gh.Gid;
            pram[16].Value = gh.Describe;
            pram[17].Value = gh.Province;
            pram[18].Value = gh.City;
            pram[19].Value = gh.Condition;
            pram[20].Value = gh.Visit;
            return PlugHelper.ExecuteSql(strsql, pram);
        }

        bool ID_Game_Gh.UpdateGameGhCheck(int id)
        {
            // Sets only GCheck to 1 and touches no other column; the id is appended as a number
            // into the statement text.
            string strsql = "update ZL_Game_Gh set GCheck=1 where Gid=" + id;
            return PlugHelper.ExecuteSql(strsql);
        }
        /// <summary>
        /// Replaces just the GameClass text of one row, keyed by Gid.
        /// </summary>
        bool ID_Game_Gh.UpdateGameGhClass(string str, int id)
        {
            string strsql = "update ZL_Game_Gh set GameClass=@GameClass where Gid=@Gid";
            SqlParameter[] pram = {
									  new SqlParameter("@GameClass", SqlDbType.NVarChar),
									  new SqlParameter("@Gid", SqlDbType.Int)};
            pram[0].Value = str;
            pram[1].Value = id;
            return PlugHelper.ExecuteSql(strsql, pram);
        }
        /// <summary>
        /// Returns the whole table with every column and no filter or ordering.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhAll()
        {
            string strsql = "select * from ZL_Game_Gh";
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
        }

        /// <summary>
        /// If a creator has several rows, only the first one the reader returns is mapped. When
        /// there is no match, a newly constructed model is returned instead of null, so callers
        /// must tell the empty case apart by its field values.
        /// </summary>
        M_Game_Gh ID_Game_Gh.GetGameGhByUserId(int userid)
        {
            string strsql = "select * from ZL_Game_Gh where GCreateUserID=" + userid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strsql))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Game_Gh();
                }
            }
        }

        /// <summary>
        /// Same read-one-or-empty pattern as the lookup by creator, but keyed on Gid, so at most
        /// one row is expected.
        /// </summary>
        M_Game_Gh ID_Game_Gh.GetGameGhById(int id)
        {
            string strsql = "select * from ZL_Game_Gh where Gid=" + id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strsql))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Game_Gh();
                }
            }
        }
        /// <summary>
        /// Despite taking a user id, it selects the rows whose GID appears in ZL_Game_GHUser for
        /// that UID, with the subquery also filtering on GCheck=1.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhByID(int uid)
        {
            string strsql = "select * from ZL_Game_Gh where GID in (select GID from ZL_Game_GHUser where UID=@UID and GCheck=1) ";
            SqlParameter[] pram = {
										new SqlParameter("@UID",SqlDbType.Int)									
								  };
            pram[0].Value = uid;
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, pram);
        }
        /// <summary>
        /// Returns every row created by the user as a DataTable, unlike GetGameGhByUserId, which
        /// maps only the first row.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhByUID(int uid)
        {
            string strsql = "select * from ZL_Game_Gh where GCreateUserID=" + uid;
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
        }
        /// <summary>
        /// Filters on BelongsGH, so the id argument is matched against that column rather than Gid.
        /// </summary>
        DataTable ID_Game_Gh.GetGameByID(int id)
        {
            string strsql = "select * from ZL_Game_Gh where BelongsGH=@BelongsGH";
            SqlParameter[] pram = {
									  new SqlParameter("@BelongsGH", SqlDbType.Int,4)};
            pram[0].Value = id;
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, pram);
        }
        /// <summary>
        /// Same membership subquery as GetGameGhByID but without the GCheck condition, so every
        /// linked GID is returned.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhUID(int uid)
        {
            string strsql = "select * from ZL_Game_Gh where GID in (select GID from ZL_Game_GHUser where UID=" + uid + ")";
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, null);
        }
        /// <summary>
        /// Same result as GetGameGhByUID, but the user id is passed as a 4-byte int parameter
        /// instead of being appended to the text.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhGCreateUserId(int uid)
        {
            string strsql = "select * from ZL_Game_Gh where GCreateUserID=@GCreateUserID";
            SqlParameter[] pram = {
									  new SqlParameter("@GCreateUserID", SqlDbType.Int,4)};
            pram[0].Value = uid;
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, pram);
        }
        /// <summary>
        /// Builds a filter step by step. The where 1=1 lets each optional condition start with
        /// "and" whether or not an earlier one was added. With an empty or null key and gid &lt;=
        /// 0, it returns the whole table and pram stays null.
        /// </summary>
        DataTable ID_Game_Gh.GetGameGhByKeys(string key, int gid)
        {
            string strsql = "select * from ZL_Game_Gh where 1=1";
            SqlParameter[] pram = null;
            if (key != null && key != "")
            {
                strsql += " and Gname like @key";
                pram = new SqlParameter[] { new SqlParameter("@key", SqlDbType.NVarChar) };
                // The wildcards make it a substring match: key "abc" becomes "%abc%" and matches
                // any Gname containing abc.
                pram[0].Value = "%" + key + "%";
            }
            if (gid > 0)
            {
                // gid is matched as text inside GameClass. For example, gid 3 gives '%3%', which
                // also matches a GameClass holding 13 or 30.
                strsql += " and GameClass like '%" + gid + "%'";
            }
            return PlugHelper.ExecuteTable(CommandType.Text, strsql, pram);
        }
    }
}
