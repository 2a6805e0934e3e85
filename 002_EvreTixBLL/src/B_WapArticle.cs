/*
 * Wraps WapArticle data access, forwarding CRUD, condition and search calls. SelectGetNode builds
 * the filter and sort order for one node's articles from a numeric type code and then runs them
 * through Select_Where.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// WapArticle 的摘要说明
    /// </summary>
    public class B_WapArticle
    {
        private static readonly ID_WapArticle dal = DALFactory.IDal.CreateWapArticle();
        public B_WapArticle ()
        {
           
        }

        #region 基础方法
	    public int  GetInsert(M_WapArticle wapArticle)
        {
            return dal.GetInsert(wapArticle);
        }
        public bool GetUpdate(M_WapArticle wapArticle)
        {
            return dal.GetUpdate(wapArticle);
        }
        public bool InsertUpdate(M_WapArticle wapArticle)
        {
            return dal.InsertUpdate(wapArticle);
        }
        public bool GetDelete(int WapArticleID)
        {
            return dal.GetDelete(WapArticleID);
        }
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        public M_WapArticle GetSelect(int WapArticleID)
        {
            return dal.GetSelect(WapArticleID);
        }
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }	
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        public DataTable SerachType(string key, int type)
        {
            return dal.SerachType(key,type);
        }
        #endregion

        /// <summary>
        /// Type 1 gives all the node's rows, highest A_ID first. Types 2 and 3 add a rate filter,
        /// and type 4 keeps only GOTOP=1 rows. Any other value gives all rows ordered by GOTOP
        /// descending and then by A_ID descending.
        /// </summary>
        public DataTable SelectGetNode(string Nodeid, int type)
        {
            // Stays empty for type 1 and the default case, so no extra condition is added.
            string strSQL2 = "";
            string strSQL4 = "";
            switch (type)
            {
                case 1:
                    strSQL4 = " A_ID desc ";
                        break;
                    case 2:
                    strSQL2 = " and rate=2";
                    strSQL4 = " A_ID desc ";
                        break;
                    case 3:
                    strSQL2 = " and rate=3";
                    strSQL4 = " A_ID desc ";
                        break;
                    case 4:
                    strSQL2 = " and GOTOP=1";
                    strSQL4 = " A_ID desc ";
                    break;
                default:
                    strSQL4 = " GOTOP desc,A_ID desc ";
                    break;
            }
            // Nodeid goes through DataConverter.CLng before being joined into the condition. For
            // example, Nodeid "5" with type 2 gives " Nodeid=5 and rate=2 " ordered by " A_ID desc
            // ".
            return dal.Select_Where(" Nodeid=" + DataConverter.CLng(Nodeid) + strSQL2 + " ", " * ", strSQL4);
        }
    }
}
