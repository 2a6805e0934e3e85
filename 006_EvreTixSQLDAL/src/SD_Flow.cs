/*
 * Reads and writes renewal-rule rows in ZL_Flow, each holding an id, a flowName and a flowDepict.
 * Lookups return a DataTable through SqlHelper.ExecuteTable, while insert, delete and update send
 * parameterized text to SqlHelper.ExecuteNonQuery and pass back its integer result unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Flow : EvreTix.IDAL.ID_Flow
    {
        /// <summary>
        /// 查询选择的续费规则数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetFlowAll()
        {
            // Returns every rule with no filter or ordering, so row order is whatever the database
            // produces.
            string sqlStr = "select * from ZL_Flow";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr);
        }
        /// <summary>
        /// ID查询选择的续费规则数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetFlowById(int id)
        {
            string sqlStr = "select * from ZL_Flow where id=@id";
            // The type of @id is inferred from the int argument; the caller reads the match, if
            // any, from the returned table's rows.
            SqlParameter[] para ={ new SqlParameter("@id", id)} ;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, para);
        }
        /// <summary>
        /// 添加续费规则
        /// </summary>
        /// <param name="flowName"></param>
        /// <param name="flowDepict"></param>
        /// <returns></returns>
        public int AddFlow(string flowName, string flowDepict)
        {
            // Only name and description are inserted; id is not supplied, and the new row's id is
            // not returned, only what ExecuteNonQuery reports.
            string sqlStr = "insert into ZL_Flow(flowName,flowDepict) values(@flowName,@flowDepict)";
            SqlParameter[] para ={ 
                new SqlParameter("@flowName", flowName) , 
                new SqlParameter("@flowDepict", flowDepict) 
            };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, para);
        }
        /// <summary>
        /// 删除续费规则
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DelFlowById(int id)
        {
            // Uses the short "delete table" form without FROM, removing the rows whose id matches.
            string sqlStr = "delete ZL_Flow where id=@id";
            SqlParameter[] para ={ 
                new SqlParameter("@id", id)
            };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, para);
        }
        /// <summary>
        /// 修改续费规则
        /// </summary>
        /// <param name="flow"></param>
        /// <returns></returns>
        public int ModifyFlowById(M_Flow flow)
        {
            // Overwrites both text columns of the row whose id equals flow.Id; all three values
            // come from the M_Flow passed in.
            string sqlStr = "update ZL_Flow set flowName=@flowName,flowDepict=@flowDepict where id=@id";
            SqlParameter[] para ={ 
                                     new SqlParameter("@flowName",flow.FlowName),
                                     new SqlParameter("@flowDepict",flow.FlowDepict),
                                     new SqlParameter("@id",flow.Id)                                       
            };
            return SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, para);
        }
    }
}
