/*
 * Maps rows of the ZL_ExLecturer table to M_ExLecturer objects and back through text SQL run by
 * SqlHelper, as the implementation of ID_ExLecturer. Writes share GetParameters, which builds the
 * same nineteen typed parameters for both insert and update, and keyed reads share
 * GetInfoFromReader, which copies one reader row into a new model. The class keeps no state, so
 * each call builds its own command text and parameter array. Select_All hands back raw rows in a
 * DataTable rather than models.
 */
namespace EvreTix.SQLDAL {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using EvreTix.Common;
    using EvreTix.IDAL;
    using EvreTix.Model;
    
    
    public class SD_ExLecturer : EvreTix.IDAL.ID_ExLecturer {
        
        public SD_ExLecturer() {
        }

        public int GetInsert(M_ExLecturer exlecturer) {
            // @ID is in the shared parameter set but this statement never references it, so the
            // key comes from the table's identity column; the trailing select @@IDENTITY makes
            // ExecuteScalar return the last identity value made in the session, which
            // ObjectToInt32 turns into the returned int.
            string sp_Name = "INSERT INTO [dbo].[ZL_ExLecturer] ([TechName],[TechType],[TechSex],[TechTitle],[TechPhone],[CreateTime],[TechSpecialty],[TechHobby],[TechIntrodu],[TechLevel],[TechDepart],[TechClass],[TechRecom],[Popularity],[Awardsinfo],[FileUpload],[AddUser],[Professional]) VALUES (@TechName,@TechType,@TechSex,@TechTitle,@TechPhone,@CreateTime,@TechSpecialty,@TechHobby,@TechIntrodu,@TechLevel,@TechDepart,@TechClass,@TechRecom,@Popularity,@Awardsinfo,@FileUpload,@AddUser,@Professional);select @@IDENTITY"; 
            SqlParameter[] parms = GetParameters(exlecturer);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sp_Name, parms));
        }
        
        public bool GetUpdate(M_ExLecturer exlecturer) {
            // Every column except ID is overwritten from the model, and ID only picks the row. A
            // caller changing one field should load the record first, for example through
            // GetSelect, or the other columns take whatever the model happens to hold.
            string sp_Name = "UPDATE [dbo].[ZL_ExLecturer] SET [TechName] = @TechName,[TechType] = @TechType,[TechSex] = @TechSex,[TechTitle] = @TechTitle,[TechPhone] = @TechPhone,[CreateTime] = @CreateTime,[TechSpecialty] = @TechSpecialty,[TechHobby] = @TechHobby,[TechIntrodu] = @TechIntrodu,[TechLevel] = @TechLevel,[TechDepart] = @TechDepart,[TechClass] = @TechClass,[TechRecom] = @TechRecom,[Popularity] = @Popularity,[Awardsinfo] = @Awardsinfo,[FileUpload] = @FileUpload,[AddUser] = @AddUser,[Professional] = @Professional WHERE [ID] = @ID"; 
            SqlParameter[] parms = GetParameters(exlecturer);
            return SqlHelper.ExecuteSql(sp_Name, parms);
        }
        
        /// <summary>
        /// Removes the rows whose ID equals the argument; the bool is whatever SqlHelper.ExecuteSql
        /// reports for the command.
        /// </summary>
        public bool DeleteByGroupID(int ID) {
            string sp_Name = "DELETE FROM [dbo].[ZL_ExLecturer] WHERE [ID] = @ID"; 
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@ID", SqlDbType.Int, 4)};
            parms[0].Value = ID;
            return SqlHelper.ExecuteSql(sp_Name, parms);
        }

        public M_ExLecturer GetSelect(int ID) {
            string sp_Name = "SELECT [ID],[TechName],[TechType],[TechSex],[TechTitle],[TechPhone],[CreateTime],[TechSpecialty],[TechHobby],[TechIntrodu],[TechLevel],[TechDepart],[TechClass],[TechRecom],[Popularity],[Awardsinfo],[FileUpload],[AddUser],[Professional] FROM [dbo].[ZL_ExLecturer] WHERE [ID] = @ID"; 
            // Size 4 matches the four-byte SQL int; the value is set by index just after, so the
            // array order is what ties it to @ID.
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@ID", SqlDbType.Int, 4)};
            parms[0].Value = ID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sp_Name, parms))
            {
                // Only the first row is read, and GetInfoFromReader closes the reader, so any
                // further rows for the same ID are ignored.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else {
                    // A missing row yields a freshly constructed model rather than null, so
                    // callers must detect absence from the model's contents.
                    return new M_ExLecturer();
                }
            }
        }
        
        public DataTable Select_All() {
            // No WHERE or ORDER BY, so every row comes back and the order is whatever the server
            // produces.
            string sp_Name = "SELECT [ID],[TechName],[TechType],[TechSex],[TechTitle],[TechPhone],[CreateTime],[TechSpecialty],[TechHobby],[TechIntrodu],[TechLevel],[TechDepart],[TechClass],[TechRecom],[Popularity],[Awardsinfo],[FileUpload],[AddUser],[Professional] FROM [dbo].[ZL_ExLecturer]"; 
            return SqlHelper.ExecuteTable(CommandType.Text, sp_Name);
        }
        
        private static SqlParameter[] GetParameters(M_ExLecturer ExLecturerinfo) {
            // For the NVarChar parameters the declared size (50, 1000 or 100 characters) caps how
            // much text is sent for that value.
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@ID", SqlDbType.Int, 4),new SqlParameter("@TechName", SqlDbType.NVarChar,50),new SqlParameter("@TechType", SqlDbType.NVarChar,50),new SqlParameter("@TechSex", SqlDbType.Int, 4),new SqlParameter("@TechTitle", SqlDbType.NVarChar,50),new SqlParameter("@TechPhone", SqlDbType.NVarChar,50),new SqlParameter("@CreateTime", SqlDbType.DateTime, 8),new SqlParameter("@TechSpecialty", SqlDbType.NVarChar,1000),new SqlParameter("@TechHobby", SqlDbType.NVarChar,1000),new SqlParameter("@TechIntrodu", SqlDbType.NVarChar,1000),new SqlParameter("@TechLevel", SqlDbType.NVarChar,50),new SqlParameter("@TechDepart", SqlDbType.Int, 4),new SqlParameter("@TechClass", SqlDbType.Int, 4),new SqlParameter("@TechRecom", SqlDbType.Int, 4),new SqlParameter("@Popularity", SqlDbType.Int, 4),new SqlParameter("@Awardsinfo", SqlDbType.NVarChar,1000),new SqlParameter("@FileUpload", SqlDbType.NVarChar,100),new SqlParameter("@AddUser", SqlDbType.Int, 4),new SqlParameter("@Professional", SqlDbType.Int, 4)};
            parms[0].Value = ExLecturerinfo.ID;
            parms[1].Value = ExLecturerinfo.TechName;
            parms[2].Value = ExLecturerinfo.TechType;
            parms[3].Value = ExLecturerinfo.TechSex;
            parms[4].Value = ExLecturerinfo.TechTitle;
            parms[5].Value = ExLecturerinfo.TechPhone;
            parms[6].Value = ExLecturerinfo.CreateTime;
            parms[7].Value = ExLecturerinfo.TechSpecialty;
            parms[8].Value = ExLecturerinfo.TechHobby;
            parms[9].Value = ExLecturerinfo.TechIntrodu;
            parms[10].Value = ExLecturerinfo.TechLevel;
            parms[11].Value = ExLecturerinfo.TechDepart;
            parms[12].Value = ExLecturerinfo.TechClass;
            parms[13].Value = ExLecturerinfo.TechRecom;
            parms[14].Value = ExLecturerinfo.Popularity;
            parms[15].Value = ExLecturerinfo.Awardsinfo;
            parms[16].Value = ExLecturerinfo.FileUpload;
            parms[17].Value = ExLecturerinfo.AddUser;
            parms[18].Value = ExLecturerinfo.Professional;
            return parms ;
        }
        
        /// <summary>
        /// Reads the reader's current row by column name, so the caller must already have called
        /// Read and got true. Every value goes through ToString first; numeric and date columns are
        /// then parsed from that text by DataConverter.CLng and DataConverter.CDate.
        /// </summary>
        private static M_ExLecturer GetInfoFromReader(SqlDataReader rdr) {
            M_ExLecturer exlecturerinfo = new M_ExLecturer();
            exlecturerinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            exlecturerinfo.TechName = rdr["TechName"].ToString();
            exlecturerinfo.TechType = rdr["TechType"].ToString();
            exlecturerinfo.TechSex = DataConverter.CLng(rdr["TechSex"].ToString());
            exlecturerinfo.TechTitle = rdr["TechTitle"].ToString();
            exlecturerinfo.TechPhone = rdr["TechPhone"].ToString();
            exlecturerinfo.CreateTime = DataConverter.CDate(rdr["CreateTime"].ToString());
            exlecturerinfo.TechSpecialty = rdr["TechSpecialty"].ToString();
            exlecturerinfo.TechHobby = rdr["TechHobby"].ToString();
            exlecturerinfo.TechIntrodu = rdr["TechIntrodu"].ToString();
            exlecturerinfo.TechLevel = rdr["TechLevel"].ToString();
            exlecturerinfo.TechDepart = DataConverter.CLng(rdr["TechDepart"].ToString());
            exlecturerinfo.TechClass = DataConverter.CLng(rdr["TechClass"].ToString());
            exlecturerinfo.TechRecom = DataConverter.CLng(rdr["TechRecom"].ToString());
            exlecturerinfo.Popularity = DataConverter.CLng(rdr["Popularity"].ToString());
            exlecturerinfo.Awardsinfo = rdr["Awardsinfo"].ToString();
            exlecturerinfo.FileUpload = rdr["FileUpload"].ToString();
            exlecturerinfo.AddUser = DataConverter.CLng(rdr["AddUser"].ToString());
            exlecturerinfo.Professional = DataConverter.CLng(rdr["Professional"].ToString());
            // Closing here means the reader cannot be advanced afterwards, which suits only
            // single-row lookups such as GetSelect; the caller's using block then disposes the
            // already-closed reader.
            rdr.Close();
            rdr.Dispose();
            return exlecturerinfo;
        }
        
        /// <summary>
        /// Builds a model from the first row of a table with the same column names as the SELECTs
        /// above. An empty table returns a blank model instead of null, and rows after the first
        /// are ignored.
        /// </summary>
        private static M_ExLecturer GetInfoFromDataTable(DataTable Rowsinfo) {
            M_ExLecturer exlecturerinfo = new M_ExLecturer();
            if ( Rowsinfo.Rows.Count > 0 )
            {
                // Column lookups are by name, so a table lacking any of these columns throws
                // rather than leaving that field unset.
                exlecturerinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                exlecturerinfo.TechName = Rowsinfo.Rows[ 0 ][ "TechName" ].ToString();
                exlecturerinfo.TechType = Rowsinfo.Rows[ 0 ][ "TechType" ].ToString();
                exlecturerinfo.TechSex = DataConverter.CLng(Rowsinfo.Rows[0]["TechSex"].ToString());
                exlecturerinfo.TechTitle = Rowsinfo.Rows[ 0 ][ "TechTitle" ].ToString();
                exlecturerinfo.TechPhone = Rowsinfo.Rows[ 0 ][ "TechPhone" ].ToString();
                exlecturerinfo.CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
                exlecturerinfo.TechSpecialty = Rowsinfo.Rows[ 0 ][ "TechSpecialty" ].ToString();
                exlecturerinfo.TechHobby = Rowsinfo.Rows[ 0 ][ "TechHobby" ].ToString();
                exlecturerinfo.TechIntrodu = Rowsinfo.Rows[ 0 ][ "TechIntrodu" ].ToString();
                exlecturerinfo.TechLevel = Rowsinfo.Rows[ 0 ][ "TechLevel" ].ToString();
                exlecturerinfo.TechDepart = DataConverter.CLng(Rowsinfo.Rows[0]["TechDepart"].ToString());
                exlecturerinfo.TechClass = DataConverter.CLng(Rowsinfo.Rows[0]["TechClass"].ToString());
                exlecturerinfo.TechRecom = DataConverter.CLng(Rowsinfo.Rows[0]["TechRecom"].ToString());
                exlecturerinfo.Popularity = DataConverter.CLng(Rowsinfo.Rows[0]["Popularity"].ToString());
                exlecturerinfo.Awardsinfo = Rowsinfo.Rows[ 0 ][ "Awardsinfo" ].ToString();
                exlecturerinfo.FileUpload = Rowsinfo.Rows[ 0 ][ "FileUpload" ].ToString();
                exlecturerinfo.AddUser = DataConverter.CLng(Rowsinfo.Rows[0]["AddUser"].ToString());
                exlecturerinfo.Professional = DataConverter.CLng(Rowsinfo.Rows[0]["Professional"].ToString());
            }
            return exlecturerinfo;
        }
    }
}
