/*
 * Reads and writes ZL_ProjectType rows, each with an id, a name and a description, as
 * M_ProjectType objects. Inserts and updates bind values through GetParameters, whose fixed index
 * order matches its assignments. Single-row reads map a SqlDataReader through GetInfoFromReader,
 * which closes the reader itself, while the listing and the name lookup return raw DataTables.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_ProjectType:ID_ProjectType
    {
        #region  基本增删改查方法

        public SD_ProjectType()
        {
        }

        #region 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_ProjectType projecttype)
        {
            // SELECT @@IDENTITY returns the last identity value generated on the connection, and
            // that value becomes the returned ProjectTypeID.
            string strSql = "INSERT INTO [dbo].[ZL_ProjectType] ([ProjectTypeName],[ProjectTypeInfo]) VALUES (@ProjectTypeName,@ProjectTypeInfo);select @@IDENTITY";
            SqlParameter[] param = GetParameters(projecttype);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, param));
        }
        #endregion

        #region 更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_ProjectType projecttype)
        {
            // Matches on ProjectTypeID, so the entity must carry the existing key; both text
            // columns are overwritten.
            string strSql = "UPDATE [dbo].[ZL_ProjectType] SET [ProjectTypeName] = @ProjectTypeName,[ProjectTypeInfo] = @ProjectTypeInfo WHERE [ProjectTypeID] = @ProjectTypeID";
            SqlParameter[] param = GetParameters(projecttype);
            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion

        #region 根据GroupID删除一条数据
        /// <summary>
        /// 根据GroupID删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ProjectTypeID)
        {
            // Despite the name, the row is chosen by ProjectTypeID.
            string strSql = "DELETE FROM [dbo].[ZL_ProjectType] WHERE [ProjectTypeID] = @ProjectTypeID";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ProjectTypeID", SqlDbType.Int, 4) };
            param[0].Value = ProjectTypeID;
            return SqlHelper.ExecuteSql(strSql, param);
        }
        #endregion

        #region 返回一个M_ProjectType实体(查询单行记录)
        /// <summary>
        /// 返回一个M_ProjectType实体(查询单行记录)
        /// </summary>
        public M_ProjectType GetSelect(int ProjectTypeID)
        {
            string strSql = "SELECT [ProjectTypeID],[ProjectTypeName],[ProjectTypeInfo] FROM [dbo].[ZL_ProjectType] WHERE [ProjectTypeID] = @ProjectTypeID";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ProjectTypeID", SqlDbType.Int, 4) };
            param[0].Value = ProjectTypeID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, param))
            {
                // At most one row is read, and GetInfoFromReader closes the reader; a missing id
                // yields a blank entity rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_ProjectType();
                }
            }
        }
        #endregion


        #region 返回DataTable(查询多行记录)
        /// <summary>
        /// 返回DataTable(查询多行记录)
        /// </summary>
        public DataTable Select_All()
        {
            // There is no ORDER BY, so rows come back in whatever order the database returns.
            string strSql = "SELECT [ProjectTypeID],[ProjectTypeName],[ProjectTypeInfo] FROM [dbo].[ZL_ProjectType]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        #endregion

        #region 得到一个Table(根据条件参数查询单行记录)
        public DataTable GetByTypeName(string name)
        {   
            // This is an exact name match, so several rows can come back if names repeat; a null
            // name is sent as an empty string so the parameter always has a value.
            string strSql = "SELECT [ProjectTypeID],[ProjectTypeName],[ProjectTypeInfo] FROM [dbo].[ZL_ProjectType] where ProjectTypeName=@ProjectTypeName";
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@ProjectTypeName", name ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, param);
        }
        #endregion
        #endregion

        #region Private Method
        /// <summary>
        /// Slot 0 is the id, slot 1 the name and slot 2 the description, and the assignments below
        /// depend on that order. With declared sizes of 50 and 255, ADO.NET cuts longer name and
        /// description strings when sending them.
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_ProjectType ProjectTypeinfo)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ProjectTypeID",SqlDbType.Int,4),
            new SqlParameter("@ProjectTypeName",SqlDbType.NVarChar,50),
            new SqlParameter("@ProjectTypeInfo",SqlDbType.NVarChar,255)};

            parameters[0].Value = ProjectTypeinfo.ProjectTypeID;
            parameters[1].Value = ProjectTypeinfo.ProjectTypeName;
            parameters[2].Value = ProjectTypeinfo.ProjectTypeInfo;

            return parameters;
        }
        #endregion

        #region 赋值
        /// <summary>
        /// Maps the current row, so Read must already have returned true; DBNull columns become
        /// empty strings, and the reader is closed before returning.
        /// </summary>
        private static EvreTix.Model.M_ProjectType GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_ProjectType ProjectTypeinfo = new EvreTix.Model.M_ProjectType();
            ProjectTypeinfo.ProjectTypeID = DataConverter.CLng(rdr["ProjectTypeID"].ToString());
            ProjectTypeinfo.ProjectTypeName = rdr["ProjectTypeName"].ToString();
            ProjectTypeinfo.ProjectTypeInfo = rdr["ProjectTypeInfo"].ToString();
            rdr.Close();
            rdr.Dispose();
            return ProjectTypeinfo;
        }
        private static EvreTix.Model.M_ProjectType GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Only the first row is used; an empty table returns the entity as freshly
            // constructed.
            EvreTix.Model.M_ProjectType ProjectTypeinfo = new EvreTix.Model.M_ProjectType();
            if (Rowsinfo.Rows.Count > 0)
            {
                ProjectTypeinfo.ProjectTypeID = DataConverter.CLng(Rowsinfo.Rows[0]["ProjectTypeID"].ToString());
                ProjectTypeinfo.ProjectTypeName = Rowsinfo.Rows[0]["ProjectTypeName"].ToString();
                ProjectTypeinfo.ProjectTypeInfo = Rowsinfo.Rows[0]["ProjectTypeInfo"].ToString();
            }
            return ProjectTypeinfo;
        }
        #endregion
    }
}
