/*
 * Maps the ZL_Vinvite table, keyed by Mid, to M_Vinvite entities. Insert, update and upsert all
 * send the seven entity fields built by GetParameters to stored procedures, and GetInsert also
 * passes a separate output parameter @Mid and returns what Getprretrun yields as an int. GetSelect
 * reads one row by Mid through GetInfoFromReader and returns a fresh M_Vinvite when nothing
 * matches. Delete_Where and Select_Where pass caller-written condition, column-list and ordering
 * strings to stored procedures as ordinary string parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;


namespace EvreTix.SQLDAL
{
    public class SD_Vinvite : ID_Vinvite
    {
        public SD_Vinvite()
        { }


        /// <summary>
        /// 向数据库插入一个新的数据集，并按插入顺序返回该数据集Mid
        /// </summary>
        /// <param name="vinvite">Vinvite实体类</param>
        /// <returns>返回插入该数据集的Mid</returns>
        public int GetInsert(M_Vinvite vinvite)
        {
            // The entity's own Mid is already in the input array; the output @Mid is a separate
            // object handed to Getprretrun beside the array, not appended to it.
            string strSql = "PR_Vinvite_GetInsert";
            SqlParameter[] parameters = GetParameters(vinvite);
            SqlParameter objSql = new SqlParameter("@Mid", SqlDbType.Int);
            objSql.Direction = ParameterDirection.Output;
            // Whatever object Getprretrun returns is converted by ObjectToInt32, so the int
            // returned here is that conversion's result.
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(strSql, parameters, objSql));
        }

        /// <summary>
        /// 更新数据库一个已经存在的数据集
        /// </summary>
        /// <param name="vinvite">Vinvite实体类</param>
        /// <returns></returns>
        public bool GetUpdate(M_Vinvite vinvite)
        {
            // Uses the same seven parameters as GetInsert, so Mid from the entity is sent along
            // with the other fields.
            string strSql = "PR_Vinvite_GetUpdate";
            SqlParameter[] parameters = GetParameters(vinvite);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 更新数据库一个已经存在的数据集或者插入数据库一个不存在的新的数据集
        /// </summary>
        /// <param name="vinvite">Vinvite实体类</param>
        public bool InsertUpdate(M_Vinvite vinvite)
        {
            string strSql = "PR_Vinvite_InsertUpdate";
            SqlParameter[] parameters = GetParameters(vinvite);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 从数据库中删除一个数据集
        /// </summary>
        /// <param name="VinviteID">Vinvite的标识ID</param>
        public bool GetDelete(int VinviteID)
        {
            // Unlike the other write methods this runs inline SQL rather than a procedure; a Mid
            // with no row deletes nothing, and the bool is whatever ExecuteSql reports.
            string strSql = "DELETE FROM ZL_Vinvite WHERE Mid=@Mid";
            SqlParameter[] parameters = {
									new SqlParameter("@Mid",SqlDbType.Int,4)
								};
            parameters[0].Value = VinviteID;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据SQL条件从数据库中删除一个或多个数据集
        /// </summary>
        /// <param name="strSQL">WHERE语句的条件表达式</param>
        public bool Delete_Where(string strSQL)
        {
            string strSql = "PR_Vinvite_Delete_Where";
            // The condition string is declared at 500 characters, and ADO.NET cuts longer input
            // values down to the declared size.
            SqlParameter[] parameters = {
									new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
								};
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 根据标识ID从数据库查询并返回一个数据集
        /// </summary>
        /// <param name="VinviteID">Vinvite的标识ID</param>
        /// <returns>返回Vinviteinfo</returns>
        public M_Vinvite GetSelect(int VinviteID)
        {
            SqlParameter[] parameters = {
									new SqlParameter("@Mid",SqlDbType.Int,4)
								};
            parameters[0].Value = VinviteID;
            // Only the first row is used, since GetInfoFromReader closes the reader after reading
            // it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Vinvite_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Vinvite();
                }
            }
        }

        /// <summary>
        /// 根据指定条件查询一个数据集
        /// </summary>
        /// <param name="strSQL">WHERE语句的条件表达式</param>
        /// <param name="strSelect">SELECT语句的选择列表</param>
        /// <param name="Orderby">数据集的排序规则</param>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string strSql = "PR_Vinvite_Select_Where";
            // Sizes are 500 for the condition and column list and 250 for the ordering; the three
            // strings go to the procedure in that order, with no checking here.
            SqlParameter[] parameters = {
                                        new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
                                        new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
                                        new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql, parameters);
        }

        /// <summary>
        /// 查询数据库中所有数据集
        /// </summary>
        public DataTable Select_All()
        {
            // Takes no parameters; the rows and their order are whatever PR_Vinvite_Select_All
            // returns.
            string strSql = "PR_Vinvite_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql);
        }

        #region Private 私有方法

        /// <summary>
        /// 为所有向数据库插入或更新的存储过程提供参数
        /// </summary>
        /// <param name="Vinviteinfo">Vinvite实体类</param>
        private static SqlParameter[] GetParameters(M_Vinvite Vinviteinfo)
        {
            // Shared by GetInsert, GetUpdate and InsertUpdate, so each of those procedures
            // receives all seven parameters, with @ComapnyID spelled as it stands. Values are
            // matched to parameters by index, so declaration order and assignments must stay
            // aligned.
            SqlParameter[] parameters = {
				                    new SqlParameter("@Mid",SqlDbType.Int,4),
									new SqlParameter("@ComapnyID",SqlDbType.Int,4),
									new SqlParameter("@UserID",SqlDbType.Int,4),
						            new SqlParameter("@Start",SqlDbType.Int,4),
						            new SqlParameter("@SendVideoUrl",SqlDbType.NVarChar,255),
					                new SqlParameter("@JobID",SqlDbType.Int,4),
                                    new SqlParameter("@Mtime",SqlDbType.DateTime)
			};
            parameters[0].Value = Vinviteinfo.Mid;
            parameters[1].Value = Vinviteinfo.ComapnyID;
            parameters[2].Value = Vinviteinfo.UserID;
            parameters[3].Value = Vinviteinfo.Start;
            parameters[4].Value = Vinviteinfo.SendVideoUrl;
            parameters[5].Value = Vinviteinfo.JobID;
            parameters[6].Value = Vinviteinfo.Mtime;

            return parameters;
        }

        /// <summary>
        /// 对实现了IDataReader接口的数据集进行循环并返回Vinvite类
        /// </summary>
        /// <param name="rdr">实现了IDataReader接口的数据集</param>
        private static M_Vinvite GetInfoFromReader(SqlDataReader rdr)
        {
            // Every numeric and date column is turned into a string first and then converted by
            // DataConverter; the reader is closed before returning, so no further rows can be read
            // from it.
            M_Vinvite Vinvite = new M_Vinvite();
            Vinvite.Mid = DataConverter.CLng(rdr["Mid"].ToString());
            Vinvite.ComapnyID = DataConverter.CLng(rdr["ComapnyID"].ToString());
            Vinvite.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Vinvite.Start = DataConverter.CLng(rdr["Start"].ToString());
            Vinvite.SendVideoUrl = rdr["SendVideoUrl"].ToString();
            Vinvite.JobID = DataConverter.CLng(rdr["JobID"].ToString());
            Vinvite.Mtime = DataConverter.CDate(rdr["Mtime"].ToString());
            rdr.Close();
            rdr.Dispose();
            return Vinvite;
        }

        /// <summary>
        /// 对DataTable的数据集进行循环并返回Vinvite类
        /// </summary>
        /// <param name="Rowsinfo">DataTable数据集</param>
        private static M_Vinvite GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Reads only the first row; an empty table leaves the fresh entity untouched, and
            // extra rows are ignored.
            M_Vinvite Vinvite = new M_Vinvite();
            if (Rowsinfo.Rows.Count > 0)
            {
                Vinvite.Mid = DataConverter.CLng(Rowsinfo.Rows[0]["Mid"].ToString());
                Vinvite.ComapnyID = DataConverter.CLng(Rowsinfo.Rows[0]["ComapnyID"].ToString());
                Vinvite.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Vinvite.Start = DataConverter.CLng(Rowsinfo.Rows[0]["Start"].ToString());
                Vinvite.SendVideoUrl = Rowsinfo.Rows[0]["SendVideoUrl"].ToString();
                Vinvite.JobID = DataConverter.CLng(Rowsinfo.Rows[0]["JobID"].ToString());
                Vinvite.Mtime = DataConverter.CDate(Rowsinfo.Rows[0]["Mtime"].ToString());
            }
            return Vinvite;
        }
        #endregion 私有方法
    }
}
