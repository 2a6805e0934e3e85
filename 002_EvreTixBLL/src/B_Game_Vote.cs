/*
 * Forwards guild vote operations to a shared data-access object, mostly under different names:
 * AddGameVote calls GetInsert and DeleteGameVote calls DeleteByGroupID. GetNewVoteByGid is the
 * only method that builds its query itself, from SQL fragments.
 */
using System.Web;
using System.Data;
using EvreTix.Model;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_Vote 的摘要说明
    /// </summary>
    public class B_Game_Vote
    {
        /// <summary>
        /// Created once by the factory and shared by every instance of this class.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_Vote dal = EvreTix.DALFactory.IDal.CreateGameVote();
        public B_Game_Vote()
        {
        }
        /// <summary>
        /// 添加投票信息
        /// </summary>
        /// <param name="GameVote">实体MODE</param>
        /// <returns></returns>
        public int AddGameVote(M_Game_Vote GameVote)
        {
            return dal.GetInsert(GameVote);
        }
        //修改
        public bool UpdateGameVote(M_Game_Vote GameVote)
        {
            return dal.GetUpdate(GameVote);
        }
        //删除
        public bool DeleteGameVote(int Vid)
        {
            return dal.DeleteByGroupID(Vid);
        }
        //查询所有
        public DataTable GetGameVoteAll()
        {
            return dal.Select_All();
        }
        //根据ID查询
        public M_Game_Vote GetGameVoteByVid(int Vid)
        {
            return dal.GetSelect(Vid);
        }
        /// <summary>
        /// 根据公会ID查询
        /// </summary>
        public DataTable GetGameVoteGid(int id)
        {
            return dal.GetGameVoteGid(id);
        }
        /// <summary>
        /// 根据公会得到投票记录
        /// </summary>
        /// <param name="gid">公会ID</param>
        /// <returns></returns>
        private DataTable GetGameVoteByGid(int gid)
        {
            return dal.GetGameVoteByGid(gid);
        }
        /// <summary>
        /// 查询所有投票选项
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetGameVoteVOptionAll()
        {
            return dal.GetGameVoteVOptionAll();
        }
        /// <summary>
        /// 根据公会ID获取最新投票记录
        /// </summary>
        /// <param name="gid">公会ID</param>
        /// <returns></returns>
        public DataTable GetNewVoteByGid(int gid)
        {
            // Passes a select list, a filter and a sort as separate fragments. Because gid is an
            // int, it is appended as digits; for example, gid 12 gives " Gid=12 AND IsNew=0 ". TOP
            // 1 with CreateTime descending keeps only the newest row that has IsNew=0, so the
            // returned table holds one row or none.
            return dal.SelectWhere(" TOP 1 * ", " Gid=" + gid + " AND IsNew=0 ", "  CreateTime desc");
        }
    }
}
