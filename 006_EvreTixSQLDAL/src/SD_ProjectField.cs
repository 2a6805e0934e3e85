/*
 * Reads and writes M_ProjectField records through SqlHelper and stored procedures whose names
 * start with PR_ProjectField_. Add and Update send the six-value array from GetParameters. Every
 * single-key call passes its number as a parameter named @ID, whether it is a field id, a parent
 * id or a project id, so each procedure decides what @ID means. Single-record reads copy the first
 * reader row into a model, and a miss returns an empty model.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.Common;

/// <summary>
/// SD_ProjectField 的摘要说明
/// </summary>
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_ProjectField with no fields, so each call is independent.
    /// </summary>
    public class SD_ProjectField : ID_ProjectField
    {
        public SD_ProjectField()
        { }
        /// <summary>
        /// 添加项目字段信息
        /// </summary>
        /// <param name="m_PF"></param>
        /// <returns></returns>
        public bool Add(M_ProjectField m_PF)
        {
            // Returns ExecuteProc's boolean for the add; the whole model, ID included, goes to the
            // procedure.
            string PrName = "PR_ProjectField_Add";
            SqlParameter[] prams1 = GetParameters(m_PF);
            return SqlHelper.ExecuteProc(PrName, prams1);
        }
        /// <summary>
        /// 根据项目字段Id删除
        /// </summary>
        /// <param name="Prid"></param>
        /// <returns></returns>
        public bool DeleteByID(int Prid)
        {
            // The field id is sent as @ID to PR_ProjectField_Delete.
            SqlParameter[] pram1 = new SqlParameter[1];
            pram1[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            pram1[0].Value = Prid;
            return SqlHelper.ExecuteProc("PR_ProjectField_Delete", pram1);
        }
        /// <summary>
        /// 根据主表字段id删除
        /// </summary>
        /// <param name="PFid"></param>
        /// <returns></returns>
        public bool DeleteByFID(int PFid)
        {
            // PFid is also sent under the name @ID; PR_ProjectField_DeleteByFid applies it to
            // whichever column it chooses.
            SqlParameter[] pram1 = new SqlParameter[1];
            pram1[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            pram1[0].Value = PFid;
            return SqlHelper.ExecuteProc("PR_ProjectField_DeleteByFid", pram1);
        }
        /// <summary>
        /// 根据项目Id获取项目字段信息
        /// </summary>
        /// <param name="Prid"></param>
        /// <returns></returns>
        public DataTable GetProjectFieldByid(int Prid)
        {
            // The project id travels as @ID too; the table holds whatever rows
            // PR_ProjectField_GetByPriD returns.
            SqlParameter[] pram1 = new SqlParameter[1];
            pram1[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            pram1[0].Value = Prid;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_ProjectField_GetByPriD", pram1);
            return dt;
        }
        /// <summary>
        /// Parameter positions fix the indexes in the assignments below; FieldValue is NText with
        /// no size, while the name fields are limited to 100 characters.
        /// </summary>
        private SqlParameter[] GetParameters(M_ProjectField m_pfid)
        {
            SqlParameter[] prams =
				{
					new SqlParameter("@ID",SqlDbType.Int,4),
					new SqlParameter("@ProjectID",SqlDbType.Int,4),
					new SqlParameter("@FieldName", SqlDbType.NVarChar,100),
                    new SqlParameter("@Alias", SqlDbType.NVarChar,100),
                    new SqlParameter("@Type", SqlDbType.VarChar,50),
                    new SqlParameter("@FieldValue", SqlDbType.NText)
				};
            prams[0].Value = m_pfid.ID;
            prams[1].Value = m_pfid.ProjectID;
            prams[2].Value = m_pfid.FieldName;
            prams[3].Value = m_pfid.Alias;
            prams[4].Value = m_pfid.Type;
            prams[5].Value = m_pfid.FieldValue;
            return prams;
        }
        /// <summary>
        /// 更新项目字段信息
        /// </summary>
        /// <param name="m_PF"></param>
        /// <returns></returns>
        public bool Update(M_ProjectField m_PF)
        {
            // Update sends the same six values as Add, so the ID in the model must be set for the
            // procedure to find its row.
            SqlParameter[] prams1 = GetParameters(m_PF);
            return SqlHelper.ExecuteProc("PR_ProjectField_Update", prams1);
        }
       /// <summary>
        /// 根据项目字段的Id 获取项目字段信息
       /// </summary>
       /// <param name="Pfid"></param>
       /// <returns></returns>
        public M_ProjectField GetProjectFieldByPFid(int Pfid)
        {
            SqlParameter[] pram1 = new SqlParameter[1];
            pram1[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            pram1[0].Value = Pfid;
            // GetProjectFieldInfoFromReader closes and disposes this reader, and the using block
            // disposes it again on exit.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_ProjectField_GetByPFID", pram1))
            {
                // Only the first row is mapped; with no match a new, empty M_ProjectField is
                // returned.
                if (reader.Read())
                {
                    return GetProjectFieldInfoFromReader(reader);
                }
                else return new M_ProjectField();
            }
        }
        /// <summary>
        /// The ID columns are parsed by DataConverter.CLng from their string form, and text columns
        /// become empty strings when NULL. The reader is closed before returning, so no later row
        /// can be read.
        /// </summary>
        private M_ProjectField GetProjectFieldInfoFromReader(SqlDataReader reader)
        {
            M_ProjectField m_pfid = new M_ProjectField();
            m_pfid.ID = DataConverter.CLng(reader["ID"].ToString());
            m_pfid.ProjectID = DataConverter.CLng(reader["ProjectID"].ToString());
            m_pfid.FieldName = reader["FieldName"].ToString();
            m_pfid.Alias = reader["Alias"].ToString();
            m_pfid.Type = reader["Type"].ToString();
            m_pfid.FieldValue = reader["FieldValue"].ToString();
            reader.Close();
            reader.Dispose();
            return m_pfid;
        }
    }
}
