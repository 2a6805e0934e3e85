/*
 * Maps rows of the ZL_BBS_PostEditNotes table to M_BBS_PostEditNotes objects and back, using
 * parameterized SQL run through PlugHelper. GetParameters builds one fixed array that insert and
 * update share: index 0 is @EditNoteID, index 1 is @PostID and index 2 is @EditNotes. GetInsert
 * depends on that order when it turns index 0 into an output. Reads go either through GetSelect,
 * which passes the open reader to GetInfoFromReader, or through Select_All, which returns the
 * whole table as a DataTable. A lookup that finds no row returns a new, unfilled model rather than
 * null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_BBS_PostEditNotes : EvreTix.IDAL.ID_BBS_PostEditNotes
    {
        public SD_BBS_PostEditNotes() { }
        public int GetInsert(EvreTix.Model.M_BBS_PostEditNotes bbsposteditnotes)
        {
            // @EditNoteID is an output parameter here, so the SCOPE_IDENTITY value is returned
            // to the caller through it.
            string Sql = @"INSERT INTO [dbo].[ZL_BBS_PostEditNotes] ([PostID],[EditNotes]) VALUES (@PostID,@EditNotes);SET @EditNoteID = SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(bbsposteditnotes);
            // Index 0 is @EditNoteID from GetParameters. As an output its model value is not sent,
            // so a new model whose ID is still 0 can be inserted.
            parameters[0].Direction = ParameterDirection.Output;
            PlugHelper.ExecuteSql(Sql, parameters);
            // The parameter only holds the new identity after ExecuteSql has run the batch, so
            // this read must follow that call. For example, a row given identity 15 returns 15.
            return PlugHelper.ObjectToInt32(parameters[0].Value);
        }

        public bool GetUpdate(EvreTix.Model.M_BBS_PostEditNotes bbsposteditnotes)
        {
            // All three parameters come from the model, and EditNoteID picks the row. If no row
            // has that ID, the statement changes nothing.
            string Sql = @"UPDATE [dbo].[ZL_BBS_PostEditNotes] SET [PostID] = @PostID,[EditNotes] = @EditNotes WHERE [EditNoteID] = @EditNoteID";
            SqlParameter[] parameters = GetParameters(bbsposteditnotes);
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        /// <summary>
        /// Despite its name, this deletes one note by its EditNoteID. The boolean is passed
        /// straight through from PlugHelper.ExecuteSql.
        /// </summary>
        public bool DeleteByGroupID(int EditNoteID)
        {
            string Sql = @"DELETE FROM [dbo].[ZL_BBS_PostEditNotes] WHERE [EditNoteID] = @EditNoteID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@EditNoteID", SqlDbType.Int, 4)};
            parameters[0].Value = EditNoteID;
            return PlugHelper.ExecuteSql(Sql, parameters);
        }

        public M_BBS_PostEditNotes GetSelect(int EditNoteID)
        {
            string Sql = @"SELECT [EditNoteID],[PostID],[EditNotes] FROM [dbo].[ZL_BBS_PostEditNotes] WHERE [EditNoteID] = @EditNoteID";
            SqlParameter[] parameters = new SqlParameter[]{
                                            new SqlParameter("@EditNoteID", SqlDbType.Int, 4)};
            parameters[0].Value = EditNoteID;
            // GetInfoFromReader closes and disposes this reader itself. The using block still
            // covers the path where no row is found.
            using (SqlDataReader idr = PlugHelper.ExecuteReader(CommandType.Text, Sql, parameters))
            {
                if (idr.Read())
                {
                    return GetInfoFromReader(idr);
                }
                else
                {
                    // When nothing matches, callers get a default model instead of null, so they
                    // must check a field such as EditNoteID to detect a miss.
                    return new M_BBS_PostEditNotes();
                }
            }
        }
        public DataTable Select_All()
        {
            string Sql = @"SELECT [EditNoteID],[PostID],[EditNotes] FROM [dbo].[ZL_BBS_PostEditNotes]";
            return PlugHelper.ExecuteTable(CommandType.Text, Sql);
        }
        #region 内部函数
        static SqlParameter[] GetParameters(M_BBS_PostEditNotes BBS_PostEditNotesinfo)
        {
            SqlParameter[] parameters ={
                                          new SqlParameter("@EditNoteID", SqlDbType.Int, 4),
                                          new SqlParameter("@PostID", SqlDbType.Int, 4),
                                          new SqlParameter("@EditNotes", SqlDbType.NVarChar, 255)};
            parameters[0].Value = BBS_PostEditNotesinfo.EditNoteID;
            parameters[1].Value = BBS_PostEditNotesinfo.PostID;
            parameters[2].Value = BBS_PostEditNotesinfo.EditNotes;
            return parameters;
        }
        static M_BBS_PostEditNotes GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_PostEditNotes BBS_PostEditNotesinfo = new M_BBS_PostEditNotes();
            BBS_PostEditNotesinfo.EditNoteID = DataConverter.CLng(rdr["EditNoteID"].ToString());
            BBS_PostEditNotesinfo.PostID = DataConverter.CLng(rdr["PostID"].ToString());
            BBS_PostEditNotesinfo.EditNotes = rdr["EditNotes"].ToString();
            rdr.Close();
            rdr.Dispose();
            return BBS_PostEditNotesinfo;
        }
        /// <summary>
        /// Only the first row is mapped and any further rows are ignored. With zero rows the new
        /// model comes back unfilled.
        /// </summary>
        static M_BBS_PostEditNotes GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_PostEditNotes BBS_PostEditNotesinfo = new M_BBS_PostEditNotes();
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_PostEditNotesinfo.EditNoteID = DataConverter.CLng(Rowsinfo.Rows[0]["EditNoteID"].ToString());
                BBS_PostEditNotesinfo.PostID = DataConverter.CLng(Rowsinfo.Rows[0]["PostID"].ToString());
                BBS_PostEditNotesinfo.EditNotes = Rowsinfo.Rows[0]["EditNotes"].ToString();
            }
            return BBS_PostEditNotesinfo;
        }
        #endregion
    }
}
