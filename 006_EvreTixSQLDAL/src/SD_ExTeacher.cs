/*
 * Maps rows of the ZL_ExTeacher table to and from M_ExTeacher objects through SqlHelper,
 * implementing ID_ExTeacher. Insert and update share one parameter builder, GetParameters, so the
 * @-names and column sizes it declares must match both SQL texts. Single-row reads go through a
 * SqlDataReader and GetInfoFromReader, while Select_All hands back a raw DataTable without
 * mapping. The class holds no state, so each call builds its own command through SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// SD_ExTeacher class handles all database transactions that manages ZL_ExTeacher records
    /// </summary>
    public class SD_ExTeacher : ID_ExTeacher
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SD_ExTeacher()
        {

        }

        /// <summary>
        ///Insert records to ZL_ExTeacher
        /// </summary>
        /// <param name="exteacher"></param>
        /// <returns>Returns the new Auto Generated ID</returns>
        public int GetInsert(M_ExTeacher exteacher)
        {
            // The batch inserts the row and then selects @@IDENTITY, the last identity value
            // produced in the session. ExecuteScalar returns it as the first column of the first
            // row, and SqlHelper.ObjectToInt32 turns it into the returned ID. The @ID parameter
            // built by GetParameters is not referenced by this text.
            string strsql = "INSERT INTO [dbo].[ZL_ExTeacher] ([TClsss],[TName],[Post],[Teach],[FileUpload],[Remark],[CreatTime],[AddUser]) VALUES (@TClsss,@TName,@Post,@Teach,@FileUpload,@Remark,@CreatTime,@AddUser);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(exteacher);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strsql, parameters));
           
        }

        /// <summary>
        ///Update a record in ZL_ExTeacher
        /// </summary>
        /// <param name="exteacher"></param>
        /// <returns>true or false</returns>
        public bool GetUpdate(M_ExTeacher exteacher)
        {
            // Every column except ID is overwritten, including CreatTime and AddUser, so the
            // caller must pass a fully loaded object, for example one from GetSelect. ID only
            // selects the row, through the @ID entry of the shared parameter array.
            string strsql = "UPDATE [dbo].[ZL_ExTeacher] SET [TClsss] = @TClsss,[TName] = @TName,[Post] = @Post,[Teach] = @Teach,[FileUpload] = @FileUpload,[Remark] = @Remark,[CreatTime] = @CreatTime,[AddUser] = @AddUser WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(exteacher);
            return SqlHelper.ExecuteSql(strsql, parameters);
        }

        /// <summary>
        ///Delete a record from ZL_ExTeacher based on primary key(s)
        /// </summary>
        /// <param name="ID">INT</param>
        /// <returns>true or false</returns>
        public bool DeleteByGroupID(int ID)
        {
            // Removes the rows whose ID equals the argument; the bool is whatever
            // SqlHelper.ExecuteSql reports.
            string strsql = "DELETE FROM [dbo].[ZL_ExTeacher] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strsql, parameters);
        }

        /// <summary>
        ///Select a record from ZL_ExTeacher based on primary key(s)
        /// </summary>
        /// <param name="ID">INT</param>
        /// <returns>A RECORD</returns>
        public M_ExTeacher GetSelect(int ID)
        {
            string strsql = "SELECT [ID],[TClsss],[TName],[Post],[Teach],[FileUpload],[Remark],[CreatTime],[AddUser] FROM [dbo].[ZL_ExTeacher] WHERE [ID] = @ID";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            parameters[0].Value = ID;
            // Only the first row is read. When a row exists, GetInfoFromReader closes the reader
            // itself. When none exists, an empty M_ExTeacher is returned instead of null, so
            // callers must check its fields rather than compare with null. The using block
            // disposes the reader in both paths.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strsql, parameters))
            {
                if (dr.Read())
                {
                    return GetInfoFromReader(dr);
                }
                else
                {
                    return new M_ExTeacher();
                }
            }
        }

        /// <summary>
        ///Select all records from ZL_ExTeacher
        /// </summary>
        /// <returns>An Array of All Record</returns>
        public DataTable Select_All()
        {
            string strsql = "SELECT [ID],[TClsss],[TName],[Post],[Teach],[FileUpload],[Remark],[CreatTime],[AddUser] FROM [dbo].[ZL_ExTeacher]";
            // Null is passed for the parameters because the query has no placeholders. The rows
            // are returned unmapped, in whatever order the server yields, since there is no ORDER
            // BY.
            return SqlHelper.ExecuteTable(CommandType.Text, strsql, null);
        }


        /// <summary>
        ///Prepares a list of parameter for Insert/Update
        /// </summary>
        /// <param name="ExTeacherinfo"></param>
        /// <returns>parameter list</returns>
        private static SqlParameter[] GetParameters(M_ExTeacher ExTeacherinfo)
        {
            // The array order and sizes mirror the table columns. Text values are bound as
            // NVarChar with lengths 50, 50, 50, 255 and 1000, CreatTime as DateTime, and ID,
            // TClsss and AddUser as Int. Adding a column means adding an entry here and in both
            // the INSERT and UPDATE texts.
            SqlParameter[] parameters = new SqlParameter[9];

            parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            parameters[0].Value =  ExTeacherinfo.ID;
            parameters[1] = new SqlParameter("@TClsss", SqlDbType.Int, 4);
            parameters[1].Value =  ExTeacherinfo.TClsss;
            parameters[2] = new SqlParameter("@TName", SqlDbType.NVarChar, 50);
            parameters[2].Value =  ExTeacherinfo.TName;
            parameters[3] = new SqlParameter("@Post", SqlDbType.NVarChar, 50);
            parameters[3].Value =  ExTeacherinfo.Post;
            parameters[4] = new SqlParameter("@Teach", SqlDbType.NVarChar, 50);
            parameters[4].Value =  ExTeacherinfo.Teach;
            parameters[5] = new SqlParameter("@FileUpload", SqlDbType.NVarChar, 255);
            parameters[5].Value =  ExTeacherinfo.FileUpload;
            parameters[6] = new SqlParameter("@Remark", SqlDbType.NVarChar, 1000);
            parameters[6].Value =  ExTeacherinfo.Remark;
            parameters[7] = new SqlParameter("@CreatTime", SqlDbType.DateTime, 8);
            parameters[7].Value =  ExTeacherinfo.CreatTime;
            parameters[8] = new SqlParameter("@AddUser", SqlDbType.Int, 4);
            parameters[8].Value =  ExTeacherinfo.AddUser;

            return parameters;
        }

        /// <summary>
        ///Reads the current record of the reader and closes it
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns>returns the value of the ExTeacherinfo</returns>
        private static M_ExTeacher GetInfoFromReader(SqlDataReader rdr)
        {
            // Every column is read through ToString first, so numeric and date columns are
            // converted from text by DataConverter.CLng and CDate. A DBNull value becomes an empty
            // string before that conversion.
            M_ExTeacher ExCmesinfo = new M_ExTeacher();
            ExCmesinfo.ID = EvreTix.Common.DataConverter.CLng(rdr["ID"].ToString());
            ExCmesinfo.TClsss = EvreTix.Common.DataConverter.CLng(rdr["TClsss"].ToString());
            ExCmesinfo.TName = rdr["TName"].ToString();
            ExCmesinfo.Post = rdr["Post"].ToString();
            ExCmesinfo.Teach = rdr["Teach"].ToString();
            ExCmesinfo.FileUpload = rdr["FileUpload"].ToString();
            ExCmesinfo.Remark = rdr["Remark"].ToString();
            ExCmesinfo.CreatTime = EvreTix.Common.DataConverter.CDate(rdr["CreatTime"].ToString());
            ExCmesinfo.AddUser = EvreTix.Common.DataConverter.CLng(rdr["AddUser"].ToString());

            // The reader is closed here, so the caller can no longer read from it after this call;
            // GetSelect reads only one row before calling this.
            rdr.Close();
            rdr.Dispose();

            return ExCmesinfo;
        }

        /// <summary>
        ///Reads the first row of the table
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns>returns the value of the ExTeacherinfo</returns>
        private static M_ExTeacher GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Mirrors GetInfoFromReader but takes its values from the first row of a DataTable. An
            // empty table yields a default M_ExTeacher rather than null.
            M_ExTeacher ExCmesinfo = new M_ExTeacher();

            if (Rowsinfo.Rows.Count > 0)
            {
                ExCmesinfo.ID = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                ExCmesinfo.TClsss = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["TClsss"].ToString());
                ExCmesinfo.TName = Rowsinfo.Rows[0]["TName"].ToString();
                ExCmesinfo.Post = Rowsinfo.Rows[0]["Post"].ToString();
                ExCmesinfo.Teach = Rowsinfo.Rows[0]["Teach"].ToString();
                ExCmesinfo.FileUpload = Rowsinfo.Rows[0]["FileUpload"].ToString();
                ExCmesinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                ExCmesinfo.CreatTime = EvreTix.Common.DataConverter.CDate(Rowsinfo.Rows[0]["CreatTime"].ToString());
                ExCmesinfo.AddUser = EvreTix.Common.DataConverter.CLng(Rowsinfo.Rows[0]["AddUser"].ToString());
            }
            return ExCmesinfo;
        }

    }
}
