using System.Data;

namespace EvreTix.BLL
{
    /// <summary>
    /// 微博话题
    /// </summary>
    public class B_MbTheme
    {
        private static readonly EvreTix.IDAL.ID_MbTheme dal = EvreTix.DALFactory.IDal.CreateMbTheme();
        public B_MbTheme()
        { }
        /// <summary>
        /// 按条件查询话题, where_con 含 where 关键字
        /// </summary>
        public DataTable Select_con(string where_con, string order_con)
        {
            return dal.Select_con(where_con, order_con);
        }
    }
}
