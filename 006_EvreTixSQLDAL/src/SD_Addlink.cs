/*
 * Reads and writes rows of the ZL_LinkName table, mapping them to and from M_Addlink objects
 * through SqlHelper. Add and update bind model fields to typed parameters, deletes take one ID or
 * a comma-separated list of IDs, list queries return DataTables ordered by descending ID, and a
 * lookup by ID builds one model from a reader. No state is kept between calls.
 */
using System;
using System.Data;
using EvreTix.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.SQLDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Addlink : ID_Addlink
    {
        public SD_Addlink()
        {
        }

        //添加操作

        public bool Adddata(M_Addlink links)
        {
            string strsql = "insert into ZL_LinkName (Lkeyword,Linkname,Lwindows,Lstate) values (@Lkeyword,@Linkname,@Lwindows,@Lstate)";
            SqlParameter[] parameters = {
					new SqlParameter("@Lkeyword", SqlDbType.NVarChar),
					new SqlParameter("@Linkname", SqlDbType.NVarChar),
                    new SqlParameter("@Lwindows", SqlDbType.NVarChar),
                    new SqlParameter("@Lstate", SqlDbType.Int)
					};
            parameters[0].Value = links.Lkeyword;
            parameters[1].Value = links.Linkname;
            parameters[2].Value = links.Lwindows;
            parameters[3].Value = links.Lstate;
            return SqlHelper.ExecuteSql(strsql, parameters);
        }

        //更新操作

        public bool UplinkType(M_Addlink model)
        {
            string strsql = "Update ZL_LinkName set Lkeyword=@Lkeyword,Linkname=@Linkname,Lwindows=@Lwindows,Lstate=@Lstate Where ID=@ID";
            SqlParameter[] parameters = {
					new SqlParameter("@Lkeyword", SqlDbType.NVarChar),
					new SqlParameter("@Linkname", SqlDbType.NVarChar),
                    new SqlParameter("@Lstate", SqlDbType.Int),
                    new SqlParameter("@Lwindows", SqlDbType.NVarChar),
                    new SqlParameter("@ID", SqlDbType.Int)};
            // Values are set by array index, so here index 2 is @Lstate and index 3 is @Lwindows,
            // unlike the insert; the parameter names, not their positions, tie them to the SQL
            // text.
            parameters[0].Value = model.Lkeyword;
            parameters[1].Value = model.Linkname;
            parameters[2].Value = model.Lstate;
            parameters[3].Value = model.Lwindows;
            parameters[4].Value = model.ID;
            return SqlHelper.ExecuteSql(strsql, parameters);
        }

        /// <summary>
        /// Reads only the row the reader is already on, so the caller must call Read() first; ID
        /// and Lstate go through their string form into DataConverter.CLng.
        /// </summary>
        private static M_Addlink GetInfoFromReader(SqlDataReader rdr)
        {
            M_Addlink model = new M_Addlink();
            model.ID = DataConverter.CLng(rdr["ID"].ToString());
            model.Linkname = rdr["Linkname"].ToString();
            model.Lkeyword = rdr["Lkeyword"].ToString();
            model.Lwindows = rdr["Lwindows"].ToString();
            model.Lstate = DataConverter.CLng(rdr["Lstate"].ToString());
            // The reader is closed here, so no further rows can be read after one model is built.
            rdr.Close();
            rdr.Dispose();
            return model;
        }

        /// <summary>
        /// 删除指定项
        /// </summary>
        public bool delid(int ID)
        {
            string strsql = "DELETE FROM ZL_LinkName WHERE ID=@ID";
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strsql, parameters);
        }
        /// <summary>
        /// 删除多个
        /// </summary>
        public bool Delall(string ID)
        {
            List<string> ids = new List<string>();
            // A null list is treated as empty, which leaves no IDs and returns false without
            // running a query.
            foreach (string part in (ID ?? "").Split(','))
            {
                int value;
                // Only parts that parse as integers are kept and rewritten from the parsed value,
                // so the IN list holds nothing but numbers and commas; for example, "3, x,7"
                // becomes "in(3,7)".
                if (int.TryParse(part.Trim(), out value))
                    ids.Add(value.ToString());
            }
            if (ids.Count == 0)
                return false;
            string strSql = "DELETE FROM ZL_LinkName WHERE ID in(" + string.Join(",", ids) + ")";
            return SqlHelper.ExecuteSql(strSql, null);
        }
        /// <summary>
        /// 返回所有的记录
        /// </summary>
        public DataTable SelectAll()
        {
            string strSql = "select * from ZL_LinkName order by ID desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        /// <summary>
        /// 获得所有启用的友情链接
        /// </summary>
        public System.Data.DataTable SelectTrue()
        {
            // Only rows whose Lstate is 0 are returned.
            string strSql = "select * from ZL_LinkName where Lstate=0 order by ID desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        //按ID查找
        M_Addlink ID_Addlink.SelectType(int ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;
            string strSql = "select * from zl_LinkName where ID=@ID";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // A missing ID gives a new default M_Addlink rather than null, so callers
                    // cannot test for null to detect an absent row.
                    return new M_Addlink();
                }
            }

        }



    }
}
