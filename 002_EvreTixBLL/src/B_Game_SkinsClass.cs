using System.Data;
using EvreTix.Common;
using System.Data.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
	/// <summary>
	/// 皮肤类别配置
	/// </summary>
    public class B_Game_SkinsClass
    {
        /// <summary>
        /// The factory runs on every construction here, unlike the static fields in the
        /// space-decoration and guess-category classes.
        /// </summary>
        private readonly ID_Game_SkinsClass dal = IDal.CreateGameSkinsClass();

        public B_Game_SkinsClass()
        { }

        /// <summary>
        /// 创建一个皮肤类别配置
        /// </summary>
        /// <param name="skin">game_SkinsClass 类型的参数</param>
        public bool AddGameSkinsClass(M_Game_SkinsClass skin)
        {
            return dal.AddGameSkinsClass(skin);
        }
        /// <summary>
        /// 更新游戏皮肤类别
        /// </summary>
        /// <param name="skin">game_SkinsClass 类型的参数</param>
        public bool UpdateGameSkinClass(M_Game_SkinsClass skin)
        {
            return dal.UpdateGameSkinClass(skin);
        }

        /// <summary>
        /// 删除游戏皮肤类别
        /// </summary>
        /// <param name="id">游戏皮肤类别Id</param>
        public bool DelGameSkinClass(int id)
        {
            return dal.DelGameSkinClass(id);
        }

        /// <summary>
        /// 获取所有游戏皮肤类别
        /// </summary>
        public DataTable GameSkinsClassAll()
        {
            // This is whatever DataTable the data layer builds; this layer adds no filtering or
            // ordering.
            return dal.GameSkinsClassAll();
        }

        /// <summary>
        /// 根据ID获取游戏皮肤类别
        /// </summary>
        /// <param name="id">游戏皮肤类别Id</param>
        public M_Game_SkinsClass GameSkinsClass(int id)
        {
            // What an unknown id yields is decided by the data layer and passed back unchanged.
            return dal.GameSkinsClass(id);
        }
    }
}
