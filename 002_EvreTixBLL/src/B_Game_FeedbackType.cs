/*
 * Business-layer front for game feedback types. Add, update, delete, single lookup and full
 * listing each go straight to one factory-created data-access object shared by all instances.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_FeedbackType 的摘要说明
    /// </summary>
    public class B_Game_FeedbackType
    {
        /// <summary>
        /// Created once by the factory (CreateGameFeedBackType) and shared across instances.
        /// </summary>
        private static readonly ID_Game_FeedBackType dal = IDal.CreateGameFeedBackType();
        public B_Game_FeedbackType()
        {
        }
        public bool AddFeeBackType(M_Game_FeedBackType type)
        {
            // Returns the data layer's success flag as it is; the other methods below also pass
            // values through without change.
            return dal.AddFeeBackType(type);
        }
        public bool UpdateFeeBackType(M_Game_FeedBackType type)
        {
            return dal.UpdateFeeBackType(type);
        }
        public bool DelFeeBackType(int id)
        {
            return dal.DelFeeBackType(id);
        }
        public M_Game_FeedBackType GetFeeBackType(int id)
        {
            return dal.GetFeeBackType(id);
        }
        public DataTable GetFeeBackTypeAll()
        {
            return dal.GetFeeBackTypeAll();
        }
    }
}
