/*
 * Reads and writes ZL_Wap_Forum_Class rows, each holding a name and a classId, using inline SQL
 * through SqlHelper. Every query's DataTable goes through GetSelectByDatetable to become a list of
 * M_WapForum_Class. The single-item lookups take the first entry of that list, or fall back to a
 * new, empty M_WapForum_Class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;



namespace EvreTix.SQLDAL
{
    public class SD_WapForum_Class : ID_WapForum_Class
    {
        public int GetInsert(M_WapForum_Class M_WapForum_class)
        {
            string Sql = "INSERT INTO ZL_Wap_Forum_Class(name,classId) VALUES(@name,@classId);SELECT @@IDENTITY;";
            SqlParameter[] p = GetParam(M_WapForum_class);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, Sql, p));
            
        }
        /// <summary>
        /// The row is matched on the model's Id, and both name and classId are overwritten.
        /// </summary>
        public bool GetUpdate(M_WapForum_Class wapClass)
        {
            string Sql = "UPDATE ZL_Wap_Forum_Class SET name=@name,classId=@classId WHERE id=@Id";
            SqlParameter[] p = GetParam(wapClass);
            return SqlHelper.ExecuteSql(Sql, p);
        }
        public bool GetDelete(int id)
        {
            string SQL = "DELETE FROM ZL_Wap_Forum_Class WHERE id =" + id;
            return SqlHelper.ExecuteSql(SQL);

        }
        public M_WapForum_Class GetSelectByid(int id)
        {
            string Sql = "SELECT * FROM ZL_Wap_Forum_Class WHERE id=" + id;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, Sql);
            List<M_WapForum_Class> mclass=GetSelectByDatetable(dt);
            if (mclass != null && mclass.Count>0)
            {
                return mclass[0];
            }
            else
            {
                return new M_WapForum_Class();
            }
        }
        public List<M_WapForum_Class> GetSelectAll()
        {
            string Sql = "SELECT * FROM ZL_Wap_Forum_Class";
            return GetSelectByDatetable(SqlHelper.ExecuteTable(CommandType.Text, Sql));
        }
        public List<M_WapForum_Class> GetSelectByclassId(int classId)
        {
            string Sql = "SELECT * FROM ZL_Wap_Forum_Class WHERE classId=" + classId;
            return GetSelectByDatetable(SqlHelper.ExecuteTable(CommandType.Text, Sql));
        }
        public M_WapForum_Class GetSelectByName(string name)
        {
            string Sql = "SELECT * FROM ZL_Wap_Forum_Class WHERE name=@name";
            // A null name is sent as DBNull.Value, because a SqlParameter whose Value is null is
            // not sent to the server at all.
            SqlParameter[] p = { new SqlParameter("@name", (object)name ?? DBNull.Value) };
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, Sql, p);
            List<M_WapForum_Class> mclass = GetSelectByDatetable(dt);
            // When several rows share the name, the first row of the table is returned.
            if (mclass != null && mclass.Count > 0)
            {
                return mclass[0];
            }
            else
            {
                return new M_WapForum_Class();
            }
        }

        /// <summary>
        /// Uses the constructor that infers the SQL type, so each parameter's type follows the
        /// runtime type of the property value.
        /// </summary>
        private SqlParameter[] GetParam(M_WapForum_Class mclass) 
        {
            SqlParameter[] p =
            {
                new SqlParameter("@name",mclass.Name),
                new SqlParameter("@classId",mclass.ClassId),
                new SqlParameter("@Id",mclass.Id)
            };
            return p;
        
        }

        private List<M_WapForum_Class> GetSelectByDatetable(DataTable dt)
        {
            // A null or empty table gives an empty list, never null, so callers can safely test
            // Count before indexing.
            if (dt != null && dt.Rows.Count > 0)
            {
                List<M_WapForum_Class> mclassList = new List<M_WapForum_Class>();
                foreach (DataRow dr in dt.Rows)
                {
                    M_WapForum_Class mclass = new M_WapForum_Class();
                    mclass.Id = DataConverter.CLng(dr["id"]);
                    mclass.Name = dr["name"].ToString();
                    mclass.ClassId = DataConverter.CLng(dr["classId"]);
                    mclassList.Add(mclass);
                }
                return mclassList;
            }
            return new List<M_WapForum_Class>();
        }



    }
}
