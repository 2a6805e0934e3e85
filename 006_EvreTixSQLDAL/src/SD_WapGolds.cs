/*
 * Maps the ZL_WapGolds table, keyed by G_ID, to M_WapGolds entities. Insert, update, upsert,
 * delete by id and delete by condition all go through stored procedures. Insert, update and upsert
 * take the seven fields built by GetParameters, and GetInsert also returns the value from the
 * output parameter @G_ID. Entities can be looked up by G_ID or by the combination of TableType,
 * TableID and userid, and both lookups return a fresh M_WapGolds when no row matches.
 * Condition-based queries pass caller-written where, column-list and ordering strings to a
 * procedure as plain parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;
using EvreTix.Common;


namespace EvreTix.SQLDAL
{
    public class SD_WapGolds:IDAL.ID_WapGolds
    {
        public SD_WapGolds()
        { }


        /// <summary>
        /// 向数据库插入一个新的数据集，并按插入顺序返回该数据集G_ID
        /// </summary>
        /// <param name="wapGolds">WapGolds实体类</param>
        /// <returns>返回插入该数据集的G_ID</returns>
        public int GetInsert(M_WapGolds wapGolds)
        {
            // GetParameters already holds the entity's G_ID as an input; the output @G_ID is
            // passed to Getprretrun as a separate argument, and its result goes through
            // ObjectToInt32.
            string strSql = "PR_WapGold_GetInsert";
            SqlParameter[] parameters = GetParameters(wapGolds);
            SqlParameter objSql = new SqlParameter("@G_ID", SqlDbType.Int);
            objSql.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(strSql, parameters, objSql));
        }

        /// <summary>
        /// 更新数据库一个已经存在的数据集
        /// </summary>
        /// <param name="wapGolds">WapGolds实体类</param>
        /// <returns></returns>
        public bool GetUpdate(M_WapGolds wapGolds)
        {
            // Sends the same seven parameters as GetInsert, G_ID included.
            string strSql = "PR_WapGold_GetUpdate";
            SqlParameter[] parameters = GetParameters(wapGolds);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 更新数据库一个已经存在的数据集或者插入数据库一个不存在的新的数据集
        /// </summary>
        /// <param name="wapGolds">WapGolds实体类</param>
        public bool InsertUpdate(M_WapGolds wapGolds)
        {
            // Same parameter set again, so the choice between insert and update is left entirely
            // to PR_WapGold_InsertUpdate.
            string strSql = "PR_WapGold_InsertUpdate";
            SqlParameter[] parameters = GetParameters(wapGolds);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 从数据库中删除一个数据集
        /// </summary>
        /// <param name="WapGoldsID">WapGold的标识ID</param>
        public bool GetDelete(int WapGoldsID)
        {
            // Unlike the Vinvite deletion this goes through a procedure, PR_WapGold_GetDelete,
            // with the id as @G_ID.
            string strSql = "PR_WapGold_GetDelete";
            SqlParameter[] parameters = {
									new SqlParameter("@G_ID",SqlDbType.Int,4)
								};
            parameters[0].Value = WapGoldsID;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 根据SQL条件从数据库中删除一个或多个数据集
        /// </summary>
        /// <param name="strSQL">WHERE语句的条件表达式</param>
        public bool Delete_Where(string strSQL)
        {
            string strSql = "PR_WapGold_Delete_Where";
            // Only the condition text is sent, declared at 500 characters; ADO.NET cuts longer
            // input values to that size.
            SqlParameter[] parameters = {
									new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
								};
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        /// <summary>
        /// 根据标识ID从数据库查询并返回一个数据集
        /// </summary>
        /// <param name="WapGoldsID">WapGold的标识ID</param>
        /// <returns>返回WapGoldsinfo</returns>
        public M_WapGolds GetSelect(int WapGoldsID)
        {
            SqlParameter[] parameters = {
									new SqlParameter("@G_ID",SqlDbType.Int,4)
								};
            parameters[0].Value = WapGoldsID;
            // Only the first row is read, since GetInfoFromReader closes the reader before
            // returning.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_WapGold_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_WapGolds();
                }
            }
        }



        /// <summary>
        /// 根据指定条件查询一个数据集
        /// </summary>
        /// <param name="TableType">内容类型</param>
        /// <param name="TableID">内容ID</param>
        /// <param name="userid">用户ID</param>
        public M_WapGolds GetSelect(int TableType, int TableID, int userid)
        {
            SqlParameter[] parameters = {
				                    new SqlParameter("@TableType",SqlDbType.Int,4),
                                    new SqlParameter("@TableID",SqlDbType.Int,4),
                                    new SqlParameter("@userid",SqlDbType.Int,4),
								};
            parameters[0].Value = TableType;
            parameters[1].Value = TableID;
            parameters[2].Value = userid;
            string strSql = "select * from ZL_WapGolds where TableType=@TableType and TableID=@TableID and userid=@userid";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_WapGolds();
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
            string strSql = "PR_WapGold_Select_Where";
            // The where and select strings are declared at 500 characters and the ordering at 250;
            // they are passed in that order.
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
            // Takes no parameters; the rows and their order depend on PR_WapGold_Select_All.
            string strSql = "PR_WapGold_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, strSql);
        }

        #region Private 私有方法

        /// <summary>
        /// 为所有向数据库插入或更新的存储过程提供参数
        /// </summary>
        /// <param name="WapGoldsinfo">WapGolds实体类</param>
        private static SqlParameter[] GetParameters(M_WapGolds WapGoldsinfo)
        {
            // Shared by the insert, update and upsert procedures, so each receives all seven
            // parameters. Values are bound by array index, so declarations and assignments must
            // stay in the same order. Both time fields are plain DateTime values taken from the
            // entity.
            SqlParameter[] parameters = {
				                    new SqlParameter("@G_ID",SqlDbType.Int,4),
									new SqlParameter("@userid",SqlDbType.Int,4),
									new SqlParameter("@TableType",SqlDbType.Int,4),
						            new SqlParameter("@TableID",SqlDbType.Int,4),
						            new SqlParameter("@addtime",SqlDbType.DateTime),
                                     new SqlParameter("@endtime",SqlDbType.DateTime),
                                     new SqlParameter("@Golds",SqlDbType.Int,4)
			};
            parameters[0].Value = WapGoldsinfo.G_ID;
            parameters[1].Value = WapGoldsinfo.userid;
            parameters[2].Value = WapGoldsinfo.TableType;
            parameters[3].Value = WapGoldsinfo.TableID;
            parameters[4].Value = WapGoldsinfo.addtime;
            parameters[5].Value = WapGoldsinfo.endtime;
            parameters[6].Value = WapGoldsinfo.Golds;
            return parameters;
        }

        /// <summary>
        /// 对实现了IDataReader接口的数据集进行循环并返回WapGolds类
        /// </summary>
        /// <param name="rdr">实现了IDataReader接口的数据集</param>
        private static M_WapGolds GetInfoFromReader(SqlDataReader rdr)
        {
            // Columns are read by name, so this depends on the query returning G_ID, userid,
            // TableType, TableID, addtime, endtime and Golds; each value is turned into a string
            // before DataConverter converts it.
            M_WapGolds WapGolds = new M_WapGolds();
            WapGolds.G_ID = DataConverter.CLng(rdr["G_ID"].ToString());
            WapGolds.userid = DataConverter.CLng(rdr["userid"].ToString());
            WapGolds.TableType = DataConverter.CLng(rdr["TableType"].ToString());
            WapGolds.TableID = DataConverter.CLng(rdr["TableID"].ToString());
            WapGolds.addtime = DataConverter.CDate(rdr["addtime"].ToString());
            WapGolds.endtime = DataConverter.CDate(rdr["endtime"].ToString());
            WapGolds.Golds = DataConverter.CLng(rdr["Golds"].ToString());
            // Closing here ends the reader for both GetSelect overloads, which then return
            // straight away.
            rdr.Close();
            rdr.Dispose();
            return WapGolds;
        }

        /// <summary>
        /// 对DataTable的数据集进行循环并返回WapGolds类
        /// </summary>
        /// <param name="Rowsinfo">DataTable数据集</param>
        private static M_WapGolds GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Takes values only from the first row, so an empty table gives an entity left as
            // constructed and any extra rows are ignored.
            M_WapGolds WapGolds = new M_WapGolds();
            if (Rowsinfo.Rows.Count > 0)
            {
                WapGolds.G_ID = DataConverter.CLng(Rowsinfo.Rows[0]["G_ID"].ToString());
                WapGolds.userid = DataConverter.CLng(Rowsinfo.Rows[0]["userid"].ToString());
                WapGolds.TableType = DataConverter.CLng(Rowsinfo.Rows[0]["TableType"].ToString());
                WapGolds.TableID = DataConverter.CLng(Rowsinfo.Rows[0]["TableID"].ToString());
                WapGolds.addtime = DataConverter.CDate(Rowsinfo.Rows[0]["addtime"].ToString());
                WapGolds.endtime = DataConverter.CDate(Rowsinfo.Rows[0]["endtime"].ToString());
                WapGolds.Golds = DataConverter.CLng(Rowsinfo.Rows[0]["Golds"].ToString());
            }
            return WapGolds;
        }
        #endregion 私有方法
    }
}
