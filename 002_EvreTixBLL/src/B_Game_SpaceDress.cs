/*
 * Business-layer wrapper for space-decoration records. Add, update and delete-by-id calls go
 * straight to one data-access object, and their bool results are returned unchanged.
 */
using EvreTix.Common;
using System.Data.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
	/// <summary>
	/// 空间装修
	/// </summary>
    public class B_Game_SpaceDress
	{
        /// <summary>
        /// Static, so the factory runs once for the type and every instance shares the same
        /// data-access object.
        /// </summary>
        private static readonly ID_Game_SpaceDress dal = IDal.CreateGameSpaceDress();
		public B_Game_SpaceDress()
		{}
        #region  BasicMethod
        /// <summary>
        /// 增加空间装修
        /// </summary>
        /// <param name="GameSpaceDress">空间装修</param>
        public bool AddGameSpaceDress(M_Game_SpaceDress GameSpaceDress)
        {
            return dal.AddGameSpaceDress(GameSpaceDress);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="GameSpaceDress">空间装修</param>
        public bool UpdateGameSpaceDress(M_Game_SpaceDress GameSpaceDress)
        {
            return dal.UpdateGameSpaceDress(GameSpaceDress);
        }

        /// <summary>
        /// 删除一条数据通过Did
        /// </summary>
        /// <param name="Did">装修ID</param>
        public bool DeleteGameSpaceDressByDid(int Did)
        {
            // Any int id, including zero or negative values, is forwarded without a range check.
            return dal.DeleteGameSpaceDressByDid(Did);
        }
        #endregion  BasicMethod
    }
}
