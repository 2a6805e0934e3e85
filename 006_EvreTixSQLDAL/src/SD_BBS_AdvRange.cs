/*
 * Reads advertisement range rows from ZL_BBS_AdvRange through PlugHelper and maps them to
 * M_BBS_AdvRange models. Select_All is the only public query. The private helpers convert a model
 * into SQL parameters, or a reader or table row into a model, and each maps the two columns
 * AdvRangeID and AdvRangeName by name.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using System.Data.SqlTypes;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_BBS_AdvRange
    /// </summary>
    public class SD_BBS_AdvRange : ID_BBS_AdvRange
    {
        public SD_BBS_AdvRange()
        { }
        #region 基本方法

        /// <summary>
        /// 取得所有的列表
        /// </summary>
        public DataTable Select_All()
        {
            string sqlStr;
            sqlStr = "SELECT * FROM [dbo].[ZL_BBS_AdvRange]";
            // Passing null for the parameter array runs the statement with no parameters, and
            // SELECT * returns every column of the table.
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        #endregion 基本方法
        #region Private Method

        /// <summary>
        /// 设置参数值
        /// </summary>
        private static SqlParameter[] GetParameters(M_BBS_AdvRange BBS_AdvRange)
        {
            SqlParameter[] parms = new SqlParameter[] {
    		new SqlParameter("@AdvRangeID", SqlDbType.Int, 4),
		    new SqlParameter("@AdvRangeName", SqlDbType.NText)};
            // Indexes 0 and 1 follow the order in which the array was built, so adding a parameter
            // means keeping both lists aligned.
            parms[0].Value = BBS_AdvRange.AdvRangeID;
            parms[1].Value = BBS_AdvRange.AdvRangeName;
            return parms;
        }

        /// <summary>
        /// 从DataReader中读取数据信息
        /// </summary>
        private static M_BBS_AdvRange GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBS_AdvRange BBS_AdvRange = new M_BBS_AdvRange();
            BBS_AdvRange.AdvRangeID = DataConverter.CLng(rdr["AdvRangeID"].ToString());
            BBS_AdvRange.AdvRangeName = rdr["AdvRangeName"].ToString();
            // This closes the reader passed in, so nothing more can be read from it after the
            // call.
            rdr.Close();
            return BBS_AdvRange;
        }

        /// <summary>
        /// 从DataTable中读取取数据信息
        /// </summary>
        private static M_BBS_AdvRange GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBS_AdvRange BBS_AdvRange = new M_BBS_AdvRange();
            // An empty table yields a model with default field values rather than null, and only
            // the first row is read when there are several.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBS_AdvRange.AdvRangeID = DataConverter.CLng(Rowsinfo.Rows[0]["AdvRangeID"].ToString());
                BBS_AdvRange.AdvRangeName = Rowsinfo.Rows[0]["AdvRangeName"].ToString();
            }
            return BBS_AdvRange;
        }
        #endregion 私有方法
    }
}
