/*
 * Moves rows of ZL_SiteInfoXMl in and out of M_SiteInfoXMl objects. Every public method builds a
 * SqlParameter array and hands it to SqlHelper with either a stored procedure name or a
 * parameterised SELECT. GetInsert, GetUpdate and InsertUpdate all take their parameters from
 * GetParameters, so those three procedures get the same ten names in the same order. Single-row
 * reads go through SqlHelper.ExecuteReader and GetInfoFromReader, and fall back to a new
 * M_SiteInfoXMl when nothing matches. List reads return a DataTable, or a DataSet for paging, and
 * the class keeps no state between calls.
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
    ///数据访问类:SiteInfoXMl
    ///</summary>
    public class SD_SiteInfoXMl : ID_SiteInfoXMl
    {
        /// <summary>
        /// The class has no fields, so the empty constructor sets nothing up and one instance can
        /// serve any number of calls.
        /// </summary>
        public SD_SiteInfoXMl()
        { }
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_SiteInfoXMl siteInfoXMl)
        {
             string prc = "PR_SiteInfoXMl_GetInsert";

             SqlParameter[] parameters = GetParameters(siteInfoXMl);
             // @X_ID is sent again as a separate output parameter, next to the input @X_ID built
             // by GetParameters. Getprretrun receives it apart from the input array, and
             // ObjectToInt32 turns whatever Getprretrun returns into this method's int result.
             SqlParameter p =new SqlParameter("@X_ID", SqlDbType.Int);
             p.Direction=ParameterDirection.Output;
             return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(prc,parameters,p));
        }
        /// <summary>
        /// 分页数据获取
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldname">索引键</param>
        /// <param name="pagesize">尺寸</param>
        /// <param name="currentpage">当前页</param>
        /// <param name="orderid">排序键</param>
        /// <param name="sort">排序 0 填写结束行从后到前，1 为从前到后</param>
        /// <returns></returns>
        public DataSet GetPageList(string tablename, string fieldname, int pagesize, int currentpage, string orderid,int sort,int nodeid)
        {
            string prc = "PR_pagelist";
            // tablename, fieldname and orderid are declared NVarChar(50), so a longer string is
            // cut to 50 characters when the command is sent.
            SqlParameter[] parameters ={ new SqlParameter("@tablename",SqlDbType.NVarChar,50),
                                         new SqlParameter("@fieldname",SqlDbType.NVarChar,50),
                                         new SqlParameter("@pagesize",SqlDbType.Int,4),
                                         new SqlParameter("@currentpage",SqlDbType.Int,4),
                                         new SqlParameter("@orderid",SqlDbType.NVarChar,50) ,
                                         new SqlParameter("@sort",SqlDbType.Int,4),
                                         new SqlParameter("@nodeid",SqlDbType.Int,4)
			                                        };
            // Values are assigned by array index, so these lines must follow the order of the
            // declarations above. Inserting a parameter means shifting every index after it.
            parameters[0].Value = tablename;
            parameters[1].Value = fieldname;
            parameters[2].Value = pagesize;
            parameters[3].Value = currentpage;
            parameters[4].Value = orderid;
            parameters[5].Value = sort;
            parameters[6].Value = nodeid;
            // @rowcount and @PageCount are output-only and are kept in their own array, so
            // GetpPgeListretrun gets them apart from the inputs. Their values come back from the
            // procedure rather than being set here.
            SqlParameter[] p ={
							new SqlParameter("@rowcount",SqlDbType.Int,4),
							new SqlParameter("@PageCount",SqlDbType.Int,4)
								 };
            p[0].Direction = ParameterDirection.Output;
            p[1].Direction = ParameterDirection.Output;

            // The DataSet comes straight from the helper, and this method adds no paging logic of
            // its own.
            return SqlHelper.GetpPgeListretrun(prc, parameters,p);
        }

        /// <summary>
        /// 分页数据获取
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="fieldname">索引键</param>
        /// <param name="pagesize">尺寸</param>
        /// <param name="currentpage">当前页</param>
        /// <param name="orderid">排序键</param>
        /// <param name="sort">排序 0 填写结束行从后到前，1 为从前到后</param>
        /// <returns></returns>
        public DataSet GetPageListContent(string tablename, string fieldname, int pagesize, int currentpage, string orderid, int sort, string GeneralIDs)
        {
            string prc = "PR_pagelistContent";

            // This is the same layout as GetPageList, except that the seventh input is the string
            // @GeneralIDs (up to 500 characters) instead of the int @nodeid. The output pair is
            // the same.
            SqlParameter[] parameters ={ new SqlParameter("@tablename",SqlDbType.NVarChar,50),
                                         new SqlParameter("@fieldname",SqlDbType.NVarChar,50),
                                         new SqlParameter("@pagesize",SqlDbType.Int,4),
                                         new SqlParameter("@currentpage",SqlDbType.Int,4),
                                         new SqlParameter("@orderid",SqlDbType.NVarChar,50) ,
                                         new SqlParameter("@sort",SqlDbType.Int,4),
                                         new SqlParameter("@GeneralIDs",SqlDbType.NVarChar,500)
			                                        };
            parameters[0].Value = tablename;
            parameters[1].Value = fieldname;
            parameters[2].Value = pagesize;
            parameters[3].Value = currentpage;
            parameters[4].Value = orderid;
            parameters[5].Value = sort;
            parameters[6].Value = GeneralIDs;

            SqlParameter[] p ={
							new SqlParameter("@rowcount",SqlDbType.Int,4),
							new SqlParameter("@PageCount",SqlDbType.Int,4)
								 };
            p[0].Direction = ParameterDirection.Output;
            p[1].Direction = ParameterDirection.Output;

            return SqlHelper.GetpPgeListretrun(prc, parameters, p);
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool GetUpdate(M_SiteInfoXMl siteInfoXMl)
        {
            string prc = "PR_SiteInfoXMl_GetUpdate";

            // This call sends the same ten parameters as GetInsert, with @X_ID as an input and no
            // extra output parameter. The bool comes directly from ExecuteProc.
            SqlParameter[] parameters = GetParameters(siteInfoXMl);
           
            return SqlHelper.ExecuteProc(prc,parameters);
        }

        public bool InsertUpdate(M_SiteInfoXMl siteInfoXMl)
        {
            string prc = "PR_SiteInfoXMl_InsertUpdate";

            // The parameter set is the same as for GetUpdate and GetInsert, but it goes to a
            // different procedure, so the procedure and GetParameters must agree on names.
            SqlParameter[] parameters = GetParameters(siteInfoXMl);

            return SqlHelper.ExecuteProc(prc, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int SiteInfoXMlID)
        {
            string prc = "PR_SiteInfoXMl_GetDelete";
           
            // Only the key is sent, so the procedure alone decides what a delete by X_ID removes.
            SqlParameter[] parameters = {
			new SqlParameter("@X_ID", SqlDbType.Int,4)			
			};
            parameters[0].Value = SiteInfoXMlID;
           
            return SqlHelper.ExecuteProc(prc,parameters );
        }
        /// <summary>
        /// 根据条件删除标签
        /// </summary>
        public bool Delete_Where(string strSQL)
        {

            string prc = "PR_SiteInfoXMl_Delete_Where";
			
			
            // strSQL is not run here. It is sent as the text value of @WhereCondition, capped at
            // 500 characters, and the procedure decides how to use it.
            SqlParameter[] parameters = {
            new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			}; 
            parameters[0].Value = strSQL;
			

            return SqlHelper.ExecuteProc(prc, parameters);
        }
        /// <summary>
        /// 得到一个数据实体
        /// </summary>
        public M_SiteInfoXMl GetSelect(int SiteInfoXMlID)
        {
            SqlParameter[] parameters = { 
			new SqlParameter("@X_ID", SqlDbType.Int,4)			};
            parameters[0].Value = SiteInfoXMlID;
            // Read() is called once, so only the first row returned is mapped.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_SiteInfoXMl_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, callers get an object in its constructor state rather
                    // than null, so a lookup that finds nothing has to be recognised from the
                    // object's field values.
                    return new M_SiteInfoXMl();
                }
            }
        }
        /// <summary>
        /// 根据条件得到数据填充DataTable
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect,string Orderby)
        {
            string prc = "PR_SiteInfoXMl_Select_Where";


            // The filter, column list and ordering travel as plain strings. ORDER BY is capped at
            // 250 characters, the other two at 500.
            SqlParameter[] parameters ={
											new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
											new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
											new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
									   };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prc, parameters);
        }
        /// <summary>
        /// 得到所有数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string prc = "PR_SiteInfoXMl_Select_All";
          
            // A null parameter array is passed because the procedure takes no arguments.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, prc, null);
        }
        public DataTable SelectAllType(int Xtype)
        {
            // CommandType.Text runs this SELECT directly, with Xtype bound as a parameter and not
            // spliced into the string.
            string prc = "select * from ZL_SiteInfoXMl where Xtype=@Xtype";

            SqlParameter[] parameters = { 
			new SqlParameter("@Xtype", SqlDbType.Int,4)			};
            parameters[0].Value = Xtype;
            return SqlHelper.ExecuteTable(CommandType.Text, prc, parameters);
        }
        public DataTable FISTYPE(int FID, int Xtype)
        {
            // The query filters on both FID and Xtype and returns every column of the matching
            // rows as a DataTable.
            string prc = "select * from ZL_SiteInfoXMl where FID=@FID and Xtype=@Xtype";

            SqlParameter[] parameters = { 
			new SqlParameter("@fid", SqlDbType.Int,4)			,
            new SqlParameter("@Xtype",SqlDbType.Int,4)         
            };
            parameters[0].Value = FID;
            parameters[1].Value = Xtype;
            return SqlHelper.ExecuteTable(CommandType.Text, prc, parameters);
        }
        public DataTable SelectFID(int fid)
        {
            // The query returns every row whose FID equals the argument, in whatever order the
            // server gives.
            string prc = "select * from ZL_SiteInfoXMl where FID=@fid";

            SqlParameter[] parameters = { 
			new SqlParameter("@fid", SqlDbType.Int,4)			};
            parameters[0].Value = fid;
            return SqlHelper.ExecuteTable(CommandType.Text, prc, parameters);
        }
        #endregion  成员方法
        /// <summary>
        /// 得到参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_SiteInfoXMl SiteInfoXMlinfo)
        {

            // GetInsert, GetUpdate and InsertUpdate all use this array, so changing a name or the
            // order here changes what all three procedures receive. X_ID is included for inserts
            // as well.
            SqlParameter[] parameters = {
			             new SqlParameter("@X_ID", SqlDbType.Int,4),
                new SqlParameter("@Xcontent", SqlDbType.NText),
                new SqlParameter("@Xaddtime", SqlDbType.DateTime),
                new SqlParameter("@Xtype", SqlDbType.Int,4),
                new SqlParameter("@XISGO", SqlDbType.Int,4),
                new SqlParameter("@orderid", SqlDbType.Int,4),
                new SqlParameter("@Xendtime", SqlDbType.DateTime), 
                new SqlParameter("@FID", SqlDbType.Int,4),
                new SqlParameter("@SID", SqlDbType.Int,4),
                new SqlParameter("@GID", SqlDbType.Int,4)
                                          };

            // Values are copied by index from the model in declaration order. Xcontent is NText
            // and has no size, so it is not truncated here.
            parameters[0].Value = SiteInfoXMlinfo.X_ID;
            parameters[1].Value = SiteInfoXMlinfo.Xcontent;
            parameters[2].Value = SiteInfoXMlinfo.Xaddtime;
            parameters[3].Value = SiteInfoXMlinfo.Xtype;
            parameters[4].Value = SiteInfoXMlinfo.XISGO;
            parameters[5].Value = SiteInfoXMlinfo.orderid;
            parameters[6].Value = SiteInfoXMlinfo.Xendtime;
            parameters[7].Value = SiteInfoXMlinfo.FID;
            parameters[8].Value = SiteInfoXMlinfo.SID;
            parameters[9].Value = SiteInfoXMlinfo.GID;
            return parameters;
        }
        /// <summary>
		/// 得到对应实体 FromReader
		/// </summary>
        private static M_SiteInfoXMl GetInfoFromReader(SqlDataReader rdr)
        {

            // Each column is read by name and turned into a string first, so a database null
            // becomes an empty string before CLng or CDate converts it.
            M_SiteInfoXMl SiteInfoXMlinfo = new M_SiteInfoXMl();
            SiteInfoXMlinfo.X_ID=DataConverter.CLng(rdr["X_ID"].ToString());
            SiteInfoXMlinfo.Xcontent=rdr["Xcontent"].ToString();
            SiteInfoXMlinfo.Xaddtime=DataConverter.CDate(rdr["Xaddtime"].ToString());
            SiteInfoXMlinfo.Xtype=DataConverter.CLng(rdr["Xtype"].ToString());
            SiteInfoXMlinfo.XISGO = DataConverter.CLng(rdr["XISGO"].ToString());
            SiteInfoXMlinfo.orderid=DataConverter.CLng(rdr["orderid"].ToString());
            SiteInfoXMlinfo.Xendtime=DataConverter.CDate(rdr["Xendtime"].ToString());
            SiteInfoXMlinfo.FID=DataConverter.CLng(rdr["FID"].ToString());
            SiteInfoXMlinfo.SID=DataConverter.CLng(rdr["SID"].ToString());
            SiteInfoXMlinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
             // The reader is closed inside this method, so it cannot be read again after the call.
             // The caller's using block then disposes it a second time.
             rdr.Close();
            rdr.Dispose();
            return SiteInfoXMlinfo;
        }
        public M_SiteInfoXMl GetSelect(int GID, int Xtype, int FID)
        {
            // This text query matches on three columns. If several rows match, only the first is
            // mapped, and because there is no ORDER BY the server decides which row comes first.
            string prc = "select * from ZL_SiteInfoXMl where GID=@GID and Xtype=@Xtype and FID=@FID";

            SqlParameter[] parameters ={  new SqlParameter("@GID",SqlDbType.Int,4),new SqlParameter("@Xtype",SqlDbType.Int,4),new SqlParameter("@FID",SqlDbType.Int,4)
			                    };
            parameters[0].Value = GID;
            parameters[1].Value = Xtype;
            parameters[2].Value = FID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, prc, parameters))
            {
                // As with the id overload, an empty result gives an object in its constructor
                // state rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_SiteInfoXMl();
                }
            }
        }
        /// <summary>
        /// 得到对应实体 FromDataRowColleciton
        /// </summary>
        private static M_SiteInfoXMl GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_SiteInfoXMl SiteInfoXMlinfo = new M_SiteInfoXMl();
           // Only Rows[0] is mapped. An empty table gives back the new object untouched, which
           // matches the reader path's result when nothing is found.
           if(Rowsinfo.Rows.Count>0)
            {
            SiteInfoXMlinfo.X_ID=DataConverter.CLng(Rowsinfo.Rows[0]["X_ID"].ToString());
            SiteInfoXMlinfo.Xcontent=Rowsinfo.Rows[0]["Xcontent"].ToString();
            SiteInfoXMlinfo.Xaddtime=DataConverter.CDate(Rowsinfo.Rows[0]["Xaddtime"].ToString());
            SiteInfoXMlinfo.Xtype=DataConverter.CLng(Rowsinfo.Rows[0]["Xtype"].ToString());
            SiteInfoXMlinfo.XISGO = DataConverter.CLng(Rowsinfo.Rows[0]["XISGO"].ToString());
            SiteInfoXMlinfo.orderid=DataConverter.CLng(Rowsinfo.Rows[0]["orderid"].ToString());
            SiteInfoXMlinfo.Xendtime=DataConverter.CDate(Rowsinfo.Rows[0]["Xendtime"].ToString());
            SiteInfoXMlinfo.FID=DataConverter.CLng(Rowsinfo.Rows[0]["FID"].ToString());
            SiteInfoXMlinfo.SID=DataConverter.CLng(Rowsinfo.Rows[0]["SID"].ToString());
            SiteInfoXMlinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
            }
            return SiteInfoXMlinfo;
        }
     }
}
