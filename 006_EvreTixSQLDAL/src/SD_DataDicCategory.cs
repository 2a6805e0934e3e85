/*
 * Manages dictionary categories in ZL_DataDicCategory through explicit ID_DataDicCategory
 * implementations, so callers reach these methods only through that interface. Add and Update call
 * the same stored procedure with the full parameter set from GetParameters, while single enable,
 * disable and delete use their own procedures keyed by DicCateID. Reads use plain SELECT
 * statements: lists come back as DataTables, and one category is mapped from a reader by
 * GetInfoFromReader. IsUsed is stored as the char "1" or "0" and converted to and from bool on the
 * way in and out. Batch status changes splice in an ID list sanitised by SafeIDList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_DataDicCategory : ID_DataDicCategory
    {
        #region  Add and Edit 添加修改
        /// <summary>
        /// 增加数据
        /// </summary>
        bool ID_DataDicCategory.AddCate(M_DicCategory info)
        {
            string cmdText = "PR_DicCate_AddOrUpdate";
            SqlParameter[] parameters = GetParameters(info);
            // This is the same procedure and the same parameters as Update, so the two calls
            // differ only in the values carried by info.
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// 用来添加或修改字典表
        /// </summary>
        /// <param name="info">M_DicCategory</param>
        /// <returns>bool:true 修改成功，false 修改失败</returns>
        bool ID_DataDicCategory.Update(M_DicCategory info)
        {
            string cmdText = "PR_DicCate_AddOrUpdate";
            SqlParameter[] parameters = GetParameters(info);
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }
        #endregion

        /// <summary>
        /// 用来删除字典表
        /// </summary>
        /// <param name="DicCateID">DicCateID</param>
        /// <returns>bool:true 删除成功，false 删除失败</returns>
        bool ID_DataDicCategory.DelCate(int DicCateID)
        {
            string cmdText = "PR_DicCate_Del";

            SqlParameter[] parameters = new SqlParameter[]{     
                new SqlParameter("@DicCateID", SqlDbType.Int)  
			};
            //根据数据类型赋值参数
            parameters[0].Value = DicCateID;
            //调用删除函数
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }


        #region  GetList 返回列表
        /// <summary>
        /// 得到列表
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ID_DataDicCategory.GetDicCateList()
        {
            string strSql = "select * from ZL_DataDicCategory";
            // Passes null for the parameters because the statement has no placeholders; all
            // categories are returned, enabled or not.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 得到搜索列表
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ID_DataDicCategory.SearchDicCateList(string NameKey)
        {
            // Only enabled categories are searched, unlike GetDicCateList, which returns every
            // row.
            string strSql = "select * from ZL_DataDicCategory where IsUsed='1'";
            SqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(NameKey))
            {
                strSql += " and CategoryName like @NameKey";
                // The key is wrapped so it matches anywhere in the name, e.g. "city" binds as
                // "%city%". Because it is bound as a parameter, any % or _ typed in the key still
                // act as LIKE wildcards.
                parameters = new SqlParameter[] { new SqlParameter("@NameKey", "%" + NameKey + "%") };
            }

            // With an empty or null key, parameters stays null and the plain enabled-only query
            // runs.
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        #endregion

        #region  Set 设置
        /// <summary>
        /// 设置字典表启用
        /// </summary>
        bool ID_DataDicCategory.SetUsed(int DicCateID)
        {
            string cmdText = "PR_DicCate_Set";

            SqlParameter[] parameters = new SqlParameter[]{     
                new SqlParameter("@DicCateID", SqlDbType.Int),  
				new SqlParameter("@IsUsed",SqlDbType.Char,1)
			};
            //根据数据类型赋值参数
            parameters[0].Value = DicCateID;
            // "1" means enabled; SetUnUsed sends "0" to the same procedure.
            parameters[1].Value = "1";
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// 设置字典表禁用
        /// </summary>
        bool ID_DataDicCategory.SetUnUsed(int DicCateID)
        {
            string cmdText = "PR_DicCate_Set";

            SqlParameter[] parameters = new SqlParameter[]{     
                new SqlParameter("@DicCateID", SqlDbType.Int),  
				new SqlParameter("@IsUsed",SqlDbType.Char,1)
			};
            //根据数据类型赋值参数
            parameters[0].Value = DicCateID;
            parameters[1].Value = "0";
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }
        #endregion

        /// <summary>
        /// 获取明信
        /// </summary>
        /// <param name="DicCateID">DicCateID</param>
        /// <returns>M_DicCategory</returns>
        M_DicCategory ID_DataDicCategory.GetDicCate(int DicCateID)
        {
            string strSql = "select * from ZL_DataDicCategory where DicCateID=@DicCateID";
            SqlParameter[] parameters = new SqlParameter[]{     
                new SqlParameter("@DicCateID", SqlDbType.Int)  
			};
            //根据数据类型赋值参数
            parameters[0].Value = DicCateID;
            // The using disposes the reader on every path, including the early return from inside
            // it.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    // Only the first row is mapped; DicCateID is the filter, so further rows are
                    // not read.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // When no row matches, the method returns an object built with the bool
                    // constructor instead of null, so callers always get an instance.
                    return new M_DicCategory(true);
                }
            }
        }

        /// <summary>
        /// 用来设置字典类别状态
        /// </summary>
        /// <param name="DicCateIDArr">DicCateIDArr</param>
        /// <param name="IsUsed">bool</param>
        /// <returns>bool:true 修改成功，false 修改失败</returns>
        bool ID_DataDicCategory.SetUsedByArr(string DicCateIDArr, bool IsUsed)
        {
            // Only integer IDs from DicCateIDArr reach the SQL text, e.g. "2,b,9" gives "in
            // (2,9)", while the new status stays a bound parameter.
            string strSql = "update ZL_DataDicCategory set IsUsed=@IsUsed where DicCateID in (" + SafeIDList(DicCateIDArr) + ")";
            SqlParameter[] parameters = new SqlParameter[] { 	
				new SqlParameter("@IsUsed",SqlDbType.Char,1)
			};
            // The bool is mapped to the same "1"/"0" char form used everywhere else for IsUsed.
            parameters[0].Value = IsUsed ? "1" : "0";
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 用来设置字典类别状态启用
        /// </summary>
        bool ID_DataDicCategory.SetUsedAll()
        {
            // "where 1=1" matches every row, so all categories become enabled.
            string strSql = "update ZL_DataDicCategory set IsUsed='1' where 1=1";
            return SqlHelper.ExecuteSql(strSql);
        }

        #region  Other 公用私有函数
        /// <summary>
        /// 添加参数到SqlParameter[]
        /// </summary>
        private static SqlParameter[] GetParameters(M_DicCategory info)
        {

            SqlParameter[] parameters = new SqlParameter[]{     
                new SqlParameter("@DicCateID", SqlDbType.Int),  
				new SqlParameter("@CategoryName", SqlDbType.VarChar,50),
				new SqlParameter("@IsUsed", SqlDbType.Char,1)};
            parameters[0].Value = info.DicCateID;
            parameters[1].Value = info.CategoryName;
            // The bool IsUsed is stored as a one-character "1" or "0" to fit the Char(1) column.
            parameters[2].Value = info.IsUsed ? "1" : "0";

            return parameters;
        }

        /// <summary>
        /// 获取明信
        /// </summary>
        private static M_DicCategory GetInfoFromReader(SqlDataReader rdr)
        {
            M_DicCategory info = new M_DicCategory();
            info.DicCateID = DataConverter.CLng(rdr["DicCateID"]);
            info.CategoryName = rdr["CategoryName"].ToString();
            // The column is read as a string before conversion, matching the "1"/"0" chars written
            // elsewhere.
            info.IsUsed = DataConverter.CBool(rdr["IsUsed"].ToString());
            // The reader is closed here once the single row has been read; the caller's using then
            // disposes it again.
            rdr.Close();
            rdr.Dispose();

            return info;
        }

        /// <summary>
        /// 只保留逗号分隔的整数ID
        /// </summary>
        private static string SafeIDList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string item in (ids ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id)) list.Add(id.ToString());
            }
            // An empty result becomes "0" so that "in (0)" stays valid SQL.
            return list.Count > 0 ? string.Join(",", list.ToArray()) : "0";
        }
        #endregion
    }
}
