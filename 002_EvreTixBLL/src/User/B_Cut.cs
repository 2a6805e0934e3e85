/*
 * Business layer for Cut page modules, forwarding each call to one shared data-access object and
 * returning its result, mostly as int counts or M_Cut lists. Modules can be read, updated or
 * deleted singly by ID, in batches through an ids string, or for a whole user, optionally narrowed
 * to one page. The class is marked Serializable, but its only field is static, so no instance data
 * is serialized.
 */
using System;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Model.User;
using System.Collections.Generic;
using EvreTix.IDAL.User;

namespace EvreTix.BLL.User
{
    /// <summary>
    /// Cut 的摘要说明
    /// </summary>
    [Serializable]
   public class B_Cut
    {
       /// <summary>
       /// Created once by the factory and shared by all instances.
       /// </summary>
       private static readonly ID_Cut cutMethod = DALFactory.IDal.CreateCut();

        public B_Cut ()
        {
           
        }
        /// <summary>
        /// 保存页面模块
        /// </summary>
       public int AddCut(M_Cut cut)
       {
           
           return cutMethod.AddCut(cut);
       }
       public IList<M_Cut> SeachCutByUserName(string userName)
       {
           return cutMethod.SeachCutByUserName(userName);
       }
       public int Update(M_Cut cut)
       {
          return cutMethod.Update(cut);
       }
       /// <summary>
       /// Also hands back through newCut the module returned by the data layer.
       /// </summary>
       public int Update(M_Cut cut,out M_Cut newCut)
       {
           return cutMethod.Update(cut,out newCut);
       }
       /// <summary>
       /// 把该模块隐藏、或显示
       /// </summary>
       public int Update(int IsVisble, string ids)
       {
           return cutMethod.Update(IsVisble, ids);
       }
       public int UpdatePage(int pageId, string ids)
       {
           return cutMethod.UpdatePage(pageId, ids);
       }
       /// <summary>
       /// Same as the two-argument UpdatePage but also passes a title.
       /// </summary>
       public int UpdatePage(string title,int pageId, string ids)
       {
           return cutMethod.UpdatePage(title,pageId, ids);
       }
       /// <summary>
       /// 根据Id删除模块数据
       /// </summary>
        public int DeleteCut(int id)
       {
           return cutMethod.DeleteCut(id);
       }
       /// <summary>
        /// /根据UiD删除用户的所有模块数据
       /// </summary>
       public int DeleteCutByUid(int uid)
       {
           return cutMethod.DeleteCutByUid(uid);
       }
       /// <summary>
       ///  根据ids批量删除模块数据
       /// </summary>
       public int DeleteCut(string ids)
       {
           return cutMethod.DeleteCut(ids);
       }

       public int DeleteCutJQ(int id)
       {
           return cutMethod.DeleteCutJQ(id);
       }
       /// <summary>
       /// Narrows the per-user delete to a single pageId.
       /// </summary>
       public int DeleteCutByUid(int uid, int pageId)
       {
           return cutMethod.DeleteCutByUid(uid, pageId);
       }
        /// <summary>
        /// 根据ID模块是否存在
        /// </summary>
       public bool IsExist(int id)
       {
           return cutMethod.IsExist(id);
       }
        /// <summary>
        /// 根据ID修改模块的X,Y；
        /// </summary>
        /// <returns>受影响的行数</returns>


       public int UpdateMove(int id, int x, int y)
       {
           return cutMethod.UpdateMove(id, x, y);
       }

       public int UpdateIds(string ids, int num)
       {
           return cutMethod.UpdateIds(ids, num);
       }

       /// <summary>
       /// 根据Id查询模块
       /// </summary>
       public M_Cut SeachByID(int id)
       {
          return cutMethod.SeachByID(id);
       }
       /// <summary>
       /// 查询所有模块
       /// </summary>
       public IList<M_Cut> SeachCutAll(string orderby)
       {
          return cutMethod.SeachCutAll(orderby);
       }
       /// <summary>
       /// 查询UID的所有的模块
       /// </summary>
       public IList<M_Cut> SeachCutAll(int uid, string orderby)
       {
          return cutMethod.SeachCutAll(uid,orderby);
       }
       /// <summary>
        /// 查询UID的所有的模块
       /// </summary>
       public IList<M_Cut> SeachCutAll(int uid, int pageId, string orderby)
       {
           return cutMethod.SeachCutAll(uid, pageId, orderby);
       }
       public int SeachCountByUid(int uid)
       {
           return cutMethod.SeachCountByUid(uid);
       }
       /// <summary>
       /// Counts a user's modules on one page only, whereas the single-argument overload counts all
       /// of them.
       /// </summary>
       public int SeachCountByUid(int uid, int pageId)
       {
           return cutMethod.SeachCountByUid(uid, pageId);
       }
    }
}
