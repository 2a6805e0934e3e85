/*
 * Maps rows of the ZL_BBS_PostAttachments table to and from M_BBS_PostAttachments objects through
 * PlugHelper. It offers insert, update, delete by UpFileID, a single-row read and a whole-table
 * read. Inserts and updates share GetParameters, which builds the same ten parameters from a model
 * for either statement, so any placeholder a statement does not name simply goes unused. The
 * single-row read opens a reader, and GetInfoFromReader copies the current row into a new model
 * and closes that reader before returning. The class keeps no state, so each call stands on its
 * own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
        /// <summary>
        /// Implements ID_BBS_PostAttachments and has no fields, so one instance can serve any
        /// number of calls.
        /// </summary>
        public class SD_BBS_PostAttachments : ID_BBS_PostAttachments
        { 
                        #region 构造函数
        public SD_BBS_PostAttachments()
        {
        }
        #endregion
        
                        #region BBS_PostAttachments基本方法

        
        public int GetInsert(M_BBS_PostAttachments bbspostattachments)
        {         
            string sqlstr = "INSERT INTO [dbo].[ZL_BBS_PostAttachments] ([UserName],[FileName],[FileData],[ContentType],[FilePath],[ContentSize],[PostID],[Description],[Created]) VALUES (@UserName,@FileName,@FileData,@ContentType,@FilePath,@ContentSize,@PostID,@Description,@Created)"; 
            SqlParameter[] myParameters=GetParameters(bbspostattachments);
                 return PlugHelper.ObjectToInt32(PlugHelper.ExecuteSql(sqlstr,myParameters));
        }

        /// <summary>
        /// Overwrites all nine data columns of the row whose UpFileID matches the model's UpFileID.
        /// The caller must pass a fully filled model, because every property is written, not just
        /// the changed ones.
        /// </summary>
        public bool GetUpdate(M_BBS_PostAttachments bbspostattachments)
        {
            string sqlstr = "UPDATE [dbo].[ZL_BBS_PostAttachments] SET [UserName] = @UserName,[FileName] = @FileName,[FileData] = @FileData,[ContentType] = @ContentType,[FilePath] = @FilePath,[ContentSize] = @ContentSize,[PostID] = @PostID,[Description] = @Description,[Created] = @Created WHERE [UpFileID] = @UpFileID"; 
            SqlParameter[] myParameters = GetParameters(bbspostattachments);
                return PlugHelper.ExecuteSql(sqlstr,myParameters);
        }
        /// <summary>
        /// Removes the attachment row whose UpFileID equals the argument, which is bound as an Int
        /// parameter.
        /// </summary>
        public bool DeleteByGroupID(int UpFileID)
        {
            string sqlstr = "DELETE FROM [dbo].[ZL_BBS_PostAttachments] WHERE [UpFileID] = @UpFileID";
            SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@UpFileID",SqlDbType.Int,4)
			};
            myParameters[0].Value = UpFileID;
            return PlugHelper.ExecuteSql(sqlstr,  myParameters);
        }
        
        /// <summary>
        /// Reads one attachment by UpFileID. When no row matches, it returns a freshly constructed
        /// model instead of null, so callers must tell a miss from a hit by the model's field
        /// values.
        /// </summary>
        public M_BBS_PostAttachments GetSelect(int UpFileID)
        {
            string sqlstr = "SELECT [UpFileID],[UserName],[FileName],[FileData],[ContentType],[FilePath],[ContentSize],[PostID],[Description],[Created] FROM [dbo].[ZL_BBS_PostAttachments] WHERE [UpFileID] = @UpFileID";
                SqlParameter[] myParameters = new SqlParameter[]{ 
                               new SqlParameter("@UpFileID",SqlDbType.Int,4)
			};
                myParameters[0].Value = UpFileID;
                using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlstr, myParameters))
                {
                    // Only the first row is read. GetInfoFromReader closes the reader, and the
                    // using block disposes it again on exit.
                    if (rdr.Read())
                    {
                        return GetInfoFromReader(rdr);
                    }
                    return new M_BBS_PostAttachments();
                }
        }
        
        public DataTable Select_All()
        {
            // Returns every row with every column, including the FileData bytes, and applies no
            // filter or order.
            string sqlstr = "SELECT [UpFileID],[UserName],[FileName],[FileData],[ContentType],[FilePath],[ContentSize],[PostID],[Description],[Created] FROM [dbo].[ZL_BBS_PostAttachments]";
                return PlugHelper.ExecuteTable(CommandType.Text, sqlstr, null);
        }
        private static SqlParameter[] GetParameters(M_BBS_PostAttachments BBS_PostAttachmentsinfo)
        {
            SqlParameter[] myParameters = new SqlParameter[]{
						new SqlParameter("@UpFileID",SqlDbType.Int,4),
						new SqlParameter("@UserName",SqlDbType.NVarChar,50),
						new SqlParameter("@FileName",SqlDbType.NVarChar,255),
						new SqlParameter("@FileData",SqlDbType.Image),
						new SqlParameter("@ContentType",SqlDbType.NVarChar,255),
						new SqlParameter("@FilePath",SqlDbType.NVarChar,255),
						new SqlParameter("@ContentSize",SqlDbType.Int,4),
						new SqlParameter("@PostID",SqlDbType.Int,4),
						new SqlParameter("@Description",SqlDbType.NVarChar,255),
						new SqlParameter("@Created",SqlDbType.DateTime,8)};
            myParameters[0].Value = BBS_PostAttachmentsinfo.UpFileID; 
            myParameters[1].Value = BBS_PostAttachmentsinfo.UserName; 
            myParameters[2].Value = BBS_PostAttachmentsinfo.FileName; 
            myParameters[3].Value = BBS_PostAttachmentsinfo.FileData; 
            myParameters[4].Value = BBS_PostAttachmentsinfo.ContentType; 
            myParameters[5].Value = BBS_PostAttachmentsinfo.FilePath; 
            myParameters[6].Value = BBS_PostAttachmentsinfo.ContentSize; 
            myParameters[7].Value = BBS_PostAttachmentsinfo.PostID; 
            myParameters[8].Value = BBS_PostAttachmentsinfo.Description; 
            myParameters[9].Value = BBS_PostAttachmentsinfo.Created;
return myParameters;
        }

        /// <summary>
        /// Copies the reader's current row into a new model, so the caller must already have called
        /// Read and got true. Numeric columns go through their ToString text into
        /// DataConverter.CLng, and Created goes through DataConverter.CDate.
        /// </summary>
        private static M_BBS_PostAttachments GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_PostAttachments BBS_PostAttachmentsinfo=new M_BBS_PostAttachments();
            BBS_PostAttachmentsinfo.UpFileID = DataConverter.CLng(rdr["UpFileID"].ToString()); 
            BBS_PostAttachmentsinfo.UserName = rdr["UserName"].ToString(); 
            BBS_PostAttachmentsinfo.FileName = rdr["FileName"].ToString(); 
            // The as cast yields null, rather than throwing, when FileData is NULL in the row.
            BBS_PostAttachmentsinfo.FileData = rdr["FileData"] as byte[]; 
            BBS_PostAttachmentsinfo.ContentType = rdr["ContentType"].ToString(); 
            BBS_PostAttachmentsinfo.FilePath = rdr["FilePath"].ToString(); 
            BBS_PostAttachmentsinfo.ContentSize = DataConverter.CLng(rdr["ContentSize"].ToString()); 
            BBS_PostAttachmentsinfo.PostID = DataConverter.CLng(rdr["PostID"].ToString()); 
            BBS_PostAttachmentsinfo.Description = rdr["Description"].ToString(); 
            BBS_PostAttachmentsinfo.Created = DataConverter.CDate(rdr["Created"].ToString()); 
    
            // The reader is closed here, so no further rows can be read from it after this call.
            rdr.Close();rdr.Dispose();

            return BBS_PostAttachmentsinfo; 
        }

        /// <summary>
        /// Fills a model from the first row of a table and ignores any later rows. An empty table
        /// leaves the freshly constructed default model.
        /// </summary>
        private static M_BBS_PostAttachments GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_PostAttachments BBS_PostAttachmentsinfo = new M_BBS_PostAttachments();
            if (Rowsinfo.Rows.Count > 0)
             {
                 BBS_PostAttachmentsinfo.UpFileID = DataConverter.CLng(Rowsinfo.Rows[0]["UpFileID"].ToString()); 
                 BBS_PostAttachmentsinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString(); 
                 BBS_PostAttachmentsinfo.FileName = Rowsinfo.Rows[0]["FileName"].ToString(); 
                 // Unlike the reader path, this direct cast throws if the FileData cell holds
                 // DBNull.
                 BBS_PostAttachmentsinfo.FileData = (byte[])Rowsinfo.Rows[0]["FileData"];
                 BBS_PostAttachmentsinfo.ContentType = Rowsinfo.Rows[0]["ContentType"].ToString(); 
                 BBS_PostAttachmentsinfo.FilePath = Rowsinfo.Rows[0]["FilePath"].ToString(); 
                 BBS_PostAttachmentsinfo.ContentSize = DataConverter.CLng(Rowsinfo.Rows[0]["ContentSize"].ToString()); 
                 BBS_PostAttachmentsinfo.PostID = DataConverter.CLng(Rowsinfo.Rows[0]["PostID"].ToString()); 
                 BBS_PostAttachmentsinfo.Description = Rowsinfo.Rows[0]["Description"].ToString(); 
                 BBS_PostAttachmentsinfo.Created = DataConverter.CDate(Rowsinfo.Rows[0]["Created"].ToString()); 
              }
            return BBS_PostAttachmentsinfo; 
        }
        #endregion  ALL
       }
}
