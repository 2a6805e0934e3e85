/*
 * Business-layer front for GameToArea records. Add, update and delete return fixed confirmation
 * texts in Chinese, and the two searches return a DataTable from one shared, factory-created
 * data-access object.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_GameToArea 的摘要说明
    /// </summary>
    public class B_GameToArea
    {
        /// <summary>
        /// Static and created once by the factory for all instances.
        /// </summary>
        private static readonly ID_GameToArea dal = IDal.CreateGameToArea();
        public B_GameToArea()
        {
        }
        public string addGameToArea(M_GameToArea m_GameToArea)
        {
            // The data-layer call's outcome is not inspected here. The text on the next line is
            // returned whenever the call completes without throwing, and the same holds for update
            // and delete below.
            dal.addGameToArea(m_GameToArea);
            return "添加成功！";
        }
        public string updateGameToArea(M_GameToArea m_GameToArea)
        {
            dal.updateGameToArea(m_GameToArea);
            return "更新成功！";
        }
        public string delGameToArea(int ID)
        {
            dal.delGameToArea(ID);
            return "删除成功！";
        }
        public DataTable searchGameToArea()
        {
            // The empty table made here is replaced straight away by the data layer's result, so
            // the caller gets exactly what the data layer returned.
            DataTable dt = new DataTable();
            dt = dal.searchGameToArea();
            return dt;
        }
        /// <summary>
        /// Same as the overload above, restricted to the given ID.
        /// </summary>
        public DataTable searchGameToArea(int ID)
        {
            DataTable dt = new DataTable();
            dt = dal.searchGameToArea(ID);
            return dt;
        }
    }
}
