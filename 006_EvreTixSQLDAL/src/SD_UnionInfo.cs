/*
 * Stores and queries ZL_UnionInfo rows, each linking a MainID to a ChildID together with ISTYPE,
 * SID, GFID and FType values. Insert, update, delete, keyed lookup and filtered listing go through
 * PR_UnionInfo_* stored procedures fed by GetParameters. The parent, child and existence lookups
 * use parameterized SQL text instead. Every single-record lookup reads one row through
 * GetInfoFromReader, which closes the reader, and returns a default-constructed M_UnionInfo when
 * nothing matches. Callers therefore detect a miss by checking the returned fields, not by
 * checking for null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_UnionInfo : ID_UnionInfo
    {
        public SD_UnionInfo()
        { }

        public int GetInsert(EvreTix.Model.M_UnionInfo unionInfo)
        {
            string sql = "PR_UnionInfo_GetInsert";
            SqlParameter[] parameters = GetParameters(unionInfo);
            SqlParameter sp = new SqlParameter("@U_ID", SqlDbType.Int);
            // Marked as Output so the procedure writes a value back into this parameter rather
            // than reading one from it.
            sp.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sql, parameters, sp));
        }
        public bool GetUpdate(EvreTix.Model.M_UnionInfo unionInfo)
        {
            string sql = "PR_UnionInfo_GetUpdate";
            SqlParameter[] parameters = GetParameters(unionInfo);
            return SqlHelper.ExecuteProc(sql, parameters);
        }
        /// <summary>
        /// Sends the same eight parameters as GetUpdate, and only the procedure name differs.
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_UnionInfo unionInfo)
        {
            string sql = "PR_UnionInfo_InsertUpdate";

            SqlParameter[] parameters = GetParameters(unionInfo);
            return SqlHelper.ExecuteProc(sql, parameters);
        }

        public bool GetDelete(int UnionInfoID)
        {
            string sql = "PR_UnionInfo_GetDelete";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@U_ID", SqlDbType.Int,4)			};
            parameters[0].Value = UnionInfoID;
            return SqlHelper.ExecuteProc(sql, parameters);
        }



        /// <summary>
        /// The condition text is passed whole to PR_UnionInfo_Delete_Where as a single
        /// NVarChar(500) value.
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string sql = "PR_UnionInfo_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[]{

					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)			};
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sql, parameters);
        }

        public EvreTix.Model.M_UnionInfo GetSelect(int UnionInfoID)
        {

            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@U_ID", SqlDbType.Int,4)			};
            parameters[0].Value = UnionInfoID;
            // Reads at most one row. A miss returns a new M_UnionInfo instead of null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_UnionInfo_GetSelect", parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new EvreTix.Model.M_UnionInfo();
                }
            }
        }

        /// <summary>
        /// 父类查找//前台
        /// </summary>
        /// <returns></returns>
        public EvreTix.Model.M_UnionInfo GetMainNodeIDo(int MainNodeID, int ISTYPE)
        {
            // The front-end variant matches on MainID and ISTYPE only. When several SIDs share
            // that pair, the first row the server returns is the one mapped.
            string sql = "select * from ZL_UnionInfo where MainID=@MainNodeID and ISTYPE=@ISTYPE";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@MainNodeID", SqlDbType.Int,4),new SqlParameter("@ISTYPE", SqlDbType.Int,4)};
            parameters[0].Value = MainNodeID;
            parameters[1].Value = ISTYPE;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new EvreTix.Model.M_UnionInfo();
                }
            }
        }
        /// <summary>
        /// 父类查找//后台
        /// </summary>
        /// <returns></returns>
        public EvreTix.Model.M_UnionInfo GetMainNodeID(int MainNodeID, int ISTYPE,int sid)
        {
            // The back-end variant adds the sid condition, which narrows the lookup to one SID. As
            // in the front-end version, only the first matching row is mapped.
            string sql = "select * from ZL_UnionInfo where MainID=@MainNodeID and ISTYPE=@ISTYPE and sid=@sid";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@MainNodeID", SqlDbType.Int,4),new SqlParameter("@ISTYPE", SqlDbType.Int,4),new SqlParameter("@sid", SqlDbType.Int,4)};
            parameters[0].Value = MainNodeID;
            parameters[1].Value = ISTYPE;
            parameters[2].Value = sid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new EvreTix.Model.M_UnionInfo();
                }
            }
        }

        /// <summary>
        /// 子类查找
        /// </summary>
        /// <returns></returns>
        public EvreTix.Model.M_UnionInfo GetChildID(int ChildID, int ISTYPE,int sid)
        {
            // Looks up by ChildID instead of MainID, with the same ISTYPE and sid filters and the
            // same first-row-or-empty result.
            string sql = "select * from ZL_UnionInfo where ChildID=@ChildID and ISTYPE=@ISTYPE and sid=@sid";
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@ChildID", SqlDbType.Int,4),new SqlParameter("@ISTYPE", SqlDbType.Int,4),new SqlParameter("@sid", SqlDbType.Int,4)};
            parameters[0].Value = ChildID;
            parameters[1].Value = ISTYPE;
            parameters[2].Value = sid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                else
                {
                    return new EvreTix.Model.M_UnionInfo();
                }
            }
        }
        /// <summary>
        /// 找到的记录集;未使用记录集
        /// </summary>
        /// <returns></returns>
        public bool isExistMainID(Int32 MainID, Int32 ChildID, Int32 ISTYPE,Int32 SID)
        {
            // Counts rows in the same SID and ISTYPE where either MainID or ChildID matches. With
            // MainID = 4 and ChildID = 9, a row whose ChildID is 9 is counted, but a row whose
            // only 9 is in MainID is not. SqlHelper.Exists turns the count query into the bool.
            string strSQL = "select count(U_ID) from ZL_UnionInfo where (MainID=@MainID or ChildID=@ChildID) and SID=@SID and ISTYPE=@ISTYPE";
            // The array order differs from the placeholder order in the SQL text. Since SqlClient
            // binds text-command parameters by name, only the names have to match.
            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@MainID", SqlDbType.Int,4),
                    new SqlParameter("@ChildID", SqlDbType.Int,4),
                    new SqlParameter("@SID",SqlDbType.Int,4),
                    new SqlParameter("@ISTYPE",SqlDbType.Int,4)
                    };
            parameters[0].Value = MainID;
            parameters[1].Value = ChildID;
            parameters[2].Value = SID;
            parameters[3].Value = ISTYPE;
            return SqlHelper.Exists(CommandType.Text,strSQL, parameters);
        }


        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sql = "PR_UnionInfo_Select_Where";
            SqlParameter[] parameters = new SqlParameter[]{

					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)			};
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql, parameters);
        }
        public DataTable Select_All()
        {
            string sql = "PR_UnionInfo_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sql);
        }
        /// <summary>
        /// 数据库存在
        /// </summary>
        /// <returns></returns>
        public bool isExist(int type, int GFID)
        {
            // Checks for any row with the given GFID and FType. The type argument is bound to
            // @type and compared against the FType column.
            string sql = "select count(U_ID) from ZL_UnionInfo where GFID=@GFID and FType=@type";

            SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@GFID", SqlDbType.Int,4),
                    new SqlParameter("@type",SqlDbType.Int,4)
                    };
            parameters[0].Value = GFID;
            parameters[1].Value = type;
            return SqlHelper.Exists(CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 获取集合
        /// </summary>
        /// <returns></returns>
        public DataTable FSelectAll(int type, int ISTYPE)
        {
            // Filters on FType alone. FISTYPE below adds the ISTYPE condition as well.
            string strSQL = "select * from ZL_UnionInfo where FType=@type";
            SqlParameter[] parameters = new SqlParameter[]{
					
                    new SqlParameter("@type",SqlDbType.Int,4)
                    };
            parameters[0].Value = type;
            return SqlHelper.ExecuteTable(CommandType.Text, strSQL, parameters);
        }
        public DataTable FISTYPE(int type, int ISTYPE)
        {
            // Returns every column of the rows that match both FType and ISTYPE.
            string strSQL = "select * from ZL_UnionInfo where FType=@type and ISTYPE=@ISTYPE";
            SqlParameter[] parameters = new SqlParameter[]{
					
                    new SqlParameter("@type",SqlDbType.Int,4),new SqlParameter("@ISTYPE",SqlDbType.Int,4)
                    };
            parameters[0].Value = type;
            parameters[1].Value = ISTYPE;
            return SqlHelper.ExecuteTable(CommandType.Text, strSQL, parameters);
        }

        /// <summary>
        /// 公共参数
        /// </summary>
        /// <param name="UnionInfoinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_UnionInfo UnionInfoinfo)
        {
            // Shared by GetInsert, GetUpdate and InsertUpdate, so the names must match those
            // procedures' parameters. Values are set by index below, so this order and the eight
            // assignments must stay aligned.
            SqlParameter[] parameters = new SqlParameter[]{
								new SqlParameter("@U_ID",SqlDbType.Int,4),
				new SqlParameter("@MainID",SqlDbType.Int,4),
				new SqlParameter("@ChildID",SqlDbType.Int,4),
				new SqlParameter("@GFID",SqlDbType.Int,4),
				new SqlParameter("@FType",SqlDbType.Int,4),
				new SqlParameter("@ISTYPE",SqlDbType.Int,4),
				new SqlParameter("@addtime",SqlDbType.DateTime,8),
				new SqlParameter("@SID",SqlDbType.Int,4)
                                        };
            parameters[0].Value = UnionInfoinfo.U_ID;
            parameters[1].Value = UnionInfoinfo.MainID;
            parameters[2].Value = UnionInfoinfo.ChildID;
            parameters[3].Value = UnionInfoinfo.GFID;
            parameters[4].Value = UnionInfoinfo.FType;
            parameters[5].Value = UnionInfoinfo.ISTYPE;
            parameters[6].Value = UnionInfoinfo.addtime;
            parameters[7].Value = UnionInfoinfo.SID;

            return parameters;
        }

        /// <summary>
        /// 得到对象实体(事务)
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static EvreTix.Model.M_UnionInfo GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_UnionInfo UnionInfoinfo = new EvreTix.Model.M_UnionInfo();

            // Each column is read as text and converted by DataConverter, so the rules in
            // DataConverter decide what a DBNull or a malformed value becomes.
            UnionInfoinfo.U_ID = DataConverter.CLng(rdr["U_ID"].ToString());
            UnionInfoinfo.MainID = DataConverter.CLng(rdr["MainID"].ToString());
            UnionInfoinfo.ChildID = DataConverter.CLng(rdr["ChildID"].ToString());
            UnionInfoinfo.GFID = DataConverter.CLng(rdr["GFID"].ToString());
            UnionInfoinfo.FType = DataConverter.CLng(rdr["FType"].ToString());
            UnionInfoinfo.ISTYPE = DataConverter.CLng(rdr["ISTYPE"].ToString());
            UnionInfoinfo.addtime = DataConverter.CDate(rdr["addtime"].ToString());
            UnionInfoinfo.SID = DataConverter.CLng(rdr["SID"].ToString());
            // Closing here ends the reader after one row. The using block in each caller then
            // disposes a reader that is already closed.
            rdr.Close();
            rdr.Dispose();
            return UnionInfoinfo;
        }
        /// <summary>
        /// 得到数据集值
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static EvreTix.Model.M_UnionInfo GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_UnionInfo UnionInfoinfo = new EvreTix.Model.M_UnionInfo();
            // Only the first row of the table is mapped. An empty table gives back a
            // default-constructed M_UnionInfo.
            if (Rowsinfo.Rows.Count > 0)
            {
                UnionInfoinfo.U_ID = DataConverter.CLng(Rowsinfo.Rows[0]["U_ID"].ToString());
                UnionInfoinfo.MainID = DataConverter.CLng(Rowsinfo.Rows[0]["MainID"].ToString());
                UnionInfoinfo.ChildID = DataConverter.CLng(Rowsinfo.Rows[0]["ChildID"].ToString());
                UnionInfoinfo.GFID = DataConverter.CLng(Rowsinfo.Rows[0]["GFID"].ToString());
                UnionInfoinfo.FType = DataConverter.CLng(Rowsinfo.Rows[0]["FType"].ToString());
                UnionInfoinfo.ISTYPE = DataConverter.CLng(Rowsinfo.Rows[0]["ISTYPE"].ToString());
                UnionInfoinfo.addtime = DataConverter.CDate(Rowsinfo.Rows[0]["addtime"].ToString());
                UnionInfoinfo.SID = DataConverter.CLng(Rowsinfo.Rows[0]["SID"].ToString());
            }
            return UnionInfoinfo;

        }
    }
}
