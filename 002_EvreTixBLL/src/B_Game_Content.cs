using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// M_Game_Content
    /// </summary>
  public class B_Game_Content
    {
      /// <summary>
      /// Created once and shared. Only add, delete and update are offered, each returning the data
      /// layer's bool.
      /// </summary>
      private static readonly EvreTix.IDAL.ID_Game_Content dal = EvreTix.DALFactory.IDal.CreateGameContent();
      public B_Game_Content()
      { }
      /// <summary>
      /// 游戏管理公告添加
      /// </summary>
      /// <returns></returns>
      public bool AddGameContent(EvreTix.Model.M_Game_Content content)
      {
          return dal.AddGameContent(content);
      }
      /// <summary>
      /// 删除游戏公告
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public bool delGameContent(int id)
      {
          return dal.delGameContent(id);
      }
      /// <summary>
      /// 修改游戏公告
      /// </summary>
      /// <param name="content"></param>
      /// <returns></returns>
      public bool UpdaGameContent(EvreTix.Model.M_Game_Content content)
      {
          return dal.UpdaGameContent(content);
      }


    }
}
