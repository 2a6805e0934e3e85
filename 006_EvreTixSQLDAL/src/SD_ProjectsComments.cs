/*
 * Stores and reads ZL_ProjectsComments rows as M_ProjectsComments objects through SqlHelper, as
 * the implementation of ID_ProjectsComments. Insert and update share the seven parameters from
 * GetParameters, and the keyed read builds its model with GetInfoFromReader, which closes the
 * reader after one row. Besides keyed and full-table reads, two list queries return DataTables
 * filtered on ProjectsID or ProcessesID. No state is kept between calls.
 */
namespace EvreTix.SQLDAL {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using EvreTix.Common;
    using EvreTix.IDAL;
    using EvreTix.Model;
    
    
    public class SD_ProjectsComments : EvreTix.IDAL.ID_ProjectsComments {
        
        public SD_ProjectsComments() {
        }

        public int GetInsert(M_ProjectsComments projectscomments) {
            // CommentsID is supplied as a parameter but left out of the column list, so the key
            // comes from the identity column and select @@IDENTITY returns it through
            // ExecuteScalar.
            string sp_Name = "INSERT INTO [dbo].[ZL_ProjectsComments] ([ProjectsID],[ProcessesID],[UserID],[Rating],[Content],[CommentsDate]) VALUES (@ProjectsID,@ProcessesID,@UserID,@Rating,@Content,@CommentsDate);select @@IDENTITY"; 
            SqlParameter[] parms = GetParameters(projectscomments);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sp_Name, parms));
        }
        
        public bool GetUpdate(M_ProjectsComments projectscomments) {
            // The six non-key columns are all overwritten from the model, with CommentsID choosing
            // the row, so an update built from a partly filled model overwrites the rest with
            // whatever it holds.
            string sp_Name = "UPDATE [dbo].[ZL_ProjectsComments] SET [ProjectsID] = @ProjectsID,[ProcessesID] = @ProcessesID,[UserID] = @UserID,[Rating] = @Rating,[Content] = @Content,[CommentsDate] = @CommentsDate WHERE [CommentsID] = @CommentsID"; 
            SqlParameter[] parms = GetParameters(projectscomments);
            return SqlHelper.ExecuteSql(sp_Name, parms);
        }
        
        /// <summary>
        /// Deletes by CommentsID; the bool is whatever SqlHelper.ExecuteSql reports.
        /// </summary>
        public bool DeleteByGroupID(int CommentsID) {
            string sp_Name = "DELETE FROM [dbo].[ZL_ProjectsComments] WHERE [CommentsID] = @CommentsID"; 
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@CommentsID", SqlDbType.Int, 4)};
            parms[0].Value = CommentsID;
            return SqlHelper.ExecuteSql(sp_Name, parms);
        }

        public M_ProjectsComments GetSelect(int CommentsID) {
            string sp_Name = "SELECT [CommentsID],[ProjectsID],[ProcessesID],[UserID],[Rating],[Content],[CommentsDate] FROM [dbo].[ZL_ProjectsComments] WHERE [CommentsID] = @CommentsID"; 
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@CommentsID", SqlDbType.Int, 4)};
            parms[0].Value = CommentsID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sp_Name, parms))
            {
                // Only the first matching row is mapped, and GetInfoFromReader closes the reader
                // afterwards.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else {
                    // No match gives a new model rather than null, so callers check its fields to
                    // tell a missing comment.
                    return new M_ProjectsComments();
                }
            }
        }
        
        public DataTable Select_All() {
            string sp_Name = "SELECT [CommentsID],[ProjectsID],[ProcessesID],[UserID],[Rating],[Content],[CommentsDate] FROM [dbo].[ZL_ProjectsComments]"; 
            return SqlHelper.ExecuteTable(CommandType.Text, sp_Name);
        }

        public DataTable GetByProjectID(int id)
        {
            // The int is formatted straight into the command text, e.g. id 12 gives where
            // ProjectsID=12 and ProcessesID=0; only rows with ProcessesID 0 come back, oldest
            // CommentsDate first.
            string sp_Name = "SELECT [CommentsID],[ProjectsID],[ProcessesID],[UserID],[Rating],[Content],[CommentsDate] FROM [dbo].[ZL_ProjectsComments] where ProjectsID="+id+" and ProcessesID=0 ORDER By CommentsDate";
            return SqlHelper.ExecuteTable(CommandType.Text, sp_Name);
        }

        public DataTable GetByProcessID(int id
            )
        {
        // There is no ORDER BY, so row order is not fixed by the query. Passing 0 matches every
        // row with ProcessesID 0 in all projects, not just one project.
        string sp_Name = "SELECT [CommentsID],[ProjectsID],[ProcessesID],[UserID],[Rating],[Content],[CommentsDate] FROM [dbo].[ZL_ProjectsComments] where ProcessesID=" + id;
            return SqlHelper.ExecuteTable(CommandType.Text, sp_Name);
        }

        private static SqlParameter[] GetParameters(M_ProjectsComments ProjectsCommentsinfo) {
            // Content is sent as NText with no size limit, unlike the fixed four-byte ints and
            // eight-byte DateTime; indices 0 to 6 must stay in step with the assignments below.
            SqlParameter[] parms = new SqlParameter[] {new SqlParameter("@CommentsID", SqlDbType.Int, 4),new SqlParameter("@ProjectsID", SqlDbType.Int, 4),new SqlParameter("@ProcessesID", SqlDbType.Int, 4),new SqlParameter("@UserID", SqlDbType.Int, 4),new SqlParameter("@Rating", SqlDbType.Int, 4),new SqlParameter("@Content", SqlDbType.NText),new SqlParameter("@CommentsDate", SqlDbType.DateTime, 8)};
            parms[0].Value = ProjectsCommentsinfo.CommentsID;
            parms[1].Value = ProjectsCommentsinfo.ProjectsID;
            parms[2].Value = ProjectsCommentsinfo.ProcessesID;
            parms[3].Value = ProjectsCommentsinfo.UserID;
            parms[4].Value = ProjectsCommentsinfo.Rating;
            parms[5].Value = ProjectsCommentsinfo.Content;
            parms[6].Value = ProjectsCommentsinfo.CommentsDate;
            return parms ;
        }
        
        private static M_ProjectsComments GetInfoFromReader(SqlDataReader rdr) {
            M_ProjectsComments ProjectsCommentsinfo = new M_ProjectsComments();
            // Each column is turned to text with ToString before DataConverter parses it, so
            // numeric and date fields are parsed from their string form.
            ProjectsCommentsinfo.CommentsID = DataConverter.CLng(rdr["CommentsID"].ToString());
            ProjectsCommentsinfo.ProjectsID = DataConverter.CLng(rdr["ProjectsID"].ToString());
            ProjectsCommentsinfo.ProcessesID = DataConverter.CLng(rdr["ProcessesID"].ToString());
            ProjectsCommentsinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            ProjectsCommentsinfo.Rating = DataConverter.CLng(rdr["Rating"].ToString());
            ProjectsCommentsinfo.Content = rdr["Content"].ToString();
            ProjectsCommentsinfo.CommentsDate = DataConverter.CDate(rdr["CommentsDate"].ToString());
            // Closing here ends use of the reader, so it serves single-row reads only.
            rdr.Close();
            rdr.Dispose();
            return ProjectsCommentsinfo;
        }
        
        /// <summary>
        /// Maps only the first row of a table using these column names; an empty table returns a
        /// blank model and extra rows are ignored.
        /// </summary>
        private static M_ProjectsComments GetInfoFromDataTable(DataTable Rowsinfo) {
            M_ProjectsComments ProjectsCommentsinfo = new M_ProjectsComments();
            if ( Rowsinfo.Rows.Count > 0 )
            {
                ProjectsCommentsinfo.CommentsID = DataConverter.CLng(Rowsinfo.Rows[0]["CommentsID"].ToString());
                ProjectsCommentsinfo.ProjectsID = DataConverter.CLng(Rowsinfo.Rows[0]["ProjectsID"].ToString());
                ProjectsCommentsinfo.ProcessesID = DataConverter.CLng(Rowsinfo.Rows[0]["ProcessesID"].ToString());
                ProjectsCommentsinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                ProjectsCommentsinfo.Rating = DataConverter.CLng(Rowsinfo.Rows[0]["Rating"].ToString());
                ProjectsCommentsinfo.Content = Rowsinfo.Rows[ 0 ][ "Content" ].ToString();
                ProjectsCommentsinfo.CommentsDate = DataConverter.CDate(Rowsinfo.Rows[0]["CommentsDate"].ToString());
            }
            return ProjectsCommentsinfo;
        }
    }
}
