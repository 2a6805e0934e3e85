using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// Game_Finanae
    /// </summary>
   public class B_Game_Finance
    {
       /// <summary>
       /// One data-access instance shared by every B_Game_Finance.
       /// </summary>
       private static readonly EvreTix.IDAL.ID_Game_Finance dal = EvreTix.DALFactory.IDal.CreateGameFinance();
       public B_Game_Finance()
       { 
       
       
       }
       /// <summary>
       /// 财务游戏列表添加
       /// </summary>
       /// <param name="finance"></param>
       /// <returns></returns>
       public bool AddGameFinance(EvreTix.Model.M_Game_Finance finance)
       {
           return dal.AddGameFinance(finance);
       }
       /// <summary>
       /// 删除财务游戏列表
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public bool delGameFinance(int id)
       {
           return dal.delGameFinance(id);
       }
       /// <summary>
       ///修改财务信息表
       /// </summary>
       /// <param name="finance"></param>
       /// <returns></returns>
       public bool UpdateGameFinance(EvreTix.Model.M_Game_Finance finance)
       {
           return dal.UpdateGameFinance(finance);
       }

       /// <summary>
       /// 终审财务游戏列表
       /// </summary>
       /// <returns></returns>
       public DataTable GetGameFinanceAll()
       {
           return dal.GetGameFinanceAll();
       }
       /// <summary>
       /// 根据ID查询游戏列表
       /// </summary>
       /// <param name="id">ID</param>
       /// <returns></returns>
       public EvreTix.Model.M_Game_Finance GetGameFinanceById(int id)
       {
           return dal.GetGameFinanceById(id);
       }
       /// <summary>
       /// 通过ID修改审核状态
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public bool UpdaeGameFIsAudtitng(int id)
       {
           return dal.UpdaeGameFIsAudtitng(id);
       }
    }
}
