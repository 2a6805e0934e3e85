/*
 * Exposes a component class table through a data-access object that the factory creates for each
 * instance, not once in a static field. Every method forwards to that object. Calls cover
 * whole-table and per-ID reads, maximum-ID queries, inserts and updates of parent and child
 * entries, and separate deletes for parents and two child kinds. Single models, lists or a DataSet
 * come back from the lookups. The insert and read wrappers copy the result through a local
 * variable or a flag without changing it.
 */
using System.Collections.Generic;
using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL.Component
{
    public class B_ComClassManage
    {
        //绑定方法
        private EvreTix.IDAL.Component.ID_ComClassManage Com = EvreTix.DALFactory.IDal.CreateGetComManage();

        //绑定显示方法
        public DataTable GetComManageBLL()
        {
            // The empty table created here is replaced by the data layer's result on the next line
            // and is never returned.
            DataTable dt = new DataTable();
            dt = Com.GetComManage();
            return dt;
        }

        //顶级类最大ID值
        public int GetComManageMax()
        {
            // Returns whatever the data layer reports as the largest top-level ID, with no default
            // added here.
            int a = Com.GetComManageMax();
            return a;
        }

        public int GetComChildMax()
        {
            int a = Com.GetComChildMax();
            return a;
        }

        /// <summary> 增加方法
        /// 增加验证方法
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int GetParentCount(int id)
        {
            // The count is passed back unchanged; any meaning of zero is left to the caller.
            int a = Com.GetParentCount(id);
            return a;
        }
        /// <summary>
        /// 添加操作顶级类的添加方法
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public bool ComParentInsert(EvreTix.Model.Component.M_ComClassManage mc)
        {
            bool flag = false;
            // The flag is true only when AddComParent reports success, so the method returns the
            // same value as the call itself.
            if (Com.AddComParent(mc))
            {
                flag = true;
            }
            return flag;

        }
        /// <summary>
        /// 子类添加线
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        public bool ComChildInsert(EvreTix.Model.Component.M_ComClassManage mc)
        {
            bool flag = false;
            // Same pattern as the parent insert: false unless AddComChild returns true.
            if (Com.AddComChild(mc))
            {
                flag = true;
            }
            return flag;
        }
        //顶级类栏目的删除
        public bool DeleteComParent(int ID)
        {
            return Com.DeleteComParent(ID);

        }
        //子类颜色栏目的删除
        public bool DeleteComChild(int id)
        {
            return Com.DeleteComChild(id);

        }
        //子类尺码栏目的删除
        public bool DeleteComChildCh(int id)
        {
            // Separate from DeleteComChild; each child kind has its own delete call in the data
            // layer.
            return Com.DeleteComChildCh(id);
        }

        //查询一条子类的数据
        public EvreTix.Model.Component.M_ComClassManage GetComChildSelect(int id)
        {
            return Com.GetComChildSelect(id);

        }
        /// <summary>
        /// 更新栏目
        /// </summary>
        /// <returns></returns>
        public bool GetComClassUpdate(EvreTix.Model.Component.M_ComClassManage Cominfo)
        {
            return Com.GetComClassUpdate(Cominfo);
        }
        //子类栏目ID的查询
        public List<EvreTix.Model.Component.M_ComClassManage> GetComChild()
        {
            return Com.GetComChild();
        }
        /// <summary>
        /// 查询一个子栏目的方法
        /// </summary>
        public EvreTix.Model.Component.M_ComClassManage GetComChildID(int ParentID)
        {
            return Com.GetComChildID(ParentID);
        }
        /// <summary>
        /// 添加到商品属性颜色规则
        /// </summary>
        /// <returns></returns>
        public List<EvreTix.Model.Component.M_ComClassManage> GetComNodeList()
        {
            return Com.GetComNodeList();
        }
        //动态根据类的ID查询栏目类型的方法

        public DataSet GetdataNode(int ParentID)
        {
            // Returns a whole DataSet, unlike the other readers, so callers may receive several
            // tables.
            return Com.GetdataNode(ParentID);
        }
        /// <summary>
        /// 查询的方法
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {

            return Com.Select_All();
        }
        /// <summary>
        /// 经销商组ID查询ComClassManage表
        /// </summary>
        /// <param name="classid"></param>
        /// <returns></returns>
        public DataTable Select_AllByID(int classid)
        {
            // The class ID goes through unchanged; filtering happens in the data layer.
            return Com.Select_AllByID(classid);
        }
    }
}
