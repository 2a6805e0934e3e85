/*
 * Reads and writes project affair records: each public method builds SqlParameter arrays and hands
 * them to SqlHelper, mostly for stored procedures, with two inline queries for the highest main
 * and sub title numbers. Add gets its nine parameters from GetParameters, which fills them by
 * array position from M_ProjectAffairs. The single-record lookup opens a SqlDataReader and passes
 * it to GetProjectAffairsFromReader, which copies the first row and then closes the reader.
 * Affairs are numbered on two levels, a MainTitleID and a SubTitleID within it, and the listing
 * and maximum methods work along those two levels.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层：用于ProjectAffairs的数据交互处理
    /// </summary>
    public class SD_ProjectAffairs : ID_ProjectAffairs
	{
		#region 构造函数
        public SD_ProjectAffairs()
		{

		}
		#endregion
		/// <summary>
		/// 添加项目事务记录
		/// </summary>
		/// <param name="m_ProjectAffairs">包含数据的实体</param>
		/// <returns></returns>
        public bool Add(M_ProjectAffairs m_ProjectAffairs) 
		{
			string sqlstring="PR_ProjectAffairs_Add";
            // Parameters bind to the procedure by their @ names, so the names in GetParameters
            // must match those PR_ProjectAffairs_Add declares; the bool is whatever
            // SqlHelper.ExecuteProc reports.
            SqlParameter[] parameters = GetParameters(m_ProjectAffairs);
			return SqlHelper.ExecuteProc(sqlstring, parameters);
		}
        private SqlParameter[] GetParameters(M_ProjectAffairs m_ProjectAffairs)
        {
            // Values are assigned by index below, so this array and the assignments must stay in
            // the same order; inserting a parameter in the middle shifts every later index.
            SqlParameter[] parameters = {
            new SqlParameter("@ID",SqlDbType.Int),
            new SqlParameter("@MainTitleID",SqlDbType.Int,4),
            new SqlParameter("@SubTitleID",SqlDbType.Int,4),
            new SqlParameter("@Title",SqlDbType.NVarChar,50),
            new SqlParameter("@Content",SqlDbType.NText),
            new SqlParameter("@AuthorID",SqlDbType.Int,4),
            new SqlParameter("@AuthorName",SqlDbType.NVarChar,50),
            new SqlParameter("@EditTime",SqlDbType.DateTime,8),
            new SqlParameter("@LastModifyTime",SqlDbType.DateTime,8)};

            // ID is sent on Add as well, so the entity's current ID value always reaches the
            // procedure.
            parameters[0].Value = m_ProjectAffairs.ID;
            parameters[1].Value = m_ProjectAffairs.MainTitleID;
            parameters[2].Value = m_ProjectAffairs.SubTitleID;
            parameters[3].Value = m_ProjectAffairs.Title;
            parameters[4].Value = m_ProjectAffairs.Content;
            parameters[5].Value = m_ProjectAffairs.AuthorID;
            parameters[6].Value = m_ProjectAffairs.AuthorName;
            parameters[7].Value = m_ProjectAffairs.EditTime;
            parameters[8].Value = m_ProjectAffairs.LastModifyTime;
            return parameters;
        }
        #region DeleteByID方法
        /// <summary>
        /// 根据ID删除相应的信息
        /// </summary>
        /// <param name="PAId">项目事务编号</param>
        /// <returns></returns>
        public bool DeleteByID(int PAId)
        {
            SqlParameter[] parameters = {
            new SqlParameter("@ID", SqlDbType.Int, 4)};
            parameters[0].Value = PAId;
            return SqlHelper.ExecuteProc("PR_ProjectAffairs_Delete", parameters);
        }
        #endregion
        #region 历史记录
        /// <summary>
        ///获取所有的记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetProjectMainAffairs() {
            // PR_ProjectAffairs_GetMain is called with a null parameter list, so nothing narrows
            // the result from this side.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_ProjectAffairs_GetMain",null);
        }
        public DataTable GetProjectSubAffairsByMID(int Mid)
        {
            SqlParameter[] parameters = {
            new SqlParameter("@MID", SqlDbType.Int, 4)};
            parameters[0].Value = Mid;
            // Mid is bound as @MID, the name PR_ProjectAffairs_GetSub must declare.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_ProjectAffairs_GetSub", parameters);
        }
        #endregion
        #region 最大值
        public int MaxMID()
        {
            // Sorting descending and taking the top row yields the largest MainTitleID: with
            // values 1, 3 and 2 the query returns 3. On an empty table there is no row, and the
            // result then depends on how ObjectToInt32 converts the empty scalar.
            string strSql = "select top 1 MainTitleID from ZL_ProjectAffairs order by MainTitleID desc";
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql,null));
        }
        public int MaxSidByMid(int Mid)
        {
            // Same top-row pick, limited to one main title: for Mid 3 with SubTitleIDs 1 and 2 it
            // returns 2, and sub numbers under other main titles play no part.
            string strSql = "select top 1 SubTitleID from ZL_ProjectAffairs where MainTitleID=@MainTitleID order by SubTitleID desc ";
            SqlParameter[] parameters ={
            new SqlParameter("@MainTitleID",SqlDbType.Int,4)};
            parameters[0].Value = Mid;
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
        #endregion
        /// <summary>
        /// 通过ID获取历史记录
        /// </summary>
        /// <param name="AID"></param>
        /// <returns></returns>
        public M_ProjectAffairs GetProjectAffairsByID(int AID)
        {
            SqlParameter[] parameters = {
            new SqlParameter("@ID", SqlDbType.Int, 4)};
            parameters[0].Value = AID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_ProjectAffairs_GetByID", parameters))
            {
                // Only the first row is read; an unknown ID yields a fresh M_ProjectAffairs rather
                // than null, so callers never get null back from this method.
                if (reader.Read())
                {
                    return GetProjectAffairsFromReader(reader);
                }
                else
                {
                    return new M_ProjectAffairs();
                }
            }
        }
        /// <summary>
        /// Copies the row's nine columns into a new entity by column name; numeric columns go
        /// through DataConverter.CLng and dates through CDate, both from the column's string form.
        /// </summary>
        private M_ProjectAffairs GetProjectAffairsFromReader(SqlDataReader reader)
        {
            M_ProjectAffairs m_ProjectAffairs = new M_ProjectAffairs();
           
            m_ProjectAffairs.ID = DataConverter.CLng(reader["ID"].ToString());
            m_ProjectAffairs.MainTitleID = DataConverter.CLng(reader["MainTitleID"].ToString());
            m_ProjectAffairs.SubTitleID = DataConverter.CLng(reader["SubTitleID"].ToString());
            m_ProjectAffairs.Title = reader["Title"].ToString();
            m_ProjectAffairs.Content = reader["Content"].ToString();
            m_ProjectAffairs.AuthorID = DataConverter.CLng(reader["AuthorID"].ToString());
            m_ProjectAffairs.AuthorName = reader["AuthorName"].ToString();
            m_ProjectAffairs.EditTime = DataConverter.CDate(reader["EditTime"].ToString());
            m_ProjectAffairs.LastModifyTime = DataConverter.CDate(reader["LastModifyTime"].ToString());
            // Closing here means no further row can be read once this helper returns; the caller's
            // using block then disposes the reader a second time.
            reader.Close();
            reader.Dispose();
            return m_ProjectAffairs;
        }
    }
}
