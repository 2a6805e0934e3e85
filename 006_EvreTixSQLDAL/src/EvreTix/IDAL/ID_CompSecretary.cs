/*
 * Declares the data-access contract for ZL_CompSecretary records: an insert that returns the new
 * ID, an update, a delete by ID, a single-record lookup, and table queries by user and shop or
 * over all rows.
 */
using System.Data;

namespace EvreTix.IDAL
{
    public interface ID_CompSecretary
    {
        #region 插入方法
        int GetInsert(EvreTix.Model.M_CompSecretary compsecretary);
        #endregion 插入方法

        #region 更新方法
        bool GetUpdate(EvreTix.Model.M_CompSecretary compsecretary);
        #endregion 更新方法

        #region 删除方法
        bool DeleteByGroupID(int ID);
        #endregion 删除方法

        #region 查询方法
        EvreTix.Model.M_CompSecretary GetSelect(int ID);
        DataTable Select_Conn(int userid, int shopid, string con);
        DataTable Select_All();
        #endregion 查询方法
    }
}
