using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Skins
    /// </summary>
    public class B_Game_Skins
    {
        /// <summary>
        /// Not static: each B_Game_Skins creates its own data-access instance.
        /// </summary>
        private readonly   EvreTix.IDAL.ID_Game_Skins dal = EvreTix.DALFactory.IDal.CreateGameSkins();
        public B_Game_Skins()
        {

        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="skins">The skins.</param>
        /// <returns></returns>
        public bool AddGameSkin(EvreTix.Model.M_Game_Skins skins)
        {
            return dal.AddGameSkin(skins);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="skins">The skins.</param>
        /// <returns></returns>
        public bool UpdateGameSkin(EvreTix.Model.M_Game_Skins skins)
        {
            return dal.UpdateGameSkin(skins);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public bool DelGameSkin(int id)
        {
            return dal.DelGameSkin(id);
        }
        /// <summary>
        /// 根据ID查询游戏数据
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public EvreTix.Model.M_Game_Skins GetGameSkin(int id)
        {
            return dal.GetGameSkin(id);
        }
        /// <summary>
        /// 查询游戏数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetGameSkinAll() {
            return dal.GetGameSkinAll();
        }
        /// <summary>
        /// 根据typeid查询皮肤
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetSkinByTypeID(int id) {
            // id is an int, so the filter holds only digits; no order is given.
            return dal.SelectWhere(" * "," GroupID="+id,"");
        }
    }
}
