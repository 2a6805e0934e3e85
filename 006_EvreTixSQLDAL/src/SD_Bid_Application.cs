/*
 * Stores and reads bid application rows in the ZL_Bid_Application table through SqlHelper,
 * converting each row to and from an M_Bid_Application. Both writes take their parameters from
 * GetParam, which binds every model field, and each SQL text uses only the names it needs from
 * that set. Reads fill a DataSet and pass it through GetAppliByDataSet, so the single-row lookup
 * and the full listing share one row mapping. A lookup by id that finds no row returns an empty
 * model instead of null.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Web;

using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Bid_Application : ID_Bid_Application
    {
        /// <summary>
        /// 插入一条多条件竞价信息
        /// </summary>
        /// <param name="application"></param>
        /// <returns>Id</returns>
        public int GetInsert(M_Bid_Application application)
        {
            // The insert and SELECT @@IDENTITY run in one batch, so the first value ExecuteScalar
            // returns is the identity generated for the new row, and ObjectToInt32 turns it into
            // the returned id.
            string strSql = "INSERT INTO ZL_Bid_Application(keyWord,Qualify,Website,Life,PayTime,Payment,UserID)VALUES(@keyWord,@Qualify,@Website,@Life,@PayTime,@Payment,@UserID);SELECT @@IDENTITY;";
            // GetParam also binds @ID, but this insert text never references it, so the new row's
            // id comes from the table and not from application.ID.
            SqlParameter[] parm = GetParam(application);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
        }

        /// <summary>
        /// 更新ZL_Bid_Application表竞价应用信息
        /// </summary>
        /// <param name="appli"></param>
        /// <returns>bool</returns>
        public bool GetUpdate(M_Bid_Application appli)
        {
            // UserID is not in the SET list, so this update leaves the row's owner unchanged; the
            // row is chosen by appli.ID, which GetParam binds as @ID.
            string strSql = "UPDATE ZL_Bid_Application SET keyword=@keyWord,Qualify=@Qualify,Website=@Website,Life=@Life,PayTime=@PayTime,Payment=@Payment WHERE ID=@ID";
            SqlParameter[] parm = GetParam(appli);
            return SqlHelper.ExecuteSql(strSql,parm);
        }

        /// <summary>
        /// 删除ZL_Bid_Application表竞价应用信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetDetele(int id)
        {
            // id is an int, so the SQL text holds only its decimal form; for example, id 7 gives
            // WHERE id=7.
            string strSql = "DELETE FROM ZL_Bid_Application WHERE id="+id+"";
            return SqlHelper.ExecuteSql(strSql);

        }

        /// <summary>
        /// 根据ID获取ZL_Bid_Application表竞价应用信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_Bid_Application GetAppliById(int id)
        {
            string strSql = "SELECT * FROM ZL_Bid_Application WHERE id="+id+"";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text,strSql);
            List<M_Bid_Application> mlist = GetAppliByDataSet(ds);
            // When no row matches, a new M_Bid_Application is returned rather than null, so
            // callers cannot find a missing row with a null check.
            if (mlist != null && mlist.Count>0)
            {
                return mlist[0];
            }
            else
            {
                return new M_Bid_Application();
            }
        }

        /// <summary>
        /// 获取表竞价应用信息所有条件数据
        /// </summary>
        /// <returns></returns>
        public List<M_Bid_Application> GetAppliAll()
        {
            string strSql = "SELECT * FROM ZL_Bid_Application";
            DataSet ds = SqlHelper.ExecuteDataSet(CommandType.Text,strSql);
            return GetAppliByDataSet(ds);
        }

        /// <summary>
        /// 转换DataSet到List<M_Bid_Application>
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private List<M_Bid_Application> GetAppliByDataSet(DataSet ds)
        {
            // A null DataSet or one with no tables gives an empty list; both branches build a new
            // list, so callers never receive null.
            if (ds != null && ds.Tables.Count > 0)
            {
                List<M_Bid_Application> mlist = new List<M_Bid_Application>();
                M_Bid_Application m = null;
                // Only the first table is read, and columns are looked up by name, so a result set
                // that lacks any of these columns throws while it is being mapped.
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    m = new M_Bid_Application();
                    m.ID = DataConverter.CLng(item["ID"]);
                    m.UserID = DataConverter.CLng(item["UserID"]);
                    m.KeyWord = item["keyword"].ToString();
                    m.Life = DataConverter.CLng(item["Life"]);
                    m.Payment = item["Payment"].ToString();
                    m.PayTime = DataConverter.CDate(item["PayTime"]);
                    m.Website = DataConverter.CLng(item["Website"]);
                    m.Qualify = DataConverter.CLng(item["Qualify"]);
                    mlist.Add(m);
                }
                return mlist;
            }
            else
            {
                return new List<M_Bid_Application>();
            }
        }

        /// <summary>
        /// SqlParameter infers each type from its model value, and the same eight-entry array
        /// serves both the insert and the update.
        /// </summary>
        private SqlParameter[] GetParam(M_Bid_Application bid)
        {
            SqlParameter[] parm = new SqlParameter[]{
            new SqlParameter("@keyWord",bid.KeyWord),
            new SqlParameter("@Qualify",bid.Qualify),
            new SqlParameter("@Website",bid.Website),
            new SqlParameter("@Life",bid.Life),
            new SqlParameter("@PayTime",bid.PayTime),
            new SqlParameter("@Payment",bid.Payment),
            new SqlParameter("@UserID",bid.UserID),
            new SqlParameter("@ID",bid.ID)};
            return parm;
        }
    }
}
