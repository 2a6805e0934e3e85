/*
 * Reads and writes page registration records for one table whose name, column list, parameter list
 * and "column=parameter" list all come from M_PageReg. Add and Update build their SQL text from
 * those pieces and bind values through M_PageReg.GetParameters. GetSelectByUserID reads a single
 * row for a user into a model through M_PageReg.GetModelFromReader. The strSQL field is
 * overwritten by each method before it runs.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using System.Data.SqlTypes;
using EvreTix.Model.Page;
using EvreTix.IDAL.Page;
namespace EvreTix.SQLDAL.Page
{
    public class SD_PageReg : ID_PageReg
    {
        #region SQL Script
        /// <summary>
        /// Holds only the most recent statement; every method assigns it just before executing, so
        /// no earlier value is ever reused.
        /// </summary>
        private string strSQL = string.Empty;
        private string TbName = M_PageReg.TbName;
        private string Fields = M_PageReg.GetFields();
        private string Paras = M_PageReg.GetParas();
        private string FieldPara = M_PageReg.GetFieldAndPara();
        #endregion

        #region 基础方法 Add,Update
        /// <summary>
        /// 增加一个PageReg对象
        /// </summary>
        /// <param name="m_PageReg">一个PageReg对象</param>
        public int Add(M_PageReg m_PageReg)
        {
            strSQL = "INSERT INTO [" + TbName + "](" + Fields + ")VALUES(" + Paras + ")";
            // The scalar returned by the INSERT is converted to int with DataConverter.CLng.
            return DataConverter.CLng(SqlHelper.ExecuteScalar(CommandType.Text, strSQL, M_PageReg.GetParameters(m_PageReg)));
        }
        /// <summary>
        /// 更新一个PageReg对象
        /// </summary>
        /// <param name="m_PageReg">一个PageReg对象</param>
        public object Update(M_PageReg m_PageReg)
        {
            // Only the row whose ID equals the @ID value from GetParameters is changed, so the
            // model's ID must already be set.
            strSQL = "UPDATE [" + TbName + "] SET " + FieldPara + " WHERE [ID]=@ID";
            return SqlHelper.ExecuteScalar(CommandType.Text, strSQL, M_PageReg.GetParameters(m_PageReg));
        }
        #endregion
        #region 扩展方法
        public M_PageReg GetSelectByUserID(int UserID)
        {
            // Names the table ZL_PageReg directly rather than through TbName.
            strSQL = "SELECT * FROM [ZL_PageReg] WHERE [UserID]=@UserID";
            SqlParameter[] paras = { new SqlParameter("@UserID", SqlDbType.NVarChar, 4000) };
            paras[0].Value = UserID;
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(CommandType.Text, strSQL, paras))
            {
                // Only the first matching row is read; with no match the method returns null, so
                // callers must check for null.
                if (sdr.Read())
                {
                    return M_PageReg.GetModelFromReader(sdr);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
