/*
 * Maps ZL_VideoUserGroup rows to and from M_VideoUserGroup objects through SqlHelper. Insert and
 * update both get their values from GetParameters, which fills the same four parameters from the
 * model, so on update the model's ID chooses the row. Reading a single row goes through
 * GetInfoFromReader, which closes the reader it is given, and a missing row yields an empty model
 * rather than null. The class keeps no state between calls.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// SD_VideoUserGroup
    /// </summary>
    public class SD_VideoUserGroup : ID_VideoUserGroup
    {
        #region 得到一个数据实体

        public int GetInsert(M_VideoUserGroup videousergroup)
        {
            string strSql = "INSERT INTO [dbo].[ZL_VideoUserGroup] ([UserId],[GroupName],[AddTime]) VALUES (@UserId,@GroupName,@AddTime);select @@IDENTITY";

            SqlParameter[] Parameter = GetParameters(videousergroup);

            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, Parameter));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_VideoUserGroup videousergroup)
        {
            // The model's ID, bound as @ID by GetParameters, picks the row, and every other column
            // is overwritten from the model.
            string strSql = "UPDATE [dbo].[ZL_VideoUserGroup] SET [UserId] = @UserId,[GroupName] = @GroupName,[AddTime] = @AddTime WHERE [ID] = @ID";

            SqlParameter[] Parameter = GetParameters(videousergroup);

            return SqlHelper.ExecuteSql(strSql, Parameter);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // Matches on the row's ID column only.
            string strSql = "DELETE FROM [dbo].[ZL_VideoUserGroup] WHERE [ID] = @ID";
            SqlParameter[] Parameter ={
																		 new SqlParameter("@ID",SqlDbType.Int,4)};
            Parameter[0].Value = ID;

            return SqlHelper.ExecuteSql(strSql, Parameter);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_VideoUserGroup GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[UserId],[GroupName],[AddTime] FROM [dbo].[ZL_VideoUserGroup] WHERE [ID] = @ID";

            SqlParameter[] Parameter ={
																		 new SqlParameter("@ID",SqlDbType.Int,4)};
            Parameter[0].Value = ID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, Parameter))
            {
                // When no row matches, a freshly constructed model is returned instead of null, so
                // callers cannot rely on a null check to detect a missing row.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_VideoUserGroup();
                }
            }
        }

        #endregion  成员方法

        #region 拼接一个SQL语句记录集

        /// <summary>
        /// 得到全部数据
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [ID],[UserId],[GroupName],[AddTime] FROM [dbo].[ZL_VideoUserGroup]";

            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        #endregion

        #region 参数的编写

        /// <summary>
        /// Builds the four parameters shared by insert and update; each statement uses the names it
        /// contains, and SqlHelper gets the whole array either way.
        /// </summary>
        private static SqlParameter[] GetParameters(M_VideoUserGroup VideoUserGroupinfo)
        {
            SqlParameter[] Parameter ={
																		 new SqlParameter("@ID",SqlDbType.Int,4),
																		 new SqlParameter("@UserId",SqlDbType.Int,4),
																		 new SqlParameter("@GroupName",SqlDbType.NVarChar,255),
																		 new SqlParameter("@AddTime",SqlDbType.DateTime,8)};

            Parameter[0].Value = VideoUserGroupinfo.ID;
            Parameter[1].Value = VideoUserGroupinfo.UserId;
            Parameter[2].Value = VideoUserGroupinfo.GroupName;
            Parameter[3].Value = VideoUserGroupinfo.AddTime;
            return Parameter;
        }

        #endregion

        #region 得到实体。数据库读取为一个实体

        /// <summary>
        /// 根据条件返回数据集，并赋值给实体
        /// </summary>
        private static M_VideoUserGroup GetInfoFromReader(SqlDataReader rdr)
        {
            M_VideoUserGroup VideoUserGroupinfo = new M_VideoUserGroup();

            
            // Each value passes through ToString before conversion, so a DBNull column reaches
            // DataConverter as an empty string.
            VideoUserGroupinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            VideoUserGroupinfo.UserId = DataConverter.CLng(rdr["UserId"].ToString());
            VideoUserGroupinfo.GroupName = rdr["GroupName"].ToString();
            VideoUserGroupinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());

            // Closing here ends the caller's reader after one row, so this helper suits only
            // single-row reads such as GetSelect.
            rdr.Close();
            rdr.Dispose();

            return VideoUserGroupinfo;
        }

        private static M_VideoUserGroup GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VideoUserGroup VideoUserGroupinfo = new M_VideoUserGroup();

            // An empty table gives a default model; otherwise only the first row is copied.
            if (Rowsinfo.Rows.Count > 0)
            {

                VideoUserGroupinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                VideoUserGroupinfo.UserId = DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
                VideoUserGroupinfo.GroupName = Rowsinfo.Rows[0]["GroupName"].ToString();
                VideoUserGroupinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
            }

            return VideoUserGroupinfo;
        }

        #endregion
    }
}
