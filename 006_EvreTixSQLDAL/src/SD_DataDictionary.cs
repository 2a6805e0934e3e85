/*
 * Reads and writes dictionary entries in the ZL_DataDic table on SQL Server, implementing
 * ID_DataDictionary explicitly so its methods are reachable only through that interface. Adds,
 * updates, deletes and single-entry flag changes run stored procedures through
 * SqlHelper.ExecuteProc, while reads and category or multi-ID flag updates use parameterized text
 * commands. Two private helpers map M_Dictionary to procedure parameters and a reader row back to
 * M_Dictionary, storing the IsUsed flag as the one-character text '1' or '0'.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_DataDictionary : ID_DataDictionary
    {
        /// <summary>
        /// AddDic and Update send identical parameters to the same procedure, so nothing in this
        /// class tells an insert from an update.
        /// </summary>
        bool ID_DataDictionary.AddDic(M_Dictionary info)
        {
            string strSql = "PR_Dictionary_AddUpdate";
            SqlParameter[] parameters = GetParameters(info);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        bool ID_DataDictionary.Update(M_Dictionary info)
        {
            string strSql = "PR_Dictionary_AddUpdate";
            SqlParameter[] parameters = GetParameters(info);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        bool ID_DataDictionary.Del(int DicID)
        {
            string strSql = "PR_Dictionary_Del";
            SqlParameter[] parameters = {
					new SqlParameter("@DicID", SqlDbType.Int)
					};
            parameters[0].Value = DicID;
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        M_Dictionary ID_DataDictionary.GetModel(int DicID)
        {
            string strSql = "select * from ZL_DataDic where DicID=@DicID";
            SqlParameter[] parameters = {
					new SqlParameter("@DicID", SqlDbType.Int)
					};
            parameters[0].Value = DicID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                // When no row matches, a new M_Dictionary(true) is returned instead of null.
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader itself, so the reader must
                    // not be used after this call.
                    M_Dictionary info = GetInfoFromReader(rdr);
                    return info;
                }
                else
                {
                    return new M_Dictionary(true);
                }
            }
        }

        string ID_DataDictionary.GetDicString(int DicCateID)
        {
            // Only entries whose IsUsed is '1' are included, and their names are joined with
            // commas; a category with no such entries yields an empty string.
            string strSql = "select DicName from ZL_DataDic where DicCate=@DicCateID and IsUsed='1'";
            SqlParameter[] parameters = {
					new SqlParameter("@DicCateID", SqlDbType.Int)
					};
            parameters[0].Value = DicCateID;
            System.Text.StringBuilder strDic = new System.Text.StringBuilder();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                while (rdr.Read())
                {
                    StringHelper.AppendString(strDic, rdr.GetString(0), ",");
                }
            }
            return strDic.ToString();
        }

        DataTable ID_DataDictionary.GetDicListbyCate(int DicCateID)
        {
            // Unlike GetDicString, this returns every column of every entry in the category,
            // whether or not it is in use.
            string strSql = "select * from ZL_DataDic where DicCate=@DicCateID";
            SqlParameter[] parameters = {
					new SqlParameter("@DicCateID", SqlDbType.Int)
					};
            parameters[0].Value = DicCateID;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        bool ID_DataDictionary.SetUsed(int DicID)
        {
            string strSql = "PR_Dictionary_Set";
            SqlParameter[] parameters = {
					new SqlParameter("@DicID", SqlDbType.Int),
                    new SqlParameter("@IsUsed", SqlDbType.Char, 1)
                   
					};
            parameters[0].Value = DicID;
            // SetUsed and SetUnUsed differ only in this flag value, '1' here and '0' below.
            parameters[1].Value = "1";

            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        bool ID_DataDictionary.SetUnUsed(int DicID)
        {
            string strSql = "PR_Dictionary_Set";
            SqlParameter[] parameters = {
					new SqlParameter("@DicID", SqlDbType.Int),
                    new SqlParameter("@IsUsed", SqlDbType.Char, 1)
                   
					};
            parameters[0].Value = DicID;
            parameters[1].Value = "0";

            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        bool ID_DataDictionary.SetAllUsed(int DicCateID)
        {
            // Marks every entry of the category as used in one statement, without going through
            // PR_Dictionary_Set.
            string strSql = "update ZL_DataDic set IsUsed='1' where DicCate=@DicCateID";
            SqlParameter[] parameters = {
					new SqlParameter("@DicCateID", SqlDbType.Int)
					};
            parameters[0].Value = DicCateID;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }

        bool ID_DataDictionary.SetUsedByArr(string DicIDArr, bool IsUsed)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter usedParam = new SqlParameter("@IsUsed", SqlDbType.Char, 1);
            usedParam.Value = (IsUsed == true ? "1" : "0");
            parameters.Add(usedParam);
            List<string> idNames = new List<string>();
            foreach (string id in (DicIDArr ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dicID;
                if (!int.TryParse(id.Trim(), out dicID))
                {
                    continue;
                }
                // The name uses the count of accepted IDs rather than the position in the list, so
                // skipped entries leave no gaps in the numbering.
                string name = "@DicID" + idNames.Count;
                SqlParameter idParam = new SqlParameter(name, SqlDbType.Int);
                idParam.Value = dicID;
                parameters.Add(idParam);
                idNames.Add(name);
            }
            // A null, empty or wholly unparsable list would produce an empty IN () clause, so
            // false is returned without touching the database.
            if (idNames.Count == 0)
            {
                return false;
            }
            string strSql = "update ZL_DataDic set IsUsed=@IsUsed where DicID in (" + string.Join(",", idNames) + ")";
            return SqlHelper.ExecuteSql(strSql, parameters.ToArray());
        }
        #region Parameters and reader

        /// <summary>
        /// Builds the parameter set for PR_Dictionary_AddUpdate; DicName is declared as
        /// varchar(50).
        /// </summary>
        private static SqlParameter[] GetParameters(M_Dictionary info)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@DicID", SqlDbType.Int),
					new SqlParameter("@DicCate", SqlDbType.Int),
					new SqlParameter("@DicName", SqlDbType.VarChar, 50),
					new SqlParameter("@IsUsed", SqlDbType.Char, 1)
					};

            parameters[0].Value = info.DicID;
            parameters[1].Value = info.DicCate;
            parameters[2].Value = info.DicName;
            // The bool becomes '1' or '0' to match the char(1) IsUsed parameter, the same text
            // that GetInfoFromReader reads back through CBool.
            parameters[3].Value = (info.IsUsed == true ? "1" : "0");

            return parameters;
        }

        /// <summary>
        /// Maps the reader's current row and then closes the reader, so it only suits single-row
        /// reads such as GetModel.
        /// </summary>
        private static M_Dictionary GetInfoFromReader(SqlDataReader rdr)
        {
            M_Dictionary info = new M_Dictionary();
            info.DicID = DataConverter.CLng(rdr["DicID"]);
            info.DicCate = DataConverter.CLng(rdr["DicCate"]);
            info.DicName = rdr["DicName"].ToString();
            info.IsUsed = DataConverter.CBool(rdr["IsUsed"].ToString());

            rdr.Close();
            rdr.Dispose();
            return info;
        }
        #endregion
    }
}
