/*
 * Keeps rows of ZL_BBs_PanblockTypeManage, each holding BName, BOrder and GID, for callers of
 * ID_BBs_PanblockTypeManage. Every public method sends SQL text and parameter values through
 * PlugHelper. Insert and update take their parameters from GetParameters, and GetSelect maps its
 * single row with GetInfoFromReader. Select_All returns every row sorted by BOrder, while
 * SelectWhere assembles its statement from caller-supplied fragments.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    public class SD_BBs_PanblockTypeManage : ID_BBs_PanblockTypeManage
    {
        #region 添加、修改、删除、查询方法

        public SD_BBs_PanblockTypeManage() { }

        #region 可用方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="bbspanblocktypemanage"></param>
        /// <returns></returns>
        public bool GetInsert(M_BBs_PanblockTypeManage bbspanblocktypemanage)
        {
            // Bid is not in the column list, so the @Bid value from GetParameters is sent but
            // unreferenced by this INSERT.
            String strSQL = "INSERT INTO [dbo].[ZL_BBs_PanblockTypeManage] ([BName],[BOrder],[GID]) VALUES (@BName,@BOrder,@GID)";
            SqlParameter[] parameters = GetParameters(bbspanblocktypemanage);
            SqlParameter outputID = new SqlParameter("@Bid", SqlDbType.Int);
            outputID.Direction = ParameterDirection.Output;
            // The return value is the bool from PlugHelper.ExistsSql, whereas the update and
            // delete in this class go through ExecuteSql.
            return PlugHelper.ExistsSql(strSQL, parameters);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="bbspanblocktypemanage"></param>
        /// <returns></returns>
        public bool GetUpdate(M_BBs_PanblockTypeManage bbspanblocktypemanage)
        {
            // Only BName and BOrder change, selected by the model's Bid. GID keeps its stored
            // value even when the model carries a different one.
            String strSQL = "UPDATE [dbo].[ZL_BBs_PanblockTypeManage] SET [BName] = @BName,[BOrder] = @BOrder WHERE [Bid] = @Bid";
            SqlParameter[] parameters = GetParameters(bbspanblocktypemanage);
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Bid"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int Bid)
        {
            String strSQL = "DELETE FROM [dbo].[ZL_BBs_PanblockTypeManage] WHERE [Bid] = @Bid";
            SqlParameter[] parameters = { new SqlParameter("@Bid", SqlDbType.Int, 4) };
            parameters[0].Value = Bid;
            return PlugHelper.ExecuteSql(strSQL, parameters);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="Bid"></param>
        /// <returns></returns>
        public M_BBs_PanblockTypeManage GetSelect(int Bid)
        {
            String strSQL = "SELECT [Bid],[BName],[BOrder],[GID] FROM [dbo].[ZL_BBs_PanblockTypeManage] WHERE [Bid] = @Bid";
            SqlParameter[] parameters = { new SqlParameter("@Bid", SqlDbType.Int, 4) };
            parameters[0].Value = Bid;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSQL, parameters))
            {
                // A missing Bid yields a new empty model, never null.
                if (rdr.Read())
                {
                    // The reader is closed inside GetInfoFromReader after this one row.
                    M_BBs_PanblockTypeManage model = GetInfoFromReader(rdr);
                    return model;
                }
                else
                {
                    M_BBs_PanblockTypeManage model = new M_BBs_PanblockTypeManage();
                    return model;
                }
            }

        }

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            // Descending order puts the highest BOrder first, so stored values 1, 5 and 3 come
            // back as 5, 3, 1.
            String strSQL = "SELECT [Bid],[BName],[BOrder],[GID] FROM [dbo].[ZL_BBs_PanblockTypeManage] order by BOrder desc";
            // The typed null local lets the call bind to the SqlParameter[] overload while passing
            // no parameters.
            SqlParameter[] parameters = null;
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, parameters);
        }
        /// <summary>
        /// The three strings become part of the SQL text exactly as given, with no parameters. For
        /// example, select "Bid,BName", where "GID=2" and order "BOrder" produce SELECT Bid,BName
        /// FROM [dbo].[ZL_BBs_PanblockTypeManage]  where GID=2 order by BOrder. The select string
        /// is always inserted, while a null or empty where or order drops that clause.
        /// </summary>
        public DataTable SelectWhere(String select, String where, String order)
        {
            String strSQL = "SELECT " + select + " FROM [dbo].[ZL_BBs_PanblockTypeManage] ";
            if (!String.IsNullOrEmpty(where))
            {
                strSQL += " where " + where;
            }
            if (!String.IsNullOrEmpty(order))
            {
                strSQL += " order by " + order;
            }
            SqlParameter[] parms = null;
            return PlugHelper.ExecuteTable(CommandType.Text, strSQL, parms);
        }
        #endregion
        /// <summary>
        /// 得到对应表的参数
        /// </summary>
        /// <param name="BBs_PanblockTypeManageinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(M_BBs_PanblockTypeManage BBs_PanblockTypeManageinfo)
        {
            // Here the key @Bid comes first, unlike ThreadRating's GetParameters where the key is
            // last. The index-based assignments below depend on this order.
            SqlParameter[] parameters ={ new SqlParameter("@Bid", SqlDbType.Int, 4),
                                         new SqlParameter("@BName", SqlDbType.NVarChar,50),
                                         new SqlParameter("@BOrder", SqlDbType.Int),
										 new SqlParameter("@GID", SqlDbType.Int)};
            // Every property is copied, including GID, although the UPDATE text uses only @Bid,
            // @BName and @BOrder.
            parameters[0].Value = BBs_PanblockTypeManageinfo.Bid;
            parameters[1].Value = BBs_PanblockTypeManageinfo.BName;
            parameters[2].Value = BBs_PanblockTypeManageinfo.BOrder;
            parameters[3].Value = BBs_PanblockTypeManageinfo.GID;
            return parameters;
        }

        /// <summary>
        /// 从读取器得到实体
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static M_BBs_PanblockTypeManage GetInfoFromReader(SqlDataReader rdr)
        {
            M_BBs_PanblockTypeManage BBs_PanblockTypeManageinfo = new M_BBs_PanblockTypeManage();
            // Bid, BOrder and GID pass through their string form into DataConverter.CLng. BName
            // uses ToString, which gives an empty string for NULL.
            BBs_PanblockTypeManageinfo.Bid = DataConverter.CLng(rdr["Bid"].ToString());
            BBs_PanblockTypeManageinfo.BName = rdr["BName"].ToString();
            BBs_PanblockTypeManageinfo.BOrder = DataConverter.CLng(rdr["BOrder"].ToString());
            BBs_PanblockTypeManageinfo.GID = DataConverter.CLng(rdr["GID"].ToString());
            // After this close, callers can read no further rows from the reader.
            rdr.Close();
            rdr.Dispose();
            return BBs_PanblockTypeManageinfo;
        }

        /// <summary>
        /// 从数据表得到实体
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static M_BBs_PanblockTypeManage GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_BBs_PanblockTypeManage BBs_PanblockTypeManageinfo = new M_BBs_PanblockTypeManage();

            // An empty table leaves the new model unpopulated. When there are several rows, only
            // row 0 is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                BBs_PanblockTypeManageinfo.Bid = DataConverter.CLng(Rowsinfo.Rows[0]["Bid"].ToString());
                BBs_PanblockTypeManageinfo.BName = Rowsinfo.Rows[0]["BName"].ToString();
                BBs_PanblockTypeManageinfo.BOrder = DataConverter.CLng(Rowsinfo.Rows[0]["BOrder"].ToString());
                BBs_PanblockTypeManageinfo.GID = DataConverter.CLng(Rowsinfo.Rows[0]["GID"].ToString());
            }
            return BBs_PanblockTypeManageinfo;
        }
    }
    #endregion
}
