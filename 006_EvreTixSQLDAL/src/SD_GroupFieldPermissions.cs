/*
 * Reads and writes rows that tie a group to a field within a project, along with an operate code.
 * Add, update and the project/group listing go through stored procedures. The single-row lookup
 * and the delete use inline parameterized SQL. Add and Update share GetParameters, so both send
 * the same seven parameters. GroupFieldPerGetById hands its open reader to GetInfoFromReader,
 * which maps the current row and closes the reader. The project, group and field ids together pick
 * out the rows that the lookup and the delete act on.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_GroupFieldPermissions : ID_GroupFieldPermissions
    {

        public SD_GroupFieldPermissions() { }



        /// <summary>
        /// Add and Update differ only in the procedure name. The boolean result is whatever
        /// SqlHelper.ExecuteProc reports for that procedure.
        /// </summary>
        public bool Add(M_GroupFieldPermissions info)
        {
            string sql = "PR_GroupFieldPermissions_Add";
            SqlParameter[] param = GetParameters(info);
            return SqlHelper.ExecuteProc(sql, param);
        }
        public bool Update(M_GroupFieldPermissions info)
        {
            string sql = "PR_GroupFieldPermissions_Update";
            SqlParameter[] param = GetParameters(info);
            return SqlHelper.ExecuteProc(sql, param);
        }

        /// <summary>
        /// Values are bound by array index, so each assignment below must keep the same position as
        /// its parameter in the array. Adding a parameter means adding it in both places.
        /// </summary>
        private static SqlParameter[] GetParameters(M_GroupFieldPermissions Info)
        {
            SqlParameter[] param = new SqlParameter[]{						
                new SqlParameter("@ID",SqlDbType.Int,4),
                new SqlParameter("@GroupID",SqlDbType.Int,4),
                new SqlParameter("@OperateCode",SqlDbType.Int,4),
                new SqlParameter("@ProjectID",SqlDbType.Int,4),
                new SqlParameter("@FieldID",SqlDbType.Int,4),
                new SqlParameter("@FieldName",SqlDbType.NVarChar,255),
                new SqlParameter("@IdType",SqlDbType.Int,4)
            };

            param[0].Value = Info.ID;
            param[1].Value = Info.GroupID;
            param[2].Value = Info.OperateCode;
            param[3].Value = Info.ProjectID;
            param[4].Value = Info.FieldID;
            param[5].Value = Info.FieldName;
            param[6].Value = Info.IdType;

            return param;
        }

        /// <summary>
        /// 得到栏目树形表数据
        /// </summary>
        public DataTable GroupFieldGetByPGid(int Prid, int Gid)
        {
            SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@Prid",SqlDbType.Int,4),
				new SqlParameter("@Gid",SqlDbType.Int,4)
			};
            // @Prid receives the Prid argument and @Gid the Gid argument, in that order.
            param[0].Value = Prid;
            param[1].Value = Gid;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_GroupFieldPermissions_GetByPGid", param);
        }

        /// <summary>
        /// 得到分组的权限
        /// </summary>
        public M_GroupFieldPermissions GroupFieldPerGetById(int projectid, int groupid, int fieldid)
        {
            string sql = "select * from ZL_GroupFieldPermissions where GroupID=@GroupID and ProjectID=@ProjectID and FieldID=@FieldID";
            SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@GroupID",SqlDbType.Int,4),
				new SqlParameter("@ProjectID",SqlDbType.Int,4),
				new SqlParameter("@FieldID",SqlDbType.Int,4)
			};
            // The array lists GroupID first while the method takes projectid first, and these
            // indexes map them back. For example, GroupFieldPerGetById(5, 2, 9) sends @GroupID=2,
            // @ProjectID=5 and @FieldID=9.
            param[0].Value = groupid;
            param[1].Value = projectid;
            param[2].Value = fieldid;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                // Only the first matching row is mapped. With no match a freshly constructed model
                // is returned instead of null, so callers cannot test for null to detect absence.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_GroupFieldPermissions();
                }
            }
        }

        /// <summary>
        /// 从数据库中返回实体对象
        /// </summary>
        private static M_GroupFieldPermissions GetInfoFromReader(SqlDataReader rdr)
        {
            // Every column except FieldName is read through its text form and converted with
            // DataConverter.CLng.
            M_GroupFieldPermissions Info = new M_GroupFieldPermissions();
            Info.ID = DataConverter.CLng(rdr["ID"].ToString());
            Info.GroupID = DataConverter.CLng(rdr["GroupID"].ToString());
            Info.OperateCode = DataConverter.CLng(rdr["OperateCode"].ToString());
            Info.ProjectID = DataConverter.CLng(rdr["ProjectID"].ToString());
            Info.FieldID = DataConverter.CLng(rdr["FieldID"].ToString());
            Info.FieldName = rdr["FieldName"].ToString();
            Info.IdType = DataConverter.CLng(rdr["IdType"].ToString());

            // The reader is closed here, so the caller's using block disposes an already closed
            // reader and no further rows can be read.
            rdr.Close();
            rdr.Dispose();
            return Info;
        }

        /// <summary>
        /// 删除指定的权限记录
        /// </summary>
        public int OperateDeleteByPGF(int projectid, int groupid, int fieldid)
        {
            string sql = "delete from ZL_GroupFieldPermissions where GroupID=@GroupID and ProjectID=@ProjectID and FieldID=@FieldID";
            SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@GroupID",SqlDbType.Int,4),
				new SqlParameter("@ProjectID",SqlDbType.Int,4),
				new SqlParameter("@FieldID",SqlDbType.Int,4)
			};
            // Same index mapping as the lookup: groupid goes to @GroupID and projectid to
            // @ProjectID, even though projectid comes first in the signature.
            param[0].Value = groupid;
            param[1].Value = projectid;
            param[2].Value = fieldid;
            // The returned int is SqlHelper.ObjectToInt32 applied to whatever
            // SqlHelper.ExecuteScalar yields for the delete statement.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, param));
        }
    }
}
