using System;
using System.Data;
namespace EvreTix.BLL.Component
{
    /// <summary>
    /// Plugins 对应表WEB
    /// </summary>
    [Serializable]
    public class B_Plugins
    {
        /// <summary>
        /// The field is static and created once when the type is first used. Static fields are not
        /// serialized, so [Serializable] does not carry it.
        /// </summary>
        private static readonly EvreTix.IDAL.Component.ID_Plugins PluginsFun = DALFactory.IDal.CreatePlugins();
        public B_Plugins()
        { }
        #region 插入/更新记录
        /// <summary>
        /// 增加一条记录(ID不能相同)
        /// ----------------------
        /// 说明:
        /// Add(M_Plugins) 在SQL模式自动增加记录：false 在Access模式返回true及自动增加的ID值,其它值为-1
        /// </summary> 
        public int Add(EvreTix.Model.Component.M_Plugins plugins)
        {
            return PluginsFun.Add(plugins);
        }
        /// <summary>
        /// 查询表
        /// ----------------------
        /// STable(string where) where:查询条件 
        /// STable(int begin, int end, string where)  begin:起始记录 end:结束记录 where:查询条件
        /// <returns>.Records.Rows.Length=-1 sql语法有错;=0 没有记录;>0 有记录</returns>
        /// <remarks>
        /// 说明:
        /// 1.只读记录集(不能对它操作如CLOSE,UPDATE等操作)
        /// 2.查找一条记录使用GetModel
        /// </remarks>
        public DataTable GetTable(string where)
        {
            return PluginsFun.GetTable(where);
        }
        /// <summary>
        /// begin and end are forwarded without checks, so the bounds of the range follow the data
        /// layer.
        /// </summary>
        public DataTable GetTable(int begin, int end, string where)
        {
            return PluginsFun.GetTable(begin, end, where);
        }
        /// <summary>
        /// 查询的所有包含:ID，PluginName，PluginInfo等的字段
        ///-------------------------------
        /// 更新一条记录(ID无法更新)
        /// </summary>
        public int Update(EvreTix.Model.Component.M_Plugins plugins)
        {
            return PluginsFun.Update(plugins);
        }
        /// <summary>
        /// 更新状态
        /// </summary>
        public int UpdateStatus(int Status, string ids)
        {
            // ids is one string listing the records, passed on as is, and Status is applied to
            // every record it names.
            return PluginsFun.UpdateStatus(Status, ids);
        }
        #endregion
        #region 获取一条记录
        /// <summary>
        /// 得到一个对象实体
        /// ----------------------
        /// 备注:与GetTable不同它是用来查询一条记录
        /// </summary>
        public EvreTix.Model.Component.M_Plugins GetModel(int id)
        {
            return PluginsFun.GetModel(id);
        }
        #endregion
        #region 删除记录
        /// <summary>
        /// 删除一条Plugins(记录物理删除)
        /// </summary>
        public int Del(int id)
        {
            return PluginsFun.Del(id);
        }
        /// <summary>
        /// This works like Del(int) but for the IDs listed in the string, which is forwarded
        /// unchanged.
        /// </summary>
        public int Del(string ids)
        {
            return PluginsFun.Del(ids);
        }
        #endregion
    }
}
