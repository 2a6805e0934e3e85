/*
 * Reads and writes manufacturer rows in the ZL_Manufacturers table through SqlHelper. Add, single
 * delete, update and lookup by id go through stored procedures, while list delete, flag toggling
 * and filtered selection build SQL text. Add and Update both get their sixteen parameters from
 * GetParameters, so the two procedures receive the same parameter set. GetManufacturersByid runs a
 * procedure through a data reader and hands the first row to GetManufacturersFromReader, which
 * maps the columns back onto a new model. The class has no fields, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 功能：厂家的数据访问层
    /// </summary>
    public class SD_Manufacturers : ID_Manufacturers
    {

        /// <summary>
        /// 厂家信息添加
        /// </summary>
        /// <param name="m_manufacturers">厂家信息模型</param>
        /// <returns></returns>
        public bool Add(M_Manufacturers m_manufacturers)
        {
            string prcName_Add = "PR_Manufacturers_Add";
            SqlParameter[] parameters = GetParameters(m_manufacturers);
            // Returns whatever ExecuteProc reports for PR_Manufacturers_Add; the model's id is
            // sent along with the other fields because GetParameters always includes it.
            return SqlHelper.ExecuteProc(prcName_Add, parameters);
        }
        /// <summary>
        /// 厂家信息删除
        /// </summary>
        /// <param name="id">厂家编号</param>
        /// <returns></returns>
        public bool DeleteByID(int id)
        {
            // The id is sent as a typed 4-byte Int parameter instead of being concatenated into
            // SQL text.
            SqlParameter[] parameter = { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameter[0].Value = id;
            return SqlHelper.ExecuteProc("PR_Manufacturers_Del", parameter);
        }
        /// <summary>
        /// 厂家信息删除
        /// </summary>
        /// <param name="str">厂家编号列表</param>
        /// <returns></returns>
        public bool DeleteBylist(string str)
        {
            List<string> idList = new List<string>();
            // A null argument is treated as an empty string, so Split yields one empty entry that
            // TryParse rejects. Each entry is trimmed and kept only if it parses as an int, then
            // written back out from the parsed value; for "3, 7,abc,12" the kept list is 3,7,12.
            foreach (string item in (str ?? "").Split(','))
            {
                int itemId;
                if (int.TryParse(item.Trim(), out itemId))
                {
                    idList.Add(itemId.ToString());
                }
            }
            // Builds one IN clause from the kept ids, e.g. delete from ZL_Manufacturers where (id
            // in (3,7,12)), so all listed rows are removed in a single statement.
            string strSql = "delete from ZL_Manufacturers where (id in (" + string.Join(",", idList) + "))";
            // No parameters are passed because the ids are already embedded as digits in the SQL
            // text.
            return (SqlHelper.ExecuteSql(strSql, null));
        }
        /// <summary>
        /// 厂家信息修改
        /// </summary>
        /// <param name="m_manufacturers">厂家信息模型</param>
        /// <returns></returns>
        public bool Update(M_Manufacturers m_manufacturers)
        {

            // Uses the same parameter builder as Add, so the update procedure receives the model's
            // id in @id alongside the new field values.
            SqlParameter[] parameters = GetParameters(m_manufacturers);
            return SqlHelper.ExecuteProc("PR_Manufacturers_Update", parameters);
        }
        /// <summary>
        /// Sets or clears one flag column on the row whose id is given as a string. Codes 1 to 3
        /// set Disable, Istop or Isbest to 1, and codes 4 to 6 set the same columns back to 0.
        /// </summary>
        public bool Upotherdata(string str, string id)
        {
            // The id string is converted with DataConverter.CLng, and that converted value, not
            // the raw string, is concatenated into the SQL.
            int ids = DataConverter.CLng(id);
            string strSql = "";
            switch (str)
            {
                case "1":
                    // Example: str "1" and id "15" produce update ZL_Manufacturers set Disable=1
                    // where id=15.
                    strSql = "update ZL_Manufacturers set Disable=1 where id=" + ids + "";
                    break;
                case "2":
                    strSql = "update ZL_Manufacturers set Istop=1 where id=" + ids + "";
                    break;
                case "3":
                    strSql = "update ZL_Manufacturers set Isbest=1 where id=" + ids + "";
                    break;
                case "4":
                    strSql = "update ZL_Manufacturers set Disable=0 where id=" + ids + "";
                    break;
                case "5":
                    strSql = "update ZL_Manufacturers set Istop=0 where id=" + ids + "";
                    break;
                case "6":
                    strSql = "update ZL_Manufacturers set Isbest=0 where id=" + ids + "";
                    break;
                default:
                    // Any other code, including null, runs an update that assigns Producername to
                    // itself, which leaves the row's values unchanged. The method still returns
                    // whatever ExecuteSql reports.
                    strSql = "update ZL_Manufacturers set Producername=Producername where id=" + ids + "";
                    break;
            }
            return (SqlHelper.ExecuteSql(strSql, null));
        }
        /// <summary>
        /// 厂家信息查询分页刷选
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>搜索到的符合条件的数据列表</returns>
        public DataTable GetManufacturersAll(String @where)
        {
            // The filter text is appended directly after the table name, so it must begin with a
            // space: " where Istop=1" gives select * from ZL_Manufacturers where Istop=1. An empty
            // or null filter returns every row, since concatenating null adds nothing.
            string strSql = "select * from ZL_Manufacturers" + @where;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// 根据ID查找厂家信息
        /// </summary>
        /// <param name="id">厂家ID</param>
        /// <returns></returns>
        public M_Manufacturers GetManufacturersByid(int id)
        {
            SqlParameter[] parameter = { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameter[0].Value = id;
            // PR_Manufacturers_GetById is run as a stored procedure, and only its first row is
            // read.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Manufacturers_GetById", parameter))
            {
                if (reader.Read())
                {
                    return GetManufacturersFromReader(reader);
                }
                // When no row matches, a default-constructed model is returned rather than null,
                // so callers must check its fields to tell a miss from a hit.
                return new M_Manufacturers();
            }
        }
        /// <summary>
        /// 读取厂家信息
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private M_Manufacturers GetManufacturersFromReader(SqlDataReader reader)
        {
            M_Manufacturers m_manufacturers = new M_Manufacturers();
            // Numeric and date columns go through ToString and then DataConverter, while text
            // columns keep their string form. A database null becomes an empty string through
            // ToString.
            m_manufacturers.id = DataConverter.CLng(reader["id"].ToString());
            m_manufacturers.Producername = (reader["Producername"]).ToString();
            m_manufacturers.Smallname = (reader["Smallname"]).ToString();
            m_manufacturers.CreateTime = DataConverter.CDate(reader["CreateTime"].ToString());
            m_manufacturers.Coadd = (reader["Coadd"]).ToString();
            m_manufacturers.Telpho = (reader["Telpho"]).ToString();
            m_manufacturers.FaxCode = (reader["FaxCode"]).ToString();
            m_manufacturers.PostCode = (reader["PostCode"]).ToString();
            m_manufacturers.CoWebsite = (reader["CoWebsite"]).ToString();
            m_manufacturers.Email = (reader["Email"]).ToString();
            m_manufacturers.CoClass = (reader["CoClass"]).ToString();
            m_manufacturers.CoPhoto = (reader["CoPhoto"]).ToString();
            m_manufacturers.Content = (reader["Content"]).ToString();
            m_manufacturers.Istop = DataConverter.CLng(reader["Istop"].ToString());
            m_manufacturers.Disable = DataConverter.CLng(reader["Disable"].ToString());
            m_manufacturers.Isbest = DataConverter.CLng(reader["Isbest"].ToString());
            // The reader is closed and disposed here, so this method consumes it and no further
            // rows can be read after it returns.
            reader.Close();
            reader.Dispose();
            return m_manufacturers;
        }
        /// <summary>
        /// 返回参数
        /// </summary>
        /// <returns></returns>
        private SqlParameter[] GetParameters(M_Manufacturers m_manufacturers)
        {
            // Sixteen parameters are declared with their SQL types and sizes. The Value
            // assignments below address them by position, so adding, removing or reordering an
            // entry here means shifting every index that follows.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
                    new SqlParameter("@Email", SqlDbType.VarChar,50),                                      
                    new SqlParameter("@CoClass", SqlDbType.VarChar,50),
                    new SqlParameter("@CoPhoto", SqlDbType.VarChar,255),
                    new SqlParameter("@Content", SqlDbType.Text),			
                    new SqlParameter("@Istop", SqlDbType.Int,4),
                    new SqlParameter("@Disable", SqlDbType.Int,4),
                    new SqlParameter("@Isbest", SqlDbType.Int,4),
                    new SqlParameter("@Producername", SqlDbType.VarChar,255),        
                    new SqlParameter("@Smallname", SqlDbType.VarChar,255),
                    new SqlParameter("@CreateTime", SqlDbType.DateTime),
                    new SqlParameter("@Coadd", SqlDbType.VarChar,255),	
                    new SqlParameter("@Telpho", SqlDbType.VarChar,255),
                    new SqlParameter("@FaxCode", SqlDbType.VarChar,50),		
                    new SqlParameter("@PostCode", SqlDbType.VarChar,50),
                    new SqlParameter("@CoWebsite", SqlDbType.VarChar,255),
			};
            parameters[0].Value = m_manufacturers.id;
            parameters[1].Value = m_manufacturers.Email;
            parameters[2].Value = m_manufacturers.CoClass;
            parameters[3].Value = m_manufacturers.CoPhoto;
            // Content is sent as the Text type, which has no declared size, unlike the VarChar
            // fields.
            parameters[4].Value = m_manufacturers.Content;
            parameters[5].Value = m_manufacturers.Istop;
            parameters[6].Value = m_manufacturers.Disable;
            parameters[7].Value = m_manufacturers.Isbest;
            parameters[8].Value = m_manufacturers.Producername;
            parameters[9].Value = m_manufacturers.Smallname;
            parameters[10].Value = m_manufacturers.CreateTime;
            parameters[11].Value = m_manufacturers.Coadd;
            parameters[12].Value = m_manufacturers.Telpho;
            parameters[13].Value = m_manufacturers.FaxCode;
            parameters[14].Value = m_manufacturers.PostCode;
            parameters[15].Value = m_manufacturers.CoWebsite;
            return parameters;
        }
    }
}
