/*
 * Stores and reads talk records in ZL_ChangeTalk, each tied to an exchange by ExChangeID. Add gets
 * its three insert parameters from GetParameters. The single delete and the listing bind
 * ExChangeID as an int parameter. The batch delete splices an ID list into the SQL text, but only
 * after SafeIDList has cut it down to parsed integers. Every statement runs through SqlHelper, and
 * nothing is kept between calls.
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
    public class SD_ChangeTalk : ID_ChangeTalk
    {
        public SD_ChangeTalk() { }
        #region  添加修改
        /// <summary>
        /// 增加交流记录
        /// </summary>
        public bool Add(M_ChangeTalk card)
        {
            string strSql = "insert into ZL_ChangeTalk (ExChangeID,TContent,UserID) values (@ExChangeID,@TContent,@UserID)";
            // Type 1 is the GetParameters case that builds and fills the @ExChangeID, @TContent
            // and @UserID parameters this insert text uses.
            SqlParameter[] parameters = GetParameters(card, 1);
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        #endregion
        /// <summary>
        /// 删除单个数据.
        /// </summary>
        public bool delid(int id)
        {
            // The filter is ExChangeID, not T_ID, so every talk record of that exchange is removed
            // at once.
            string strSql = "DELETE FROM ZL_ChangeTalk WHERE ExChangeID=@id";
            SqlParameter[] parameters = new SqlParameter[]
            {
				new SqlParameter("@id", SqlDbType.Int,4)
			};
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// 批量删除.
        /// </summary>
        public bool Delall(string c_id)
        {
            // SafeIDList keeps only integer entries: "4, a,12" becomes "in(4,12)", and input with
            // no valid ID becomes "in(0)", so the statement never ends up with an empty IN list.
            string strSql = "DELETE FROM ZL_ChangeTalk WHERE ExChangeID in(" + SafeIDList(c_id) + ")";
            return SqlHelper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 返回列表
        /// </summary>
        /// <param name="ExChangeID">ExChangeID</param>
        /// <returns></returns>
        public DataTable SelectAll(int ExChangeID, int type)
        {
            // Rows come back newest first, ordered by T_ID descending.
            string strSql = "select * from ZL_ChangeTalk where ExChangeID=@ExChangeID order by T_ID desc";
            SqlParameter[] parameters = new SqlParameter[]{     
				new SqlParameter("@ExChangeID", SqlDbType.Int,4)};
            parameters[0].Value = ExChangeID;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        #region  Other 公用私有函数

        /// <summary>
        /// 添加参数到SqlParameter[]
        /// </summary>
        private static SqlParameter[] GetParameters(M_ChangeTalk Cashinfo, int type)
        {
            // Starts as an empty array, so a type with no filled case returns zero parameters
            // rather than null.
            SqlParameter[] parameters = new SqlParameter[] { };
            switch (type)
            {
                case 1://添加
                    parameters = new SqlParameter[]{    
                    new SqlParameter("@ExChangeID",SqlDbType.Int,4),
                    new SqlParameter("@TContent", SqlDbType.NText),
                    new SqlParameter("@UserID", SqlDbType.Int,4)
                    };
                    parameters[0].Value = Cashinfo.ExChangeID;
                    parameters[1].Value = Cashinfo.TContent;
                    parameters[2].Value = Cashinfo.UserID;
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
            return parameters;
        }

        /// <summary>
        /// 只保留逗号分隔的整数ID
        /// </summary>
        private static string SafeIDList(string ids)
        {
            List<string> list = new List<string>();
            // A null argument is treated as an empty string, whose single empty item fails to
            // parse and is skipped.
            foreach (string item in (ids ?? "").Split(','))
            {
                int id;
                // Parsing and re-formatting normalises each entry, so " 07" becomes "7", while
                // text, blanks and numbers outside the int range are dropped.
                if (int.TryParse(item.Trim(), out id)) list.Add(id.ToString());
            }
            // Example: "3,x,5" gives "3,5", and "" gives "0".
            return list.Count > 0 ? string.Join(",", list.ToArray()) : "0";
        }
        #endregion
    }
}
