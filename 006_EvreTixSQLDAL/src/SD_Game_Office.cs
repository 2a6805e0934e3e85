/*
 * Persists M_Game_Office records in the ZL_Game_Office table, implementing each ID_Game_Office
 * member explicitly so that they are reachable only through the interface. Add and update fill
 * inline parameter arrays and run them through PlugHelper.ExecuteSql, returning its bool; delete
 * and the single lookup are keyed on Oid. The two list queries return DataTables directly, one
 * over the whole table and one filtered by an OClass prefix pattern. The single lookup maps its
 * row through GetInfoFromReader, which closes the reader.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_Game_Office : ID_Game_Office
    {
        public SD_Game_Office() { }
        private static SqlParameter[] GetParameters(M_Game_Office office)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@Oid", SqlDbType.Int),
                    new SqlParameter("@OClass",SqlDbType.Int),
                    new SqlParameter("@OUserID", SqlDbType.Int),
                    new SqlParameter("@Olevel",SqlDbType.Int),
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Permissions",SqlDbType.NVarChar),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime)};
            parameters[0].Value = office.Oid;
            parameters[1].Value = office.OClass;
            parameters[2].Value = office.OUserID;
            parameters[3].Value = office.Olevel;
            parameters[4].Value = office.Gid;
            parameters[5].Value = office.Permissions;
            parameters[6].Value = office.CreateTime;
            return parameters;
        }
        /// <summary>
        /// Reads by column name, so the column order from select * does not matter, and an absent
        /// column name makes the indexer throw. Numeric and date columns reach DataConverter as raw
        /// objects rather than strings. The reader is closed before the method returns.
        /// </summary>
        private static M_Game_Office GetInfoFromReader(SqlDataReader rdr)
        {
            M_Game_Office mlist = new M_Game_Office();
            mlist.Oid = DataConverter.CLng(rdr["Oid"]);
            mlist.OClass = DataConverter.CLng(rdr["OClass"]);
            mlist.OUserID = DataConverter.CLng(rdr["OUserID"]);
            mlist.Olevel = DataConverter.CLng(rdr["Olevel"]);
            mlist.Gid = DataConverter.CLng(rdr["Gid"]);
            mlist.Permissions = rdr["Permissions"].ToString();
            mlist.CreateTime = DataConverter.CDate(rdr["CreateTime"]);
            rdr.Close();
            rdr.Dispose();
            return mlist;
        }
        bool ID_Game_Office.AddGameOffice(M_Game_Office office)
        {
            // Oid is not among the inserted columns, so it is not taken from the model. CreateTime
            // is written here and by no other method of this class.
            string strSQL = "insert into ZL_Game_Office(OClass,OUserID,Olevel,Gid,Permissions,CreateTime)values(@OClass,@OUserID,@Olevel,@Gid,@Permissions,@CreateTime)";
            SqlParameter[] parameters = {
					new SqlParameter("@OClass",SqlDbType.Int),
                     new SqlParameter("@OUserID", SqlDbType.Int),
                    new SqlParameter("@Olevel",SqlDbType.Int),
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Permissions",SqlDbType.NVarChar),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime)};
            parameters[0].Value = office.OClass;
            parameters[1].Value = office.OUserID;
            parameters[2].Value = office.Olevel;
            parameters[3].Value = office.Gid;
            parameters[4].Value = office.Permissions;
            parameters[5].Value = office.CreateTime;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        bool ID_Game_Office.UpdateGameOffice(M_Game_Office office)
        {
            // CreateTime is not in the SET list, so an update keeps the time stored at insert. The
            // other five columns are overwritten from the model for the row matching Oid.
            string strSQL = "update ZL_Game_Office set OClass=@OClass,OUserID=@OUserID,Olevel=@Olevel,Gid=@Gid,Permissions=@Permissions where Oid=@Oid";
            SqlParameter[] parameters = {
                    new SqlParameter("@OClass",SqlDbType.Int),
                    new SqlParameter("@OUserID", SqlDbType.Int),
                    new SqlParameter("@Olevel",SqlDbType.Int),
                    new SqlParameter("@Gid",SqlDbType.Int),
                    new SqlParameter("@Permissions",SqlDbType.NVarChar),
                    new SqlParameter("@Oid", SqlDbType.Int)};
            parameters[0].Value = office.OClass;
            parameters[1].Value = office.OUserID;
            parameters[2].Value = office.Olevel;
            parameters[3].Value = office.Gid;
            parameters[4].Value = office.Permissions;
            parameters[5].Value = office.Oid;
            return PlugHelper.ExecuteSql(strSQL, parameters);
            
        }
        bool ID_Game_Office.delGameOffice(int id)
        {
            // @ID binds to the Oid column.
            string strSQL = "Delete from ZL_Game_Office where Oid=@ID";
            SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }
        /// <summary>
        /// Returns every row unfiltered and unmapped.
        /// </summary>
        DataTable ID_Game_Office.GameOfficeAll()
        {
            string strSQL = "select * from ZL_Game_Office";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, null);
        }
        DataTable ID_Game_Office.GameofficeNameAll(string name)
        {
            string strSQL = "select * from dbo.ZL_Game_Office where OClass like @Name";
            SqlParameter[] parameters = { new SqlParameter("@Name", SqlDbType.NVarChar) };
            // Appending % makes a prefix pattern, so name "12" becomes "12%". Any % or _ inside
            // name is not escaped and acts as a LIKE wildcard. A null name concatenates to just
            // "%", which matches every row whose OClass is not null.
            parameters[0].Value = name + "%";
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, parameters);
        }
        M_Game_Office ID_Game_Office.GetGameOfficeByOid(int Oid)
        {
            // The Oid integer is formatted into the SQL text, so Oid 7 gives "select * from
            // ZL_Game_Office where Oid=7", and no parameters are sent with the call.
            string strSQL = "select * from ZL_Game_Office where Oid=" + Oid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, (SqlParameter[])null))
            {
                // Only the first row is mapped. A missing Oid gives a new, unfilled M_Game_Office
                // instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Game_Office();
                }
            }
        }
    }
}
