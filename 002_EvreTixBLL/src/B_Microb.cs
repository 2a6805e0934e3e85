/*
 * Business layer for Microb records, forwarding nearly every call to one shared data-access
 * object. Records can be reached by their own ID, by user ID or by the Doman value. CheckLogin is
 * the only method with its own logic. It takes the logged-in user from B_User, loads that user's
 * Microb record through GetSelectUserid, and reports true only when the record's Start value is 1.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Microb 的摘要说明
    /// </summary>
    public class B_Microb
    {
        private static readonly ID_Microb dal = DALFactory.IDal.CreateMicrob();
        public B_Microb ()
        {
           
        }

        #region 基础方法
	    public int  GetInsert(M_Microb microb)
        {
            return dal.GetInsert(microb);
        }
        public bool GetUpdate(M_Microb microb)
        {
            return dal.GetUpdate(microb);
        }
        /// <summary>
        /// Overload taking just an ID and a start value instead of a whole model; CheckLogin reads
        /// a Start of 1 as open.
        /// </summary>
        public bool GetUpdate(int id,int start)
        {
            return dal.GetUpdate(id, start);
        }
        public bool DeleteByGroupID(int MicrobID)
        {
            return dal.DeleteByGroupID(MicrobID);
        }
        public bool DelByuserId(int userid)
        {
            return dal.DelByuserId(userid);
        }
        public M_Microb GetSelect(int MicrobID)
        {
            return dal.GetSelect(MicrobID);
        }
        public M_Microb GetSelectUserid(int userid)
        {
            return dal.GetSelectUserid(userid);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable Select_u(string user)
        {
            return dal.Select_u(user);
        }
        public int Select_Unum(string Username)
        {
            return dal.Select_Unum(Username);
        }
        public DataTable GetSelectCon(string con, int num)
        {
            return dal.GetSelectCon(con, num);
        }
        public int Select_themecou(string theme)
        {
            return dal.Select_themecou(theme);
        }
        public bool UpdateDoma(int userid, string Doman)
        {
            return dal.UpdateDoma(userid, Doman);
        }
        public DataTable GetSelectByUser(string lables)
        {
            return dal.GetSelectByUser(lables);
        }
        public M_Microb Select_Doman(string demon)
        {
            return dal.Select_Doman(demon);
        }
        /// <summary>
        /// 检测当前用户是否已开启单位空间,用于主页面加载时进行检测
        /// </summary>
        public bool CheckLogin()
        {
            B_User buser = new B_User();
            M_UserInfo info = buser.GetLogin();
            // A missing login or a UserID of 0 or less returns false before any Microb lookup is
            // made.
            if (info != null && info.UserID > 0)
            {
                M_Microb model = GetSelectUserid(info.UserID);
                // A user with no Microb record, or one whose id is 0 or less, is treated as not
                // open.
                if (model != null && model.id > 0)
                {
                    // Only Start equal to 1 counts as open; for example, Start 0 or 2 returns
                    // false.
                    if (model.Start == 1)
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
                else
                { return false; }
            }
            else { return false; }
        }
        /// <summary>
        /// 随机获取用户信息
        /// </summary>
        /// <param name="Num">随机获取的数量</param>
        public DataTable GetSelectByFans(int Num)
        {
            return dal.GetSelectByFans(Num);
        }
        public DataTable GetSelectByUsers(string lables)
        {
            return dal.GetSelectByUsers(lables);
        }
        #endregion 
    }
}
