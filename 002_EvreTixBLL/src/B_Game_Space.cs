using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// 游戏空间
    /// </summary>
    public class B_Game_Space
    {
        /// <summary>
        /// Created once when the class is first used. There is no read method here, only add,
        /// update and delete, and each returns the bool from the data layer.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_Space dal = EvreTix.DALFactory.IDal.CreateGameSpace();
        /// <summary>
        /// 添加游戏空间设置
        /// </summary>
        /// <param name="GameSpace"></param>
        /// <returns></returns>
        public bool AddGameSpace(EvreTix.Model.M_Game_Space GameSpace)
        {
            return dal.AddGameSpace(GameSpace);
        }
        /// <summary>
        /// 更新游戏空间
        /// </summary>
        /// <param name="GameSpace"></param>
        /// <returns></returns>
        public bool UpdateGameSpace(EvreTix.Model.M_Game_Space GameSpace)
        {
            return dal.UpdateGameSpace(GameSpace);
        }
        /// <summary>
        /// 删除游戏空间
        /// </summary>
        /// <param name="Sid"></param>
        /// <returns></returns>
        public bool DeleteGameSpace(int Sid)
        {
            return dal.DeleteGameSpace(Sid);
        }
    }
}
