/*
 * Business-layer wrapper for game configuration records. Each public method forwards its argument
 * unchanged to a data-access object and returns that object's bool result, with no checks of its
 * own.
 */
using EvreTix.Common;
using System.Data.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
	/// <summary>
	/// 游戏配置
	/// </summary>
	public class B_Game_Online
	{
        /// <summary>
        /// This is an instance field, so each new wrapper asks the factory for its own data-access
        /// object.
        /// </summary>
        private readonly ID_Game_Online dal = IDal.CreateGameOnline();
		public B_Game_Online()
		{}
        #region  BasicMethod
        /// <summary>
        /// 增加游戏配置
        /// </summary>
        /// <param name="Online">游戏配置</param>
        public bool AddGameOnline(M_Game_Online Online)
        {
            // A null record reaches the data layer unchecked.
            return dal.AddGameOnline(Online);
        }

        /// <summary>
        /// 删除游戏配置
        /// </summary>
        /// <param name="id">游戏配置ID</param>
        public bool delGameOnline(int id)
        {
            return dal.delGameOnline(id);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="Online">游戏配置</param>
        public bool UpdateGameOnline(M_Game_Online Online)
        {
            return dal.UpdateGameOnline(Online);
        }
        #endregion
    }
}
