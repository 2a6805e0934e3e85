/*
 * Maps M_Client_Penson entities to and from the ZL_Client_Penson table, whose rows are identified
 * by Flow. The three write methods each call a stored procedure with the same 35 parameters from
 * GetParameters, so every procedure receives every field, Flow included. Single-entity reads fetch
 * one row through a reader and map it with GetInfoFromReader, which closes that reader itself.
 * List reads return DataTables from procedures that take caller-supplied condition, column and
 * ordering text. Lookups that find no row return an empty entity instead of null. Rows are deleted
 * either by Flow through inline SQL or by a condition string handed to a procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// SD_客服资料管理 的摘要说明
    /// </summary>
    public class SD_Client_Penson : ID_Client_Penson
    {
        /// <summary>
        /// Sets up nothing; each method works only from its arguments.
        /// </summary>
        public SD_Client_Penson()
        {
        }
        #region  客服资料管理接口实现
        /// <summary>
        /// Sends the whole entity, Flow included, to the insert procedure; whether Flow is used
        /// there is decided inside the procedure.
        /// </summary>
        public bool GetInsert(M_Client_Penson clientPenson)
        {
            string cmdText = "PR_Client_Penson_GetInsert";
            SqlParameter[] parameter = GetParameters(clientPenson);
            // The result is whatever SqlHelper.ExecuteProc reports for the call.
            return SqlHelper.ExecuteProc(cmdText, parameter);
        }

        /// <summary>
        /// 客服资料管理修改的说明
        /// </summary>
        /// <param name="clientPenson">客服资料管理实体</param>
        /// <returns>true or false</returns>
        public bool GetUpdate(M_Client_Penson clientPenson)
        {
            // Builds the same parameter array as GetInsert; only the procedure name differs.
            string cmdText = "PR_Client_Penson_GetUpdate";
            SqlParameter[] parameter = GetParameters(clientPenson);
            return SqlHelper.ExecuteProc(cmdText, parameter);
        }


        /// <summary>
        /// 客服资料管理 修改 插入的说明
        /// </summary>
        /// <param name="clientPenson">客服资料管理实体</param>
        /// <returns>true or false</returns>
        public bool InsertUpdate(M_Client_Penson clientPenson)
        {
            // A third procedure receives the identical array, and what it inserts or updates is
            // decided inside that procedure.
            string cmdText = "PR_Client_Penson_InsertUpdate";
            SqlParameter[] parameter = GetParameters(clientPenson);
            return SqlHelper.ExecuteProc(cmdText, parameter);
        }


        /// <summary>
        /// 客服资料管理删除的说明
        /// </summary>
        /// <param name="Client_PensonID">客服资料管理实体ID</param>
        /// <returns>true or false</returns>
        public bool GetDelete(int Client_PensonID)
        {
            // Removes the row whose Flow equals Client_PensonID, using inline SQL rather than a
            // procedure like the write methods.
            string cmdText = "DELETE FROM ZL_Client_Penson WHERE Flow=@Flow";
            SqlParameter[] parameter = new SqlParameter[]{
					new SqlParameter("@Flow", SqlDbType.Int,4)};
            parameter[0].Value = Client_PensonID;

            return SqlHelper.ExecuteSql(cmdText, parameter);
        }

        public M_Client_Penson GetPenSonByCode(string Code)
        {
            // Code is declared here as NVarChar of 255 characters. If several rows share a code,
            // only the first row the reader returns is mapped.
            string sqlStr = "Select * From ZL_Client_Penson Where Code=@Code";
            SqlParameter[] parameter = { new SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 255) };
            parameter[0].Value = Code;
            // The using block disposes the reader on either return path, after GetInfoFromReader
            // has already closed it when a row was found.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlStr, parameter))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, an empty entity is returned, so callers always receive
                    // an object.
                    return new M_Client_Penson();
                }
            }
        }

        /// <summary>
        /// 客服资料管理 删除 WHERE 的说明
        /// </summary>
        /// <param name="strSQL">条件</param>
        /// <returns>true or false</returns>
        public bool Delete_Where(string strSQL)
        {
            // The condition text is not applied here. It goes to the procedure as a single
            // parameter declared at 500 characters, and the procedure decides how to use it.
            string cmdText = "PR_Client_Penson_Delete_Where";
            SqlParameter[] parameter = new SqlParameter[]
			{
				new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)};
            parameter[0].Value = strSQL;
            return SqlHelper.ExecuteProc(cmdText, parameter);
        }

        /// <summary>
        /// 客服资料管理实体说明
        /// </summary>
        /// <param name="Client_PensonID">客服资料管理ID</param>
        /// <returns>客服资料管理实体</returns>
        public M_Client_Penson GetSelect(int Client_PensonID)
        {
            // Flow is the only input; PR_Client_Penson_GetSelect does the lookup and the first row
            // it returns is mapped.
            SqlParameter[] parameter = {
                                           new SqlParameter("@Flow", SqlDbType.Int, 4)
                                       };
            parameter[0].Value = Client_PensonID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Client_Penson_GetSelect", parameter))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // As with GetPenSonByCode, an empty entity stands in when the procedure
                    // returns no row.
                    return new M_Client_Penson();
                }
            }
        }

        /// <summary>
        /// 客服资料管理 SELECT WHERE
        /// 搜索SQL语句。
        /// </summary>
        /// <param name="strSQL">条件</param>
        /// <param name="strSelect">选择那些列  ID，NAME</param>
        /// <param name="Orderby">排序</param>
        /// <returns>DataTable</returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string cmdText = "PR_Client_Penson_Select_Where";
            // Carries three free-text pieces, the filter, the column list and the ordering
            // expression, declared at 500, 500 and 250 characters respectively.
            SqlParameter[] parameter = new SqlParameter[]
            {					
				    new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)	
					};
            parameter[0].Value = strSQL;
            parameter[1].Value = strSelect;
            parameter[2].Value = Orderby;
            // The columns in the returned table are those named in strSelect, so callers must read
            // them by the names they asked for.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, cmdText, parameter);
        }

        /// <summary>
        ///  客服资料管理 SELECT ALL
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "PR_Client_Penson_Select_All";
            // The procedure takes no arguments, so null is passed for the parameter list.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, cmdText, null);
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 客服资料管理参数
        /// </summary>
        /// <param name="Client_Pensoninfo">客服资料管理实体</param>
        /// <returns>SqlParameter[]</returns>
        private static SqlParameter[] GetParameters(M_Client_Penson Client_Pensoninfo)
        {
            // Thirty-five parameters whose array positions the index assignments below depend on;
            // adding, removing or reordering a field means changing both lists together and
            // matching the procedures' parameter names. Sex and Marriage are declared Char, and
            // Id_Code VarChar, without a size.
            SqlParameter[] parameter = {
					new SqlParameter("@Flow", SqlDbType.Int,4),
                    new SqlParameter("@Code", SqlDbType.VarChar,50),
					new SqlParameter("@Sex", SqlDbType.Char),
					new SqlParameter("@Native", SqlDbType.NVarChar,50),
					new SqlParameter("@Nation", SqlDbType.VarChar,12),
					new SqlParameter("@Marriage", SqlDbType.Char),
					new SqlParameter("@Finish_School", SqlDbType.NVarChar,50),
					new SqlParameter("@Cultrue_Love", SqlDbType.NVarChar,50),
					new SqlParameter("@Sport_Love", SqlDbType.NVarChar,50),
					new SqlParameter("@Life_Love", SqlDbType.NVarChar,50),
					new SqlParameter("@FUN_Love", SqlDbType.NVarChar,50),
					new SqlParameter("@Other_Love", SqlDbType.NVarChar,50),
					new SqlParameter("@Birthday", SqlDbType.DateTime,8),
					new SqlParameter("@Income", SqlDbType.NVarChar,255),
					new SqlParameter("@Home_Circs", SqlDbType.NVarChar,100),
					new SqlParameter("@Education", SqlDbType.NVarChar,50),
					new SqlParameter("@Message_Address", SqlDbType.NVarChar,50),
					new SqlParameter("@Work_Phone", SqlDbType.NVarChar,50),
					new SqlParameter("@Home_Phone", SqlDbType.NVarChar,50),
					new SqlParameter("@Fax_phone", SqlDbType.NVarChar,50),
					new SqlParameter("@Telephone", SqlDbType.NVarChar,50),
					new SqlParameter("@Little_Smart", SqlDbType.NVarChar,50),
					new SqlParameter("@Homepage", SqlDbType.NVarChar,50),
					new SqlParameter("@QQ_Code", SqlDbType.NVarChar,50),
					new SqlParameter("@ICQ_Code", SqlDbType.NVarChar,50),
					new SqlParameter("@UC_Code", SqlDbType.NVarChar,50),
					new SqlParameter("@Email_Address", SqlDbType.NVarChar,50),
					new SqlParameter("@MSN_Code", SqlDbType.NVarChar,50),
					new SqlParameter("@YaoHu_Code", SqlDbType.NVarChar,50),
					new SqlParameter("@Aim_Code", SqlDbType.NVarChar,50),					
					new SqlParameter("@Id_Code", SqlDbType.VarChar),
   					new SqlParameter("@ZipCodeW", SqlDbType.NVarChar,255),
					 new SqlParameter("@country", SqlDbType.NVarChar,255),
					 new SqlParameter("@province", SqlDbType.NVarChar,255),
					 new SqlParameter("@city", SqlDbType.NVarChar,255)
					};
            // Index 0 is Flow, so the same array carries the row key to all three write
            // procedures.
            parameter[0].Value = Client_Pensoninfo.Flow;
            parameter[1].Value = Client_Pensoninfo.Code;
            parameter[2].Value = Client_Pensoninfo.Sex;
            parameter[3].Value = Client_Pensoninfo.Native;
            parameter[4].Value = Client_Pensoninfo.Nation;
            parameter[5].Value = Client_Pensoninfo.Marriage;
            parameter[6].Value = Client_Pensoninfo.Finish_School;
            parameter[7].Value = Client_Pensoninfo.Cultrue_Love;
            parameter[8].Value = Client_Pensoninfo.Sport_Love;
            parameter[9].Value = Client_Pensoninfo.Life_Love;
            parameter[10].Value = Client_Pensoninfo.FUN_Love;
            parameter[11].Value = Client_Pensoninfo.Other_Love;
            // Birthday is the only parameter typed DateTime; every other parameter except Flow is
            // a character type.
            parameter[12].Value = Client_Pensoninfo.Birthday;
            parameter[13].Value = Client_Pensoninfo.Income;
            parameter[14].Value = Client_Pensoninfo.Home_Circs;
            parameter[15].Value = Client_Pensoninfo.Education;
            parameter[16].Value = Client_Pensoninfo.Message_Address;
            parameter[17].Value = Client_Pensoninfo.Work_Phone;
            parameter[18].Value = Client_Pensoninfo.Home_Phone;
            parameter[19].Value = Client_Pensoninfo.Fax_phone;
            parameter[20].Value = Client_Pensoninfo.Telephone;
            parameter[21].Value = Client_Pensoninfo.Little_Smart;
            parameter[22].Value = Client_Pensoninfo.Homepage;
            parameter[23].Value = Client_Pensoninfo.QQ_Code;
            parameter[24].Value = Client_Pensoninfo.ICQ_Code;
            parameter[25].Value = Client_Pensoninfo.UC_Code;
            parameter[26].Value = Client_Pensoninfo.Email_Address;
            parameter[27].Value = Client_Pensoninfo.MSN_Code;
            parameter[28].Value = Client_Pensoninfo.YaoHu_Code;
            parameter[29].Value = Client_Pensoninfo.Aim_Code;
            parameter[30].Value = Client_Pensoninfo.Id_Code;
            parameter[31].Value = Client_Pensoninfo.ZipCodeW;
            parameter[32].Value = Client_Pensoninfo.country;
            parameter[33].Value = Client_Pensoninfo.province;
            parameter[34].Value = Client_Pensoninfo.city;
            return parameter;
        }
        /// <summary>
        /// 客户端属性提取
        /// </summary>
        /// <param name="rdr">数据库提取出的数据</param>
        /// <returns>返回对应的逻辑实体</returns>
        private static M_Client_Penson GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the reader's current row, which the caller must already have reached with Read.
            M_Client_Penson Client_Pensoninfo = new M_Client_Penson();

            // Flow and Birthday go through DataConverter, while every other column is taken as
            // text, so a database null in those columns becomes an empty string.
            Client_Pensoninfo.Flow = DataConverter.CLng(rdr["Flow"].ToString());
            Client_Pensoninfo.Code = rdr["Code"].ToString();
            Client_Pensoninfo.Sex = rdr["Sex"].ToString();
            Client_Pensoninfo.Native = rdr["Native"].ToString();
            Client_Pensoninfo.Nation = rdr["Nation"].ToString();
            Client_Pensoninfo.Marriage = rdr["Marriage"].ToString();
            Client_Pensoninfo.Finish_School = rdr["Finish_School"].ToString();
            Client_Pensoninfo.Cultrue_Love = rdr["Cultrue_Love"].ToString();
            Client_Pensoninfo.Sport_Love = rdr["Sport_Love"].ToString();
            Client_Pensoninfo.Life_Love = rdr["Life_Love"].ToString();
            Client_Pensoninfo.FUN_Love = rdr["FUN_Love"].ToString();
            Client_Pensoninfo.Other_Love = rdr["Other_Love"].ToString();
            Client_Pensoninfo.Birthday = DataConverter.CDate(rdr["Birthday"].ToString());
            Client_Pensoninfo.Income = rdr["Income"].ToString();
            Client_Pensoninfo.Home_Circs = rdr["Home_Circs"].ToString();
            Client_Pensoninfo.Education = rdr["Education"].ToString();
            Client_Pensoninfo.Message_Address = rdr["Message_Address"].ToString();
            Client_Pensoninfo.Work_Phone = rdr["Work_Phone"].ToString();
            Client_Pensoninfo.Home_Phone = rdr["Home_Phone"].ToString();
            Client_Pensoninfo.Fax_phone = rdr["Fax_phone"].ToString();
            Client_Pensoninfo.Telephone = rdr["Telephone"].ToString();
            Client_Pensoninfo.Little_Smart = rdr["Little_Smart"].ToString();
            Client_Pensoninfo.Homepage = rdr["Homepage"].ToString();
            Client_Pensoninfo.QQ_Code = rdr["QQ_Code"].ToString();
            Client_Pensoninfo.ICQ_Code = rdr["ICQ_Code"].ToString();
            Client_Pensoninfo.UC_Code = rdr["UC_Code"].ToString();
            Client_Pensoninfo.Email_Address = rdr["Email_Address"].ToString();
            Client_Pensoninfo.MSN_Code = rdr["MSN_Code"].ToString();
            Client_Pensoninfo.YaoHu_Code = rdr["YaoHu_Code"].ToString();
            Client_Pensoninfo.Aim_Code = rdr["Aim_Code"].ToString();
            Client_Pensoninfo.Id_Code = rdr["Id_Code"].ToString();
            Client_Pensoninfo.ZipCodeW = rdr["ZipCodeW"].ToString();
            Client_Pensoninfo.country = rdr["country"].ToString();
            Client_Pensoninfo.province = rdr["province"].ToString();
            Client_Pensoninfo.city = rdr["city"].ToString();
            // Closing the reader here means the caller cannot read further rows after this mapping
            // returns.
            rdr.Close();
            rdr.Dispose();
            return Client_Pensoninfo;
        }
        /// <summary>
        /// 客户端属性提取
        /// </summary>
        /// <param name="Rowsinfo">datatable类型的数据</param>
        /// <returns>返回客户实体</returns>
        private static M_Client_Penson GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Builds an entity from the first row of a DataTable. With zero rows it returns the
            // empty entity, and any rows after the first are ignored.
            M_Client_Penson Client_Pensoninfo = new M_Client_Penson();
            if (Rowsinfo.Rows.Count > 0)
            {
                // Uses the same column-to-property mapping as GetInfoFromReader, field for field,
                // so a new column must be added in both mappers and in GetParameters.
                Client_Pensoninfo.Flow = DataConverter.CLng(Rowsinfo.Rows[0]["Flow"].ToString());
                Client_Pensoninfo.Code = Rowsinfo.Rows[0]["Code"].ToString();
                Client_Pensoninfo.Sex = Rowsinfo.Rows[0]["Sex"].ToString();
                Client_Pensoninfo.Native = Rowsinfo.Rows[0]["Native"].ToString();
                Client_Pensoninfo.Nation = Rowsinfo.Rows[0]["Nation"].ToString();
                Client_Pensoninfo.Marriage = Rowsinfo.Rows[0]["Marriage"].ToString();
                Client_Pensoninfo.Finish_School = Rowsinfo.Rows[0]["Finish_School"].ToString();
                Client_Pensoninfo.Cultrue_Love = Rowsinfo.Rows[0]["Cultrue_Love"].ToString();
                Client_Pensoninfo.Sport_Love = Rowsinfo.Rows[0]["Sport_Love"].ToString();
                Client_Pensoninfo.Life_Love = Rowsinfo.Rows[0]["Life_Love"].ToString();
                Client_Pensoninfo.FUN_Love = Rowsinfo.Rows[0]["FUN_Love"].ToString();
                Client_Pensoninfo.Other_Love = Rowsinfo.Rows[0]["Other_Love"].ToString();
                // Birthday goes through DataConverter.CDate just as in the reader mapping, while
                // the string columns are copied as text.
                Client_Pensoninfo.Birthday = DataConverter.CDate(Rowsinfo.Rows[0]["Birthday"].ToString());
                Client_Pensoninfo.Income = Rowsinfo.Rows[0]["Income"].ToString();
                Client_Pensoninfo.Home_Circs = Rowsinfo.Rows[0]["Home_Circs"].ToString();
                Client_Pensoninfo.Education = Rowsinfo.Rows[0]["Education"].ToString();
                Client_Pensoninfo.Message_Address = Rowsinfo.Rows[0]["Message_Address"].ToString();
                Client_Pensoninfo.Work_Phone = Rowsinfo.Rows[0]["Work_Phone"].ToString();
                Client_Pensoninfo.Home_Phone = Rowsinfo.Rows[0]["Home_Phone"].ToString();
                Client_Pensoninfo.Fax_phone = Rowsinfo.Rows[0]["Fax_phone"].ToString();
                Client_Pensoninfo.Telephone = Rowsinfo.Rows[0]["Telephone"].ToString();
                Client_Pensoninfo.Little_Smart = Rowsinfo.Rows[0]["Little_Smart"].ToString();
                Client_Pensoninfo.Homepage = Rowsinfo.Rows[0]["Homepage"].ToString();
                Client_Pensoninfo.QQ_Code = Rowsinfo.Rows[0]["QQ_Code"].ToString();
                Client_Pensoninfo.ICQ_Code = Rowsinfo.Rows[0]["ICQ_Code"].ToString();
                Client_Pensoninfo.UC_Code = Rowsinfo.Rows[0]["UC_Code"].ToString();
                Client_Pensoninfo.Email_Address = Rowsinfo.Rows[0]["Email_Address"].ToString();
                Client_Pensoninfo.MSN_Code = Rowsinfo.Rows[0]["MSN_Code"].ToString();
                Client_Pensoninfo.YaoHu_Code =Rowsinfo.Rows[0]["YaoHu_Code"].ToString();
                Client_Pensoninfo.Aim_Code = Rowsinfo.Rows[0]["Aim_Code"].ToString();
                Client_Pensoninfo.Id_Code = Rowsinfo.Rows[0]["Id_Code"].ToString();
                Client_Pensoninfo.ZipCodeW = Rowsinfo.Rows[0]["ZipCodeW"].ToString();
                Client_Pensoninfo.country = Rowsinfo.Rows[0]["country"].ToString();
                Client_Pensoninfo.province = Rowsinfo.Rows[0]["province"].ToString();
                Client_Pensoninfo.city = Rowsinfo.Rows[0]["city"].ToString();
            }
            return Client_Pensoninfo;
        }

        #endregion
    }
}
