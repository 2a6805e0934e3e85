using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// GM_Balance 的摘要说明
    /// </summary>
   public class B_GM_Balance
   {
       /// <summary>
       /// Created once when the class is first used; there is no explicit constructor here.
       /// </summary>
       private static readonly EvreTix.IDAL.ID_GM_Balance dal = EvreTix.DALFactory.IDal.CreateGM_Balance();
       #region IBaseComponents 成员

       /// <summary>
       /// 添加资金信息
       /// </summary>
       /// <param name="gmBalance"></param>
       /// <returns></returns>
       public int GetInsert(M_GM_Balance gmBalance)
       {
              return dal.GetInsert(gmBalance);
       }

       /// <summary>
       /// 指定对象进行更新
       /// </summary>
       /// <param name="gmBalance"></param>
       /// <returns></returns>
       public bool GetUpdate(M_GM_Balance gmBalance)
       {
           return dal.GetUpdate(gmBalance);
       }
       /// <summary>
       /// 更新关系表
       /// </summary>
       /// <param name="gmBalance"></param>
       /// <returns></returns>
       public bool InsertUpdate(M_GM_Balance gmBalance)
       {
           return dal.InsertUpdate(gmBalance);
       }

       /// <summary>
       /// 根据主键删除一条数据
       /// </summary>
       /// <param name="GM_BalanceID"></param>
       /// <returns></returns>
       public bool GetDelete(int GM_BalanceID)
       {
           return dal.GetDelete(GM_BalanceID);
       }

       /// <summary>
       /// 删除语法
       /// </summary>
       /// <param name="strSQL"></param>
       /// <returns></returns>
       public bool Delete_Where(string strSQL)
       {
           return dal.Delete_Where(strSQL);
       }

       /// <summary>
       /// 指定传入的对象
       /// </summary>
       /// <param name="GM_BalanceID"></param>
       /// <returns></returns>
       public M_GM_Balance GetSelect(int GM_BalanceID)
       {
           return dal.GetSelect(GM_BalanceID);
       }

       /// <summary>
       /// 指定SQL查询
       /// </summary>
       /// <param name="strSQL"></param>
       /// <param name="strSelect"></param>
       /// <param name="Orderby"></param>
       /// <returns></returns>
       public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
       {
           // All three strings are passed unchanged, so only text the caller controls should reach
           // them.
           return dal.Select_Where(strSQL, strSelect, Orderby); 
       }

       /// <summary>
       /// 查询所有资金
       /// </summary>
       /// <returns></returns>
       public DataTable Select_All()
       {
           return dal.Select_All();
       }

       #endregion
   }
}
