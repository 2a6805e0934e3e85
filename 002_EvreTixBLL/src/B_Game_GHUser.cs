using System;
using System.Data;
using System.Web;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// B_Game_GHUser 的摘要说明
    /// </summary>
    public class B_Game_GHUser
    {
        /// <summary>
        /// One shared data-access instance for guild members; the class holds no other state.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Game_GHUser dal = EvreTix.DALFactory.IDal.CreateGameGHUser();
        public B_Game_GHUser() { }
        /// <summary>
        /// 添加游戏会员
        /// </summary>
        /// <param name="GameGHUser"></param>
        /// <returns></returns>
        public bool AddGameGHUser(EvreTix.Model.M_Game_GHUser GameGHUser)
        {
            return dal.AddGameGHUser(GameGHUser);
        }
        /// <summary>
        /// 添加游戏用户
        /// </summary>
        /// <param name="GameGHUser"></param>
        /// <returns></returns>
        public bool AddGameGHUsers(EvreTix.Model.M_Game_GHUser GameGHUser)
        {
            return dal.AddGameGHUsers(GameGHUser);
        }
        /// <summary>
        /// 更新游戏会员
        /// </summary>
        /// <param name="GameGHUser"></param>
        /// <returns></returns>
        public bool UpdateGameGHUser(EvreTix.Model.M_Game_GHUser GameGHUser)
        {
            return dal.UpdateGameGHUser(GameGHUser);
        }
        /// <summary>
        /// 删除游戏会员
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteGameGHUserByID(int ID)
        {
            return dal.DeleteGameGHUserByID(ID);
        }
        /// <summary>
        /// 通过ID查询游戏会员
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Game_GHUser GetGhUserByID(int ID)
        {
            return dal.GetGhUserByID(ID);
        }
        /// <summary>
        /// 游戏会员全部查询
        /// </summary>
        /// <returns></returns>
        public DataTable GetGHUserAll()
        {
            return dal.GetGHUserAll();
        }
        /// <summary>
        /// 游戏会员审核列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetGameGhCheck()
        {
            return dal.GetGameGhCheck();
        }
        /// <summary>
        /// 通过UID查询会员列表
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable GetGhUserByUID(int uid)
        {
            return dal.GetGhUserByUID(uid);
        }
        /// <summary>
        /// 通过GID获得数量
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGameGHCount(int gid)
        {
            return dal.GetGameGHCount(gid);
        }
        /// <summary>
        /// GH列表
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGameGHs(int gid)
        {
            return dal.GetGameGHs(gid);
        }
        /// <summary>
        /// 通过uid,gid删除游戏gh会员
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool DeleteGameGhUGID(int uid, int gid)
        {
            return dal.DeleteGameGhUGID(uid, gid);
        }
        /// <summary>
        /// 通过uid查询会员id
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable GetGameGhUID(int uid)
        {
            return dal.GetGameGhUID(uid);
        }
        /// <summary>
        /// 通过uid和gid查询会员信息
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Game_GHUser GetGameGhByUGID(int uid, int gid)
        {
            return dal.GetGameGhByUGID(uid, gid);
        }
        /// <summary>
        /// 获得会员列表,通过GameCheck和GID
        /// </summary>
        /// <param name="gcheck"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGhUser(int gcheck, int gid)
        {
            return dal.GetGhUser(gcheck, gid);
        }
        /// <summary>
        /// 通过UsreID和GID进行检索
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGameByUserID(int uid, int gid)
        {
            // Both ids are ints, so the filter holds only digits; every column is returned, and
            // CheckUser reads Authority from it.
            return dal.SelectWhere(" * ", " UID=" + uid + " and GID=" + gid, "");
        }
        /// <summary>
        /// 通过审核uid和gid进行检索
        /// </summary>
        /// <param name="key"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGameByKey(string key, int gid)
        {
            // key is a comma list of user ids. Each part is trimmed and kept only if it parses as
            // an int, so " 3,x, 7" gives "3,7" and no other text reaches the query.
            string ids = "";
            // A null key is treated as empty, so Split still gives one part.
            foreach (string part in (key ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                    ids += (ids == "" ? "" : ",") + id;
            }
            // When nothing parses, "0" keeps the IN list valid, so the query returns no rows
            // unless a row has UID 0.
            if (ids == "") ids = "0";
            return dal.SelectWhere(" * ", " UID in (" + ids + ") and GID=" + gid, "");
        }
        /// <summary>
        /// 10-22论坛掌门列表检索
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetManageByGid(int gid)
        {
            // gid is not used; the filter reads Authority=2 over all rows and keeps at most four.
            return dal.SelectWhere(" top 4 * ", " Authority=2", "");
        }
        /// <summary>
        /// 10-22游戏厅新入帮输出
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewUserByGid(int gid)
        {
            // gid is not used; every row comes back, newest AddTime first.
            return dal.SelectWhere(" * ", "", "AddTime desc");
        }
        /// <summary>
        /// 设置用户职位
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="jid"></param>
        public bool SetUserJod(int gid, int uid, int jid)
        {
            return dal.SetUserJod(gid, uid, jid);
        }
        /// <summary>
        /// 获得会员列表
        /// </summary>
        /// <param name="gcheck"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable GetGhUsers(int gcheck, int uid)
        {
            return dal.GetGhUsers(gcheck, uid);
        }
        /// <summary>
        /// 日志审核时查询
        /// </summary>
        /// <param name="key"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public DataTable GetGameLogByKeys(int key, int gid)
        {
            return dal.GetGameLogByKeys(key, gid);
        }
        /// <summary>
        /// 验证user是否在帮 在返回True 不在返回false
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool CheckUser(int userid, int gid)
        {
            // A user counts as in the guild only when a row exists and its first row's Authority
            // is not "0".
            DataTable dt = GetGameByUserID(userid, gid);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Concatenating with "" turns DBNull or null into an empty string, so a missing
                // Authority is not "0" and counts as a member.
                if (dt.Rows[0]["Authority"] + "" == "0")
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获得最大组织帮数
        /// </summary>
        /// <returns></returns>
        public int GetMaxGroupID()
        {
            return dal.GetMaxGroupID();
        }
    }
}
