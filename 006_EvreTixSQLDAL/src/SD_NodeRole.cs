/*
 * Manages ZL_NodeRole rows, each of which links an RID and an NID with several integer columns,
 * mostly by calling PR_NodeRole_* stored procedures through SqlHelper. Insert, update and
 * insert-or-update all bind the same ten parameters from GetParameters, and the procedures decide
 * how each one is used. Filtered reads and deletes hand caller-written condition, column and
 * ordering text to the procedures as plain strings. GetSelectNodeANDRid is the only method that
 * builds inline SQL, and it keeps only role ids that parse as integers. Reads return either a
 * DataTable or an M_NodeRole, and an empty M_NodeRole stands for no match.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
	public class SD_NodeRole:ID_NodeRole
	{
		public int GetInsert(M_NodeRole nodeRole)
        {
            string sqlStr = "PR_NodeRole_GetInsert";
            SqlParameter[] parameters = GetParameters(nodeRole);
            SqlParameter p = new SqlParameter("@RN_ID", SqlDbType.Int);
            p.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sqlStr, parameters,p));
        }
        public bool GetUpdate(M_NodeRole nodeRole)
        {
            string sqlStr = "PR_NodeRole_GetUpdate";
            SqlParameter[] parameters = GetParameters(nodeRole);
            return SqlHelper.ExecuteProc(sqlStr, parameters);
        }
        /// <summary>
        /// Runs PR_NodeRole_InsertUpdate with the full parameter set; whether a row is inserted or
        /// updated is decided inside that procedure.
        /// </summary>
        public bool InsertUpdate(M_NodeRole nodeRole)
        {
            string sqlStr = "PR_NodeRole_InsertUpdate";
            SqlParameter[] parameters = GetParameters(nodeRole);
            return SqlHelper.ExecuteProc(sqlStr, parameters);
        }
        public bool GetDelete(int NodeRoleID)
        {
            string sqlStr = "PR_NodeRole_GetDelete";
            SqlParameter[] parameters = { 
                                  new SqlParameter("@RN_ID", SqlDbType.Int,4)      
                               };
            parameters[0].Value = NodeRoleID;

            return SqlHelper.ExecuteProc(sqlStr, parameters);
        }
        public bool Delete_Where(string strSQL)
        {
            string sqlStr = "PR_NodeRole_Delete_Where";
            SqlParameter[] parameters = { 
                                  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)      
                               };
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(sqlStr, parameters);
        }
        public M_NodeRole GetSelect(int NodeRoleID )
        {
            SqlParameter[] parameters = { 
                                  new SqlParameter("@RN_ID", SqlDbType.Int,4)      
                               };
            parameters[0].Value = NodeRoleID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_NodeRole_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // An RN_ID with no row returns a default M_NodeRole, not null.
                    return new M_NodeRole();
                }
            }
        }


        /// <summary>
        /// Returns the ZL_NodeRole rows for one node whose RID appears in the comma-separated
        /// RoleID list.
        /// </summary>
        public DataTable GetSelectNodeANDRid(int Nodeid, string RoleID)
        {
            SqlParameter[] parameters = { 
                                  new SqlParameter("@Nodeid", SqlDbType.Int,4),
                                  new SqlParameter("@RoleID",SqlDbType.NVarChar,255),
                               };
            parameters[0].Value = Nodeid;
            parameters[1].Value = RoleID;
            System.Collections.Generic.List<string> roleIds = new System.Collections.Generic.List<string>();
            // A null RoleID is treated as an empty string, so Split yields a single empty item
            // instead of throwing.
            foreach (string item in (RoleID ?? "").Split(','))
            {
                int rid;
                // Only items that parse as int are kept, and each is written back from the parsed
                // value. For example, RoleID "3, x, 07" gives the list 3 and 7.
                if (int.TryParse(item.Trim(), out rid)) { roleIds.Add(rid.ToString()); }
            }
            // The node id stays bound as @Nodeid, while the role ids are written into the text as
            // the digits int.ToString produced above. With the example above, the clause reads RID
            // in (3,7).
            string arstr="select * from ZL_NodeRole where NID=@Nodeid and RID in ("+ string.Join(",", roleIds) +")";
           return SqlHelper.ExecuteTable(CommandType.Text,arstr, parameters);

        }

        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string sqlStr = "PR_NodeRole_Select_Where";
            SqlParameter[] parameters = { 
                                  new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
                                  new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
                                  new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)      
                               };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sqlStr, parameters);
        }
         public DataTable Select_All()
         {
             string sqlStr = "PR_NodeRole_Select_All";
             return SqlHelper.ExecuteTable(CommandType.StoredProcedure,sqlStr, null);
         }

        /// <summary>
        /// Builds the ten Int parameters that every write procedure receives. The index-based Value
        /// assignments below depend on this order, so a new column must be added at the same
        /// position in both lists.
        /// </summary>
        private static SqlParameter[] GetParameters(M_NodeRole NodeRoleinfo)
        {
            SqlParameter[] parameters = { 
                                  new SqlParameter("@RN_ID", SqlDbType.Int,4),
                                  new SqlParameter("@RID", SqlDbType.Int,4),
                                  new SqlParameter("@NID", SqlDbType.Int,4),
                                  new SqlParameter("@look", SqlDbType.Int,4),
                                  new SqlParameter("@Modify", SqlDbType.Int,4),
                                  new SqlParameter("@State", SqlDbType.Int,4),
                                  new SqlParameter("@addTo", SqlDbType.Int,4),
                                  new SqlParameter("@Columns", SqlDbType.Int,4),
                                  new SqlParameter("@Comments", SqlDbType.Int,4),
                                  new SqlParameter("@pNid", SqlDbType.Int,4)               
                               };
            parameters[0].Value = NodeRoleinfo.RN_ID;
            parameters[1].Value = NodeRoleinfo.RID;
            parameters[2].Value = NodeRoleinfo.NID;
            parameters[3].Value = NodeRoleinfo.look;
            parameters[4].Value = NodeRoleinfo.Modify;
            parameters[5].Value = NodeRoleinfo.State;
            parameters[6].Value = NodeRoleinfo.addTo;
            parameters[7].Value = NodeRoleinfo.Columns;
            parameters[8].Value = NodeRoleinfo.Comments;
            parameters[9].Value = NodeRoleinfo.pNid;
            return parameters;
        }

        /// <summary>
        /// Every column is read through ToString and DataConverter.CLng. The reader is closed and
        /// disposed here, so GetSelect's using block only disposes a reader that is already closed.
        /// </summary>
        private static M_NodeRole GetInfoFromReader(SqlDataReader rdr)
        {
            M_NodeRole NodeRoleinfo = new M_NodeRole();
            NodeRoleinfo.RN_ID = DataConverter.CLng(rdr["RN_ID"].ToString());
            NodeRoleinfo.RID = DataConverter.CLng(rdr["RID"].ToString());
            NodeRoleinfo.NID = DataConverter.CLng(rdr["NID"].ToString());
            NodeRoleinfo.look = DataConverter.CLng(rdr["look"].ToString());
            NodeRoleinfo.Modify = DataConverter.CLng(rdr["Modify"].ToString());
            NodeRoleinfo.State = DataConverter.CLng(rdr["State"].ToString());
            NodeRoleinfo.addTo =DataConverter.CLng(rdr["addTo"].ToString());
            NodeRoleinfo.Columns =DataConverter.CLng(rdr["Columns"].ToString());
            NodeRoleinfo.Comments =DataConverter.CLng(rdr["Comments"].ToString());
            NodeRoleinfo.pNid =DataConverter.CLng(rdr["pNid"].ToString());

            rdr.Close();
            rdr.Dispose();
            return NodeRoleinfo;
        }

        /// <summary>
        /// Maps only Rows[0]; a table with no rows yields a default M_NodeRole.
        /// </summary>
        private static M_NodeRole GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_NodeRole NodeRoleinfo = new M_NodeRole();
            if (Rowsinfo.Rows.Count > 0)
            {
                NodeRoleinfo.RN_ID = DataConverter.CLng(Rowsinfo.Rows[0]["RN_ID"].ToString());
                NodeRoleinfo.RID = DataConverter.CLng(Rowsinfo.Rows[0]["RID"].ToString());
                NodeRoleinfo.NID = DataConverter.CLng(Rowsinfo.Rows[0]["NID"].ToString());
                NodeRoleinfo.look = DataConverter.CLng(Rowsinfo.Rows[0]["look"].ToString());
                NodeRoleinfo.Modify = DataConverter.CLng(Rowsinfo.Rows[0]["Modify"].ToString());
                NodeRoleinfo.State = DataConverter.CLng(Rowsinfo.Rows[0]["State"].ToString());
                NodeRoleinfo.addTo = DataConverter.CLng(Rowsinfo.Rows[0]["addTo"].ToString());
                NodeRoleinfo.Columns = DataConverter.CLng(Rowsinfo.Rows[0]["Columns"].ToString());
                NodeRoleinfo.Comments = DataConverter.CLng(Rowsinfo.Rows[0]["Comments"].ToString());
                NodeRoleinfo.pNid = DataConverter.CLng(Rowsinfo.Rows[0]["pNid"].ToString());
            }
            return NodeRoleinfo;
        }
    }
}
