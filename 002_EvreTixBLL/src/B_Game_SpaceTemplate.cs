/*
 * Space-template business layer with add, update and delete-by-ID. Each one forwards to the shared
 * data-access object and returns that object's bool. There is no read method in this class.
 */
using System.Web;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_SpaceTemplate 游戏空间模板表
    /// </summary>
    public class B_Game_SpaceTemplate
    {
        /// <summary>
        /// Built once by the factory when the type is first used and shared across instances.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_SpaceTemplate dal = EvreTix.DALFactory.IDal.CreateGameSpceTemplate();
        /// <summary>
        /// 添加游戏空间模板
        /// </summary>
        /// <param name="GameSpaceTemplate"></param>
        /// <returns></returns>
        public bool AddGameSpaceTemplate(EvreTix.Model.M_Game_SpaceTemplate GameSpaceTemplate)
        {
            // The bool comes straight from the data-access method; no check on the model is made
            // here.
            return dal.AddGameSpaceTemplate(GameSpaceTemplate);
        }
        /// <summary>
        /// 更新游戏空间模板
        /// </summary>
        /// <param name="GameSpaceTemplate"></param>
        /// <returns></returns>
        public bool updateGameSpaceTemplate(EvreTix.Model.M_Game_SpaceTemplate GameSpaceTemplate)
        {
            return dal.updateGameSpaceTemplate(GameSpaceTemplate);
        }
        /// <summary>
        /// 删除游戏空间模板
        /// </summary>
        /// <param name="STID"></param>
        /// <returns></returns>
        public bool DeleteGameSpaceTemplateByID(int STID)
        {
            return dal.DeleteGameSpaceTemplateByID(STID);
        }
        public B_Game_SpaceTemplate()
        { }
    }
}
