/*
 * Reads and writes rows of the ZL_BBS_AdvStyle table as M_BBS_AdvStyle objects, running
 * parameterized SQL text through PlugHelper. Insert and update both take their parameters from
 * GetParameters, so each SQL string may use only the placeholder names made there. A single-row
 * read hands the reader to GetInfoFromReader, which copies the columns and closes the reader
 * itself. When no row matches, the read returns a new model with its default values instead of
 * null.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_BBS_AdvStyle : EvreTix.IDAL.ID_BBS_AdvStyle
    {

        #region  构造函数
        public SD_BBS_AdvStyle()
        {
        }
        #endregion
        #region Insert
        /// <summary>
        /// 插入BBS_AdvStyle
        /// </summary>
        /// <param name="_BBS_AdvStyle">BBS_AdvStyleModel</param>
        /// <returns>AdvStyleID</returns>
        public int GetInsert(EvreTix.Model.M_BBS_AdvStyle bbsadvstyle)
        {
            // The caller's AdvStyleID is written into the row. The trailing select @@IDENTITY
            // makes ExecuteScalar return the session's last identity value, which ObjectToInt32
            // turns into the int result.
            const string sql = "INSERT INTO [dbo].[ZL_BBS_AdvStyle] ([AdvStyleID],[AdvStyleName]) VALUES (@AdvStyleID,@AdvStyleName);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(bbsadvstyle);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            //返回插入id值
        }
        #endregion

        #region  Update
        public bool GetUpdate(EvreTix.Model.M_BBS_AdvStyle bbsadvstyle)
        {
            // Only the name changes, and the row is found by the model's AdvStyleID, so an ID that
            // matches no row changes nothing.
            const string sql = "UPDATE [dbo].[ZL_BBS_AdvStyle] SET [AdvStyleName] = @AdvStyleName WHERE [AdvStyleID] = @AdvStyleID";
            SqlParameter[] parameters = GetParameters(bbsadvstyle);
            return PlugHelper.ExecuteSql(sql, parameters);
        }

        #endregion
        #region  Delete
        /// <summary>
        /// Removes the style row whose AdvStyleID equals the argument.
        /// </summary>
        public bool DeleteByGroupID(int AdvStyleID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_BBS_AdvStyle] WHERE [AdvStyleID] = @AdvStyleID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@AdvStyleID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = AdvStyleID;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        #endregion
        #region  GetSelect
        public EvreTix.Model.M_BBS_AdvStyle GetSelect(int AdvStyleID)
        {
            const string sql = "SELECT [AdvStyleID],[AdvStyleName] FROM [dbo].[ZL_BBS_AdvStyle]"
                            + " WHERE [AdvStyleID] = @AdvStyleID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@AdvStyleID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = AdvStyleID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // Only the first matching row is mapped. On an empty result the caller gets a
                // fresh model, so it has to check the ID rather than test for null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_BBS_AdvStyle();
            }
        }
        #endregion
        #region  GetSelectPost
        public DataTable Select_All()
        {
            const string sql = "SELECT [AdvStyleID],[AdvStyleName] FROM [dbo].[ZL_BBS_AdvStyle]";

            // The query has no placeholders, so null is passed for the parameters.
            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion
        #region Extended Procedures
        #region  增加一个属性参数
        /// <summary>
        /// 增加一个属性参数
        /// </summary>
        /// <param name="_BBS_AdvStyle">The_BBS_AdvStyle</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_BBS_AdvStyle BBS_AdvStyleinfo)
        {
            // The declared size of 50 bounds how many characters of AdvStyleName the parameter
            // sends.
            SqlParameter[] parameters = {
					new SqlParameter("@AdvStyleID", SqlDbType.Int,4),
					new SqlParameter("@AdvStyleName", SqlDbType.NVarChar,50)            
                                        };
            parameters[0].Value = BBS_AdvStyleinfo.AdvStyleID;
            parameters[1].Value = BBS_AdvStyleinfo.AdvStyleName;
            return parameters;
        }
        #endregion
        #region  得到一个实体对像 From IDataReader
        /// <summary>
        /// 得到一个实体对像 From IDataReader
        /// </summary>
        private static EvreTix.Model.M_BBS_AdvStyle GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_BBS_AdvStyle BBS_AdvStyleinfo = new EvreTix.Model.M_BBS_AdvStyle();


            BBS_AdvStyleinfo.AdvStyleID = DataConverter.CLng(rdr["AdvStyleID"].ToString());
            BBS_AdvStyleinfo.AdvStyleName = rdr["AdvStyleName"].ToString();


            // Closing here ends the caller's reader after one row, which is all GetSelect needs;
            // its using block then disposes the reader a second time.
            rdr.Close();
            rdr.Dispose();

            return BBS_AdvStyleinfo;
        }
        #endregion
        #region  得到一个实体对像 From DataTable
        /// <summary>
        /// 得到一个实体对像 From DataTable
        /// </summary>
        private static EvreTix.Model.M_BBS_AdvStyle GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_BBS_AdvStyle BBS_AdvStyleinfo = new EvreTix.Model.M_BBS_AdvStyle();
            // An empty table yields a model with default values, and with several rows only the
            // first is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {


                BBS_AdvStyleinfo.AdvStyleID = DataConverter.CLng(Rowsinfo.Rows[0]["AdvStyleID"].ToString());
                BBS_AdvStyleinfo.AdvStyleName = Rowsinfo.Rows[0]["AdvStyleName"].ToString();

            }
            return BBS_AdvStyleinfo;

        }
        #endregion
        #endregion
    }
}
