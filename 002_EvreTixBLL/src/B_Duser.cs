using System;
using System.Data;
using EvreTix.Common;
using EvreTix.Components;

namespace EvreTix.BLL
{
    /// <summary>
    /// Passes every call straight to the ID_Duser data layer created by IDal. No checks or
    /// conversions happen here.
    /// </summary>
    public class B_Duser
    {
        /// <summary>
        /// Static, so one data-layer instance is shared by all B_Duser objects and created once per
        /// application domain.
        /// </summary>
        private static readonly EvreTix.IDAL.ID_Duser dal = EvreTix.DALFactory.IDal.CreateDuser();


        public B_Duser() { }



        /// <summary>
        /// 发送短信用户信息插入
        /// </summary>
        /// <param name="duser"></param>
        /// <returns></returns>
        public Boolean GetInsert(EvreTix.Model.M_Duser duser)
        {
            return dal.GetInsert(duser);
        }

        /// <summary>
        /// 发送查询发送会员
        /// </summary>
        /// <param name="DuserID"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Duser GetSelectname(int DuserID)
        {
            return dal.GetSelectname(DuserID);
        }

        /// <summary>
        /// 查询删除用户
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public DataTable GetDbooth(string Username)
        {
           return dal.GetDbooth(Username);
        }

        public int GetDeleteDuid(int Duid)
        {
            return dal.GetDeleteDuid(Duid);
        }

        public int getnum()
        {
            return dal.getnum();
        }


        public DataTable GetViewUser(int type)
        {
            return dal.GetViewUser(type);
        }


        /// <summary>
        /// 修改发送短信的信息表
        /// </summary>
        /// <param name="duser"></param>
        /// <returns></returns>
        public Boolean GetUpdate(EvreTix.Model.M_Duser duser)
        {
            return dal.GetUpdate(duser);
        }
   
        /// <summary>
        /// 插入发送短信信息表
        /// </summary>
        /// <param name="duser"></param>
        /// <returns></returns>
        public Boolean InsertUpdate(EvreTix.Model.M_Duser duser)
        {
            return dal.InsertUpdate(duser);
        }
        /// <summary>
        /// 删除发送短信息表
        /// </summary>
        /// <param name="DuserID"></param>
        /// <returns></returns>
        public Boolean GetDelete(int DuserID)
        {
            return dal.GetDelete(DuserID);
        }

        /// <summary>
        /// 按条件删除相应发送短信的信息
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public Boolean Delete_Where(string strSQL)
        {
            // strSQL is handed to the data layer unchanged, so its meaning and format are set
            // there.
            return dal.Delete_Where(strSQL);
        }

        /// <summary>
        /// 得到一个栏目发送短信的信息
        /// </summary>
        /// <param name="DuserID"></param>
        /// <returns></returns>
        public EvreTix.Model.M_Duser GetSelect(int DuserID)
        {
            return dal.GetSelect(DuserID);
        }

        /// <summary>
        /// 取得表中发送短信的信息
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strSelect"></param>
        /// <param name="Orderby"></param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }

        /// <summary>
        /// 取得表中发送短信的信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            
            return dal.Select_All();
        }

        public EvreTix.Model.M_Duser ConvertMD(DataTable dt)
        {
            // Which row of the table becomes the M_Duser is decided by the data layer, not here.
            return dal.ConvertMD(dt);
        }
    }
}
