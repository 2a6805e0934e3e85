/*
 * Stores and loads rows of ZL_BBS_PostInTags, each pairing a TagID with a PostID under its own
 * PostInTagsID, as M_BBS_PostInTags objects through PlugHelper. GetParameters builds the three
 * parameters in a fixed order, and GetInsert depends on that order because it turns the third
 * parameter into an output that receives the new key. Single reads map the current reader row in
 * GetInfoFromReader, which closes the reader. A missing row gives back a default model rather than
 * null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_BBS_PostInTags : EvreTix.IDAL.ID_BBS_PostInTags
    {

        #region  构造函数
        public SD_BBS_PostInTags()
        {
        }
        #endregion
        #region Insert
        /// <summary>
        /// 插入BBS_PostInTags
        /// </summary>
        /// <param name="_BBS_PostInTags">BBS_PostInTagsModel</param>
        /// <returns></returns>
        public int GetInsert(EvreTix.Model.M_BBS_PostInTags bbspostintags)
        {
            // SCOPE_IDENTITY() yields the identity created by this insert, and the batch passes it
            // back through the @PostInTagsID output parameter instead of a result set.
            const string sql = "INSERT INTO [dbo].[ZL_BBS_PostInTags] ([TagID],[PostID]) VALUES (@TagID,@PostID);SET @PostInTagsID = SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(bbspostintags);
            // Index 2 is @PostInTagsID only because of the order in GetParameters. As an output
            // parameter, its Value is filled in by execution and replaces the model's ID copied
            // there.
            parameters[2].Direction = ParameterDirection.Output;
            PlugHelper.ExecuteSql(sql, parameters);
            // The value is read only after ExecuteSql has run the batch, since before that it
            // still holds the model's PostInTagsID.
            return PlugHelper.ObjectToInt32(parameters[2].Value);
            //返回plugsqlhelper扩展的ExecuteSql方法
        }
        #endregion

        #region  Update
        public bool GetUpdate(EvreTix.Model.M_BBS_PostInTags bbspostintags)
        {
            // Both TagID and PostID are overwritten from the model on the row whose key is the
            // model's PostInTagsID, which stays an input parameter here.
            const string sql = "UPDATE [dbo].[ZL_BBS_PostInTags] SET [TagID] = @TagID,[PostID] = @PostID WHERE [PostInTagsID] = @PostInTagsID";
            SqlParameter[] parameters = GetParameters(bbspostintags);
            return PlugHelper.ExecuteSql(sql, parameters);
        }

        #endregion
        #region  Delete
        /// <summary>
        /// Deletes the one link row whose PostInTagsID equals the argument.
        /// </summary>
        public bool DeleteByGroupID(int PostInTagsID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_BBS_PostInTags] WHERE [PostInTagsID] = @PostInTagsID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@PostInTagsID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = PostInTagsID;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        #endregion
        #region  GetSelect
        public EvreTix.Model.M_BBS_PostInTags GetSelect(int PostInTagsID)
        {
            // The column order differs from the parameter order, which does not matter because
            // GetInfoFromReader reads the columns by name.
            const string sql = "SELECT [TagID],[PostID],[PostInTagsID] FROM [dbo].[ZL_BBS_PostInTags]"
                            + " WHERE [PostInTagsID] = @PostInTagsID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@PostInTagsID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = PostInTagsID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // With no matching row a new default model is returned, so callers cannot rely on
                // null to detect absence.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_BBS_PostInTags();
            }
        }
        #endregion
        #region  GetSelectPost
        public DataTable Select_All()
        {
            const string sql = "SELECT [TagID],[PostID],[PostInTagsID] FROM [dbo].[ZL_BBS_PostInTags]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion
        #region Extended Procedures
        #region  增加一个属性参数
        /// <summary>
        /// 增加一个属性参数
        /// </summary>
        /// <param name="_BBS_PostInTags">The_BBS_PostInTags</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_PostInTags BBS_PostInTagsinfo)
        {
            // Keep @PostInTagsID last, because GetInsert addresses it as parameters[2].
            SqlParameter[] parameters = {
					new SqlParameter("@TagID", SqlDbType.Int,4),
					new SqlParameter("@PostID", SqlDbType.Int,4),
                    new SqlParameter("@PostInTagsID", SqlDbType.Int,4)};
            parameters[0].Value = BBS_PostInTagsinfo.TagID;
            parameters[1].Value = BBS_PostInTagsinfo.PostID;
            parameters[2].Value = BBS_PostInTagsinfo.PostInTagsID;
            return parameters;
        }
        #endregion
        #region  得到一个实体对像 From IDataReader
        /// <summary>
        /// 得到一个实体对像 From IDataReader
        /// </summary>
        private static EvreTix.Model.M_BBS_PostInTags GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_BBS_PostInTags BBS_PostInTagsinfo = new EvreTix.Model.M_BBS_PostInTags();


            // Each integer column goes through its string form into DataConverter.CLng, and a
            // DBNull column becomes an empty string before that conversion.
            BBS_PostInTagsinfo.TagID = DataConverter.CLng(rdr["TagID"].ToString());
            BBS_PostInTagsinfo.PostID = DataConverter.CLng(rdr["PostID"].ToString());
            BBS_PostInTagsinfo.PostInTagsID = DataConverter.CLng(rdr["PostInTagsID"].ToString());


            // Closing here ends the caller's reader after one row, which is all GetSelect reads;
            // its using block disposes it again afterwards.
            rdr.Close();
            rdr.Dispose();

            return BBS_PostInTagsinfo;
        }
        #endregion
        #region  得到一个实体对像 From DataTable
        /// <summary>
        /// 得到一个实体对像 From DataTable
        /// </summary>
        private static EvreTix.Model.M_BBS_PostInTags GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_BBS_PostInTags BBS_PostInTagsinfo = new EvreTix.Model.M_BBS_PostInTags();
            // Only row 0 is mapped, and an empty table leaves every field at its default.
            if (Rowsinfo.Rows.Count > 0)
            {


                BBS_PostInTagsinfo.TagID = DataConverter.CLng(Rowsinfo.Rows[0]["TagID"].ToString());
                BBS_PostInTagsinfo.PostID = DataConverter.CLng(Rowsinfo.Rows[0]["PostID"].ToString());
                BBS_PostInTagsinfo.PostInTagsID = DataConverter.CLng(Rowsinfo.Rows[0]["PostInTagsID"].ToString());
            }
            return BBS_PostInTagsinfo;
        }
        #endregion
        #endregion
    }
}
