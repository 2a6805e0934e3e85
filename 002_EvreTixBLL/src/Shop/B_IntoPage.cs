using System.Data;
using EvreTix.Common;
using EvreTix.SQLDAL;
using EvreTix.Model;
using EvreTix.Model.Shop;
using EvreTix.DALFactory;
using EvreTix.SQLDAL.Shop;
using System.Collections.Generic;

namespace EvreTix.BLL.Shop
{
    /// <summary>
    /// Business wrapper for dealer regions and commission splits at province, city and district
    /// level. Each method passes straight to the data layer.
    /// </summary>
    public class B_IntoPage
    {
        /// <summary>
        /// Shared by every instance. All dealer-region calls go through this one data-layer object.
        /// </summary>
        private static readonly ID_IntoPage dal = DALFactory.IDal.CreateZladInto();

        //绑定地区
        public DataTable GetInpage(string dicname)
        {
            return dal.GetInpage(dicname);
        }
        //省id查询
        public IList<M_IntoPage> GetListDicname(string dicname, int id)
        {
            return dal.GetListDicname(dicname, id);
        }
        //绑定经销商地区
        public DataTable GetIntoPageAll()
        {
            return dal.GetIntoPageAll();
        }
        //删除分成表JoinType=1的用户id
        public bool DeleteIDByUserID(int id)
        {
            // Per the existing note, this deletes rows of the split table whose JoinType is 1 for
            // the given user id.
            return dal.DeleteIDByUserID(id);
        }
        /// <summary>
        /// 返回图片名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetImage(int id)
        {
            return dal.GetImage(id);
        }
        /// <summary>
        /// Gridview绑定方法
        /// </summary>
        /// <returns></returns>
        public DataTable GetInpageNull()
        {
            return dal.GetInpageNull();
        }
        /// <summary>
        /// Gridview原版绑定
        /// </summary>
        /// <returns></returns>
        public DataTable GetInpageState()
        {
            return dal.GetInpageState();
        }
        /// <summary>
        /// 查询市
        /// </summary>
        /// <param name="dicname"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetShi(string dicname, int id)
        {
            return dal.GetShi(dicname, id);
        }
        /// <summary>
        /// 查询省
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetIntopage(int id)
        {
            return dal.GetIntopage(id);
        }
        /// <summary>
        /// 查询地区为NULL的地址信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetNull()
        {
            return dal.GetNull();
        }
        /// <summary>
        /// 查询区继续操作
        /// </summary>
        /// <param name="dicname"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetXian(string dicname, int id)
        {
            return dal.GetXian(dicname, id);
        }
        /// <summary>
        /// 查询市Country的地区信息
        /// </summary>
        /// <param name="shi"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public DataTable GetInpageShi(string shi, int groupID)
        {
            // Returns region rows for the given city within a group.
            return dal.GetInpageShi(shi, groupID);
        }

        /// <summary>
        /// 查询市Country的地区信息
        /// </summary>
        /// <param name="shi"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public DataTable GetInpageXian(string shen, int groupid)
        {
            // Despite its summary, this passes a province name and a group id.
            return dal.GetInpageXian(shen, groupid);
        }

        /// <summary>
        /// 合计省
        /// </summary>
        /// <param name="Shengfen"></param>
        /// <returns></returns>
        public double SumShen(string Shengfen)
        {
            // Totals for the named province, returned as a double.
            return dal.SumShen(Shengfen);
        }

        /// <summary>
        /// 查询地区名称
        /// </summary>
        /// <param name="dicname"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetDicname(string dicname, int id)
        {
            return dal.GetDicname(dicname, id);
        }
        /// <summary>
        /// 根据地区查询钱
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public M_IntoPage GetMF(int id, int gid)
        {
            // Looks up amounts by region id and group id together.
            return dal.GetMF(id, gid);
        }
        /// <summary>
        /// 省的更新
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateMf(M_IntoPage mi, string dicname)
        {
            // The province update is keyed by region name, not by id.
            return dal.UpdateMf(mi, dicname);
        }
        /// <summary>
        /// 市的更新
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="shi"></param>
        /// <returns></returns>
        public bool UpdateShi(M_IntoPage mi, string shi)
        {
            return dal.UpdateShi(mi, shi);
        }
        /// <summary>
        /// 区的更新
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool UpdateXianB(M_IntoPage mi, string gid)
        {
            return dal.UpdateXianB(mi, gid);
        }

        /// <summary>
        /// 替换市
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool UpdateFenCShi(M_IntoPage mi, string shi)
        {
            return dal.UpdateFenCShi(mi, shi);
        }
        /// <summary>
        /// 替换区
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool UpdateFenCXian(M_IntoPage mi, string Xian)
        {
            return dal.UpdateFenCXian(mi, Xian);
        }
        /// <summary>
        /// 替换省
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool UpdateFenCShen(M_IntoPage mi, string shen)
        {
            return dal.UpdateFenCShen(mi, shen);
        }
        /// <summary>
        /// 更新订单表
        /// </summary>
        /// <param name="mi"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool UpdateXian(M_IntoPage mi, int gid)
        {
            // Updates order rows for one group id. UpdateID applies the model to all orders.
            return dal.UpdateXian(mi, gid);
        }
        /// <summary>
        /// 更新全部订单
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public bool UpdateID(M_IntoPage mi)
        {
            return dal.UpdateID(mi);
        }
        /// <summary>
        /// 确认收货的计算方法
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public double sum(int groupID)
        {
            // sum, sumShi and sumXian give the totals used when receipt is confirmed, for a whole
            // group, a city or a district.
            return dal.sum(groupID);
        }
        /// <summary>
        /// 确认收货的计算方法
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public double sumShi(string shi, int groupID)
        {
            return dal.sumShi(shi, groupID);
        }
        /// <summary>
        /// 确认收货的计算方法
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public double sumXian(string shi, int groupID)
        {
            return dal.sumXian(shi, groupID);
        }
        /// <summary>
        /// 改变推广员级别的方法
        /// </summary>
        /// <returns></returns>
        public bool UpSales()
        {
            // Runs with no parameters, so which promoters are affected is decided in the data
            // layer.
            return dal.UpSales();
        }
        /// <summary>
        /// 执行标识位改变
        /// </summary>
        /// <returns></returns>
        public bool Up_Divide()
        {
            // Also takes no parameters. The flag change applies to whatever rows the data layer
            // selects.
            return dal.Up_Divide();
        }
        /// <summary>
        /// 东莞分公司
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public bool UpdateQMf(M_IntoPage mi)
        {
            return dal.UpdateQMf(mi);
        }
        /// <summary>
        /// 市经销
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public bool UpdateQShi(M_IntoPage mi)
        {
            return dal.UpdateQShi(mi);
        }
        /// <summary>
        /// 区经销
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public bool UpdateQXian(M_IntoPage mi)
        {
            return dal.UpdateQXian(mi);
        }
        /// <summary>
        /// 产品是否入库成功
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public bool AddDaiLiResult(M_IntoPage mi)
        {
            // The result reports whether the product record was stored.
            return dal.AddDaiLiResult(mi);
        }
        /// <summary>
        /// 分成表生成的UserID
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public int userid(int userid)
        {
            return dal.userid(userid);
        }
        /// <summary>
        /// 检测数据
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="Dicname"></param>
        /// <param name="Shi"></param>
        /// <param name="Xian"></param>
        /// <returns></returns>
        public int getid(int gid, string Dicname, string Shi, string Xian)
        {
            // Checks by group and the three region names together. The meaning of the returned
            // number is set by the data layer.
            return dal.getid(gid, Dicname, Shi, Xian);
        }
        ///根据用户ID查询GroupID
        public int GetGroupID(int uid)
        {
            return dal.GetGroupID(uid);
        }
        //根据ID查询用UserID
        public int GetUserID(int id)
        {
            return dal.GetUserID(id);
        }

        /// <summary>
        /// IntoPageState 0 原版 1：区 2：市 3：省
        ///  </summary>
        /// <param name="state"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool updatestate(int state,int id)
        {
            // The state value uses the IntoPageState codes listed above.
            return dal.updatestate(state,id);
        }
    }
}
