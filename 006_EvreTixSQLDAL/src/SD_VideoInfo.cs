/*
 * Persists video entries in ZL_VideoInfo, mostly through stored procedures, and maps rows back
 * into M_VideoInfo. Insert, update and insert-or-update share the ten-parameter layout from
 * GetParameters; insert also passes an output parameter through SqlHelper.Getprretrun. Reads
 * return either one model built by GetInfoFromReader, which closes its reader, or DataTables from
 * procedures that take free-form where, select and order-by strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 视频
    /// </summary>
    public class SD_VideoInfo :ID_VideoInfo
    {
        #region Insert
        /// <summary>
        /// 插入数据
        /// </summary>
        public int GetInsert(M_VideoInfo videoInfo)
        {
        	// 获取insert sql
        	string spName = "PR_VideoInfo_GetInsert";
			SqlParameter[] parameters = GetParameters(videoInfo);
            // An extra @Vid parameter marked as output is handed to Getprretrun alongside the
            // model parameters. Whatever that helper returns is converted with ObjectToInt32.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(spName, parameters, new SqlParameter("@Vid", SqlDbType.Int) { Direction = ParameterDirection.Output }));
        }
        #endregion
        #region Update
        /// <summary>
        /// 编辑数据
        /// </summary>
        public bool GetUpdate(M_VideoInfo videoInfo)
        {
        	// 获取Edit sql
        	string spName = "PR_VideoInfo_GetUpdate";
			SqlParameter[] parameters = GetParameters(videoInfo);
			// The whole model, Vid included, goes to the update procedure. The bool comes from
			// SqlHelper.ExecuteProc.
			return SqlHelper.ExecuteProc(spName, parameters);
        }

        public bool InsertUpdate(M_VideoInfo videoInfo)
        {
            string spName = "PR_VideoInfo_InsertUpdate";
            SqlParameter[] parameters = GetParameters(videoInfo);
            // This uses the same parameter layout as GetUpdate but calls the separate
            // PR_VideoInfo_InsertUpdate procedure.
            return SqlHelper.ExecuteProc(spName, parameters);
        }
        #endregion

        #region Delete
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int VideoInfoID)
        {
            // Unlike most calls here, this delete is parameterized text rather than a procedure,
            // matching on Vid.
            string spName = "DELETE FROM ZL_VideoInfo WHERE Vid=@Vid";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Vid", SqlDbType.Int, 4) };
			parameters[0].Value = VideoInfoID;
			return SqlHelper.ExecuteSql(spName, parameters);
        }
        /// <summary>
        /// 根据条件删除数据,注意条件一定有 where
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string spName = "PR_VideoInfo_Delete_Where";
			// The condition text goes to the procedure as one NVarChar parameter of size 500.
			// ADO.NET truncates longer input values to that size, so a long condition is cut off.
			SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(spName, parameters);
        }
        #endregion

        #region GetSelect
        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        public M_VideoInfo GetSelect(int VideoInfoID)
        {
            string spName = "PR_VideoInfo_GetSelect";
			SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Vid", SqlDbType.Int,4) };
			parameters[0].Value = VideoInfoID;
			// When no video has this Vid, an empty M_VideoInfo is returned rather than null.
			using(SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, spName, parameters))
            {
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
				    return new M_VideoInfo();
				}
			}
        }

        /// <summary>
        /// 根据条件动态查询前面一定要有 select * from
        /// </summary>
        public System.Data.DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string spName = "PR_VideoInfo_Select_Where";
            // Three text fragments go to the procedure: a where condition, a select list and an
            // order-by expression, sized 500, 500 and 250 characters. Longer values are truncated
            // to those sizes.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500),
                new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250)
            };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName, parameters);
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        public DataTable Select_All()
        {
            string spName = "PR_VideoInfo_Select_All";
            // This call takes no parameters; the procedure alone decides what it returns.
            return  SqlHelper.ExecuteTable(CommandType.StoredProcedure, spName); 
        }
        #endregion
        
        #region GetParameters
        /// <summary>
        /// 添加参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_VideoInfo VideoInfoinfo)
        {
        	// Values are assigned by index below, so this array order and those assignments must
        	// change together. VidTitle is limited to 50 characters and VideoUrl to 255, while
        	// Vinfo and Vxml are NText.
        	SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@Vid", SqlDbType.Int,4),
					new SqlParameter("@VidClass", SqlDbType.Int,4),
					new SqlParameter("@VidTitle", SqlDbType.NVarChar,50),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@ComapnyID", SqlDbType.Int,4),
					new SqlParameter("@Uploadtime", SqlDbType.DateTime),
					new SqlParameter("@State", SqlDbType.Int,4),
					new SqlParameter("@VideoUrl", SqlDbType.NVarChar,255),
					new SqlParameter("@Vinfo", SqlDbType.NText),
					new SqlParameter("@Vxml", SqlDbType.NText)};
			parameters[0].Value = VideoInfoinfo.Vid;
			parameters[1].Value = VideoInfoinfo.VidClass;
			parameters[2].Value = VideoInfoinfo.VidTitle;
			parameters[3].Value = VideoInfoinfo.UserID;
			parameters[4].Value = VideoInfoinfo.ComapnyID;
			parameters[5].Value = VideoInfoinfo.Uploadtime;
			parameters[6].Value = VideoInfoinfo.State;
			parameters[7].Value = VideoInfoinfo.VideoUrl;
			parameters[8].Value = VideoInfoinfo.Vinfo;
			parameters[9].Value = VideoInfoinfo.Vxml;
            return parameters;
        }
        #endregion

        #region GetInfoFromReader
        /// <summary>
		/// 构建数据模型
		/// </summary>
		private static M_VideoInfo GetInfoFromReader(SqlDataReader rdr)
		{
			M_VideoInfo VideoInfoinfo = new M_VideoInfo();
            // These column names must match what PR_VideoInfo_GetSelect returns. Numbers and dates
            // are read as text and converted by DataConverter, and strings are taken directly.
            VideoInfoinfo.Vid = DataConverter.CLng(rdr["Vid"].ToString());
            VideoInfoinfo.VidClass = DataConverter.CLng(rdr["VidClass"].ToString());
            VideoInfoinfo.VidTitle = rdr["VidTitle"].ToString();
            VideoInfoinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            VideoInfoinfo.ComapnyID = DataConverter.CLng(rdr["ComapnyID"].ToString());
            VideoInfoinfo.Uploadtime = DataConverter.CDate(rdr["Uploadtime"].ToString());
            VideoInfoinfo.State = DataConverter.CLng(rdr["State"].ToString());
            VideoInfoinfo.VideoUrl = rdr["VideoUrl"].ToString();
            VideoInfoinfo.Vinfo = rdr["Vinfo"].ToString();
            VideoInfoinfo.Vxml = rdr["Vxml"].ToString();
            
			// The reader is closed once the first row is mapped, so GetSelect reads at most one
			// row.
			rdr.Close();
			rdr.Dispose();
            return VideoInfoinfo;
		}
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_VideoInfo GetInfoFromDataTable(System.Data.DataTable Rowsinfo)
        {
            
            M_VideoInfo VideoInfoinfo = new M_VideoInfo();
            // Only the first row is mapped, and an empty table gives a blank model rather than
            // null.
            if (Rowsinfo.Rows.Count > 0)
            {
                VideoInfoinfo.Vid = DataConverter.CLng(Rowsinfo.Rows[0]["Vid"].ToString());
                VideoInfoinfo.VidClass = DataConverter.CLng(Rowsinfo.Rows[0]["VidClass"].ToString());
                VideoInfoinfo.VidTitle = Rowsinfo.Rows[0]["VidTitle"].ToString();
                VideoInfoinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                VideoInfoinfo.ComapnyID = DataConverter.CLng(Rowsinfo.Rows[0]["ComapnyID"].ToString());
                VideoInfoinfo.Uploadtime = DataConverter.CDate(Rowsinfo.Rows[0]["Uploadtime"].ToString());
                VideoInfoinfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                VideoInfoinfo.VideoUrl = Rowsinfo.Rows[0]["VideoUrl"].ToString();
                VideoInfoinfo.Vinfo = Rowsinfo.Rows[0]["Vinfo"].ToString();
                VideoInfoinfo.Vxml = Rowsinfo.Rows[0]["Vxml"].ToString();
            }
            return VideoInfoinfo;
        }
        #endregion
    }
}
