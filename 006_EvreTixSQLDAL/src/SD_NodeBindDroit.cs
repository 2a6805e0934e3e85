/*
 * Data access for node-to-permission bindings in ZL_NodeBindDroit: one query method that returns
 * nothing and one inline insert.
 */
using EvreTix.IDAL;
using EvreTix.Model;
using System.Data;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    public class SD_NodeBindDroit : ID_NodeBindDroit
    {
        /// <summary>
        /// 通过账号类型绑定相关权限,显示在用户组菜单管理里(已经废弃)
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public DataTable GetNodeBindDroitByStateCode(int stateCode)
        {
            // Always returns null without touching the database, so any caller must handle a null
            // table.
            return null;
        }
        /// <summary>
        /// 添加用户对权限的绑定(弃用)
        /// </summary>
        /// <param name="mn"></param>
        /// <returns></returns>
        public int AddNodeBinDroit(M_NodeBindDroit mn)
        {
            // Writes one binding row with NodeId and FID as bound parameters; no stored procedure
            // is involved.
            string sqlstr = "insert into ZL_NodeBindDroit(NodeID,FID) values(@NodeID,@FID)";
            SqlParameter[] parm ={
                                   new SqlParameter("@NodeID",mn.NodeId),
                                   new SqlParameter("@FID",mn.FID)
                              };
            // Returns the integer that SqlHelper.ExecuteNonQuery reports for this insert.
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlstr, parm);
        }
        public SD_NodeBindDroit()
        { }
    }
}
