/*
 * Maps M_LabelJude records to ZL_LabelJude only through stored procedures named PR_LabelJude_*,
 * which it calls through SqlHelper. The insert, the update and the combined insert-or-update all
 * send the same nine typed parameters built by GetParameters, so each procedure decides how JudeID
 * is used. Delete and select by id pass a single int @JudeID. The conditional delete and select
 * pass caller-written condition text to their procedures unchanged, and the table queries return
 * the raw DataTable rather than models.
 */
using System.Data.SqlClient;
using System.Data;
using System.Web;

using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
 
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:ZL_LabelJude
	/// </summary>
	public class SD_LabelJude:ID_LabelJude
	{
		public SD_LabelJude()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool GetInsert(M_LabelJude labelJude)
        {
            // Sends all nine fields, JudeID included, and returns ExecuteProc's result as the
            // success flag.
            string procedureName = "PR_LabelJude_GetInsert";
            SqlParameter[] para = GetParameters(labelJude);

            return SqlHelper.ExecuteProc(procedureName, para);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool GetUpdate(M_LabelJude labelJude)
        {
            // Uses the same parameter set as GetInsert; the procedure picks the record to change
            // by @JudeID.
            string procedureName = "PR_LabelJude_GetUpdate";
            SqlParameter[] para = GetParameters(labelJude);

            return SqlHelper.ExecuteProc(procedureName, para);
        }

        /// <summary>
        /// 一个存储过程实现添加或修改
        /// </summary>
        public bool InsertUpdate(M_LabelJude labelJude)
        {
            // Sends the same parameters as GetInsert and GetUpdate, and PR_LabelJude_InsertUpdate
            // alone decides whether the record is added or changed.
            string procedureName = "PR_LabelJude_InsertUpdate";
            SqlParameter[] para = GetParameters(labelJude);

            return SqlHelper.ExecuteProc(procedureName, para);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool GetDelete(int LabelJudeID)
		{
            string procedureName = "PR_LabelJude_GetDelete";
            SqlParameter[] para;
            // The single @JudeID parameter is declared as a four-byte Int, which matches the
            // JudeID declaration in GetParameters.
            para = new SqlParameter[]{
					new SqlParameter("@JudeID", SqlDbType.Int,4)};
            para[0].Value = LabelJudeID;

            return SqlHelper.ExecuteProc(procedureName, para);
		}

        /// <summary>
        /// 条件删除
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            string procedureName = "PR_LabelJude_Delete_Where";
            // The whole condition goes as one NVarChar value of size 500. SqlClient sends at most
            // Size characters for a sized variable-length parameter, so a longer condition reaches
            // the procedure cut short.
            SqlParameter[] para = new SqlParameter[]{
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
            para[0].Value = strSQL;

            return SqlHelper.ExecuteProc(procedureName, para);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_LabelJude GetSelect(int LabelJudeID)
		{
            string procedureName = "PR_LabelJude_GetSelect";
            SqlParameter[] para = new SqlParameter[]{
					new SqlParameter("@JudeID", SqlDbType.Int,4)};
            para[0].Value = LabelJudeID;

            // The using block disposes the reader on every path, including the returns from inside
            // it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, procedureName, para))
            {
                // Only the first row is mapped; if the procedure returns no row, a fresh
                // M_LabelJude is returned instead of null.
                if (rdr.Read())
				{
                    return GetInfoFromReader(rdr);
				}
                else
                {
                    return new M_LabelJude();
                }
			}
		}

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <param name="Orderby"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string procedureName = "PR_LabelJude_Select_Where";
            // The where and select texts can each hold 500 characters and the order-by text 250;
            // longer values are cut to these sizes when sent.
            SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                    new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
                    new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)		};
            param[0].Value = strSQL;
            param[1].Value = strSelect;
            param[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procedureName, param);
        }
        public DataTable Select_All()
        {
            string procedureName = "PR_LabelJude_Select_All";
            // No filter, selection or ordering is passed, so what the table holds is decided by
            // the procedure alone.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procedureName, null);
        }

		#endregion  BasicMethod
		#region  ExtensionMethod


        #region 过程、函数处理，请使用存储过程，不推荐使用过程和函数


        /// <summary>
        /// 从DataReader对象中获取对象信息
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_LabelJude GetInfoFromReader(SqlDataReader rdr)
        {
            M_LabelJude getLabelJudeInfo = new M_LabelJude();

            // Numeric columns are turned into text with ToString before CLng, so a DBNull reaches
            // CLng as an empty string and not as the raw column value.
            getLabelJudeInfo.JudeID = DataConverter.CLng( rdr["JudeID"].ToString() );
            getLabelJudeInfo.Modeltypeinfo = rdr["Modeltypeinfo"].ToString();
            getLabelJudeInfo.addroot = rdr["addroot"].ToString();
            getLabelJudeInfo.setroot = rdr["setroot"].ToString();
            getLabelJudeInfo.Modelvalue = rdr["Modelvalue"].ToString();
            getLabelJudeInfo.Valueroot = rdr["Valueroot"].ToString();
            getLabelJudeInfo.LabelID = DataConverter.CLng( rdr["LabelID"].ToString() );
            getLabelJudeInfo.IsOpen = DataConverter.CLng( rdr["IsOpen"].ToString() );
            getLabelJudeInfo.FalseContent = rdr["FalseContent"].ToString();
          
            return getLabelJudeInfo;
        }

        /// <summary>
        /// 从DataTable对象中获取对象信息
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_LabelJude GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_LabelJude getLabelJudeInfo = new M_LabelJude();
            // Only the first row is read, and an empty table yields a default model; Rowsinfo
            // itself is used without a null check, so a null table throws here.
            if (Rowsinfo.Rows.Count > 0)
            {
                getLabelJudeInfo.JudeID = DataConverter.CLng(Rowsinfo.Rows[0]["JudeID"].ToString());
                getLabelJudeInfo.Modeltypeinfo = Rowsinfo.Rows[0]["Modeltypeinfo"].ToString();
                getLabelJudeInfo.addroot = Rowsinfo.Rows[0]["addroot"].ToString();
                getLabelJudeInfo.setroot = Rowsinfo.Rows[0]["setroot"].ToString();
                getLabelJudeInfo.Modelvalue = Rowsinfo.Rows[0]["Modelvalue"].ToString();
                getLabelJudeInfo.Valueroot = Rowsinfo.Rows[0]["Valueroot"].ToString();
                getLabelJudeInfo.LabelID = DataConverter.CLng(Rowsinfo.Rows[0]["LabelID"].ToString());
                getLabelJudeInfo.IsOpen = DataConverter.CLng(Rowsinfo.Rows[0]["IsOpen"].ToString());
                getLabelJudeInfo.FalseContent = Rowsinfo.Rows[0]["FalseContent"].ToString();
            }
            return getLabelJudeInfo;
        }

        /// <summary>
        /// 组装参数信息
        /// </summary>
        /// <param name="LabelJudeinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_LabelJude LabelJudeinfo)
        {
            // Each field gets an explicit type and size: Valueroot may hold up to 1000 characters,
            // the other strings 255, and FalseContent is NText with no fixed size.
            SqlParameter[] parameters = {
					new SqlParameter("@JudeID", SqlDbType.Int,4),
					new SqlParameter("@Modeltypeinfo", SqlDbType.NVarChar,255),
					new SqlParameter("@addroot", SqlDbType.NVarChar,255),
					new SqlParameter("@setroot", SqlDbType.NVarChar,255),
					new SqlParameter("@Modelvalue", SqlDbType.NVarChar,255),
					new SqlParameter("@Valueroot", SqlDbType.NVarChar,1000),
					new SqlParameter("@LabelID", SqlDbType.Int,4),
					new SqlParameter("@IsOpen", SqlDbType.Int,4),
					new SqlParameter("@FalseContent", SqlDbType.NText)};
            // Indexes 0 to 8 must stay aligned with the declaration order above, so a parameter
            // that is added or moved has to be changed in both places.
            parameters[0].Value = LabelJudeinfo.JudeID;
            parameters[1].Value = LabelJudeinfo.Modeltypeinfo;
            parameters[2].Value = LabelJudeinfo.addroot;
            parameters[3].Value = LabelJudeinfo.setroot;
            parameters[4].Value = LabelJudeinfo.Modelvalue;
            parameters[5].Value = LabelJudeinfo.Valueroot;
            parameters[6].Value = LabelJudeinfo.LabelID;
            parameters[7].Value = LabelJudeinfo.IsOpen;
            parameters[8].Value = LabelJudeinfo.FalseContent;

            return parameters;
        }
        #endregion



        #endregion  ExtensionMethod
	}
}
