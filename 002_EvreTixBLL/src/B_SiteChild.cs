/*
 * Wraps SiteChild records for callers. Every method forwards its arguments to one shared
 * data-access object and returns its result without checks or changes. Besides the ID-based calls,
 * it hands caller-built condition, column-list and ordering strings through untouched.
 */
using System.Data;
namespace EvreTix.BLL
{
	/// <summary>
	/// 类B_SiteChild 的摘要说明
	/// </summary>
	public class B_SiteChild
	{
		/// <summary>
		/// Obtained from the factory once, on first use of the class, and shared by every instance.
		/// A factory failure makes every later use of this class throw.
		/// </summary>
		private static readonly EvreTix.IDAL.ID_SiteChild dal=EvreTix.DALFactory.IDal.CreateSiteChild();
		public B_SiteChild()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_SiteChild siteChild)
        {
            return dal.GetInsert(siteChild);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_SiteChild siteChild)
        {		
                return dal.GetUpdate(siteChild);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool InsertUpdate(EvreTix.Model.M_SiteChild siteChild)
        {		
                return dal.InsertUpdate(siteChild);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool GetDelete(int SiteChildID)
        {		
            return dal.GetDelete(SiteChildID);
        }

        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_SiteChild GetSelect(int SiteChildID)
        {		
            return dal.GetSelect(SiteChildID);
        }

        /// <summary>
        /// All three strings reach the data layer exactly as given, so their form is whatever that
        /// layer expects.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }
        /// <summary>
        /// 获得所有SiteChild数据列表
        /// </summary>
        public DataTable Select_All()
        {		
            return dal.Select_All();
        }
	}
}
