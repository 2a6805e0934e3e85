/*
 * Declares the data-access contract for point records: an insert that returns the new id, update,
 * delete and single lookup by id, and table queries for one user or for all rows.
 */
using System.Data;

namespace EvreTix.IDAL
{
    public interface ID_PointRecord
    {
        #region 插入方法
        int GetInsert(EvreTix.Model.M_PointRecord pointrecord);
        #endregion 插入方法

        #region 更新方法
        bool GetUpdate(EvreTix.Model.M_PointRecord pointrecord);
        #endregion 更新方法

        #region 删除方法
        bool DeleteByGroupID(int id);
        #endregion 删除方法

        #region 查询方法
        EvreTix.Model.M_PointRecord GetSelect(int id);
        DataTable SelectByUserId(int UserId);
        DataTable Select_All();
        #endregion 查询方法
    }
}
