/*
 * Keeps search-log and hot-search rows of ZL_Shopsearch, each mapped to M_Shopsearch, and runs a
 * user shop search through a stored procedure. Single reads go through a reader and Getbyread, and
 * they return a blank entity when no row matches. Add and update share the seven parameters built
 * by GetbyModel. Bulk deletion binds each comma-separated id as its own parameter instead of
 * putting ids into the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;
namespace EvreTix.SQLDAL
{
    public class SD_Shopsearch : ID_Shopsearch
    {
        public SD_Shopsearch()
        {

        }
        /// <summary>
        /// 获取全部搜索日志
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopSearchall()
        {
            string str = "PR_Shopsearch_All";
            // Calls a procedure with no parameters and returns its full result as a table.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, str, null);
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserShopSearch(string node, int barcode, int proinfo, int producer, int colonel1, int colonel2, string starttime, string endtime, string keyvalue)
        {
            string proName = "PR_UserShop_Search";
            // These parameters are built from value only, so SqlClient infers each one's type from
            // its CLR value (string or int) instead of from a declared SqlDbType.
            SqlParameter[] mpcp ={
                        new SqlParameter("Node",node),
						new SqlParameter("Barcode",barcode),
						new SqlParameter("Proinfo",proinfo),
						new SqlParameter("Producer",producer),
						new SqlParameter("Colonel1",colonel1),
						new SqlParameter("Colonel2",colonel2),
                        new SqlParameter("StartTime",starttime),
                        new SqlParameter("EndTime",endtime),
                         new SqlParameter("KeyValue",keyvalue)
            };
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, mpcp);
        }
        /// <summary>
        /// 根据Id获取热门搜索实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Shopsearch GetShopsearchbyid(int id)
        {
            string str = "PR_Shopsearch_GetById";
            SqlParameter[] ss ={
                        new SqlParameter("@id", SqlDbType.Int)
                    };
            ss[0].Value = id;
            // Getbyread closes and disposes sd before returning, and the using block disposes it
            // once more. An unknown id returns a new M_Shopsearch rather than null.
            using (SqlDataReader sd = SqlHelper.ExecuteReader(CommandType.StoredProcedure, str, ss))
            {
                if (sd.Read())
                {
                    return Getbyread(sd);
                }
                else
                {
                    return new M_Shopsearch();
                }

            }

        }
        /// <summary>
        /// 修改热门搜索
        /// </summary>
        public bool UpdateShopsearch(M_Shopsearch sinfo)
        {
            string str = "PR_Shopsearch_Update";
            // GetbyModel sends @id along with the other fields, so the update procedure can find
            // the row by it.
            SqlParameter[] ss = GetbyModel(sinfo);
            return SqlHelper.ExecuteProc(str, ss);
        }
        /// <summary>
        /// 增加热门搜索
        /// </summary>
        /// <returns></returns>
        public bool Addshopsearch(M_Shopsearch sinfo)
        {
            string str = "PR_Shopsearch_Add";
            // Add uses the same seven-parameter set as update, @id included.
            SqlParameter[] ss = GetbyModel(sinfo);
            return SqlHelper.ExecuteProc(str, ss);
        }
        /// <summary>
        /// 根据id删除热门搜索
        /// </summary>
        public bool Delshopsearch(int id)
        {
            string str = "PR_Shopsearch_Del";
            SqlParameter[] ss ={
                        new SqlParameter("@id", SqlDbType.Int)
                    };
            ss[0].Value = id;
            return SqlHelper.ExecuteProc(str, ss);
        }
        /// <summary>
        /// 删除多个热门搜索
        /// </summary>
        /// <param name="list">这是一个id的集合以“,”分割 例:2,3,4,8</param>
        /// <returns></returns>
        public bool DelShopSearchlist(string list)
        {
            // The list is split on commas with empty entries removed. For example, "2,3,,8" binds
            // @id0=2, @id1=3 and @id2=8 and builds "@id0,@id1,@id2". A null or empty list gives no
            // parameters.
            string[] ids = (list ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            SqlParameter[] sps = new SqlParameter[ids.Length];
            // An empty list becomes "in (NULL)", which deletes nothing instead of producing
            // invalid SQL.
            string names = ids.Length > 0 ? "" : "NULL";
            for (int i = 0; i < ids.Length; i++)
            {
                sps[i] = new SqlParameter("@id" + i, SqlDbType.Int);
                sps[i].Value = DataConverter.CLng(ids[i].Trim());
                names += (i > 0 ? "," : "") + "@id" + i;
            }
            string sql = "delete from ZL_Shopsearch where id in (" + names + ")";
            return SqlHelper.ExecuteSql(sql, sps);
        }
        /// <summary>
        /// 根据Reader绑定Shopsearch实体
        /// </summary>
        public M_Shopsearch Getbyread(SqlDataReader info)
        {
            M_Shopsearch sinfo = new M_Shopsearch();
            sinfo.ID = DataConverter.CLng(info["ID"].ToString());
            sinfo.Searchkey = info["Searchkey"].ToString();
            sinfo.SearchNum = DataConverter.CLng(info["SearchNum"].ToString());
            sinfo.Commend = DataConverter.CLng(info["Commend"].ToString());
            // SearchTime is turned into a string and then parsed back by DataConverter.CDate, so
            // it depends on that converter reading the string form.
            sinfo.SearchTime = DataConverter.CDate(info["SearchTime"].ToString());
            sinfo.Class = info["Class"].ToString();
            sinfo.Showtop = DataConverter.CBool(info["Showtop"].ToString());
            // Closing the reader here means a caller gets at most one entity from it.
            info.Close();
            info.Dispose();
            return sinfo;
        }
        /// <summary>
        /// 根据实体绑定参数
        /// </summary>
        public SqlParameter[] GetbyModel(M_Shopsearch info)
        {
            // SearchTime is sent as DateTime; Searchkey and Class are limited to 255 characters.
            SqlParameter[] sp ={
                        new SqlParameter("@id", SqlDbType.Int),
                        new SqlParameter("@Searchkey", SqlDbType.NVarChar, 255),
                        new SqlParameter("@SearchNum", SqlDbType.Int),
                        new SqlParameter("@Commend", SqlDbType.Int),
                        new SqlParameter("@SearchTime", SqlDbType.DateTime),
                        new SqlParameter("@Class", SqlDbType.NVarChar, 255),
                        new SqlParameter("@Showtop", SqlDbType.Bit)
                    };
            sp[0].Value = info.ID;
            sp[1].Value = info.Searchkey;
            sp[2].Value = info.SearchNum;
            sp[3].Value = info.Commend;
            sp[4].Value = info.SearchTime;
            sp[5].Value = info.Class;
            sp[6].Value = info.Showtop;
            return sp;
        }
    }
}
