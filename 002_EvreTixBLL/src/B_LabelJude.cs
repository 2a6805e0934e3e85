using System.Data;
using EvreTix.DALFactory;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// Forwards label-rule operations to a single shared DAL; success is reported as the DAL's bool
    /// or DataTable, never as an exception raised here.
    /// </summary>
    public class B_LabelJude
    {

        /// <summary>
        /// Readonly static: built once on first use of the type, and shared across all instances
        /// and threads.
        /// </summary>
        private static readonly ID_LabelJude dal = IDal.CreateLabelJude();
        public B_LabelJude() 
        {
        }

        /// <summary>
        /// 表.字段   添加     6/28/2017 11:07:23 AM
        /// </summary>
        public bool GetInsert(M_LabelJude labelJude)
        {
            return dal.GetInsert(labelJude);
        }
         /// <summary>
        /// 表.字段   修改       6/28/2017 11:07:23 AM
        /// </summary>
        public bool GetUpdate(M_LabelJude labelJude)
        {
            return dal.GetUpdate(labelJude);
        }
         /// <summary>
        /// 表.字段   插入更新   6/28/2017 11:07:23 AM
        /// </summary>
        public bool InsertUpdate(M_LabelJude labelJude)
        {
            // Insert-or-update is decided by the DAL, not by this class.
            return dal.InsertUpdate(labelJude);
        }
        /// <summary>
        /// 表.字段   删除       6/28/2017 11:07:23 AM
        /// </summary>
        public bool GetDelete(int LabelJudeID)
        {
            return dal.GetDelete(LabelJudeID);
        }
         /// <summary>
        /// 表.字段   条件删除   6/28/2017 11:07:23 AM
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            // strSQL is passed through as raw text; this layer does no validation, so callers
            // decide what the condition contains.
            return dal.Delete_Where(strSQL);
        }
         /// <summary>
        /// 表.字段   查询       6/28/2017 11:07:23 AM
        /// </summary>
        public M_LabelJude GetSelect(int LabelJudeID)
        {
            return dal.GetSelect(LabelJudeID);
        }
        /// <summary>
        /// 表.字段   条件筛选/字段选择/排序   6/28/2017 11:07:23 AM
        /// </summary>
        public System.Data.DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            // All three strings go to the DAL unchanged; their format and any empty-string meaning
            // are defined there.
            return dal.Select_Where(strSQL, strSelect,Orderby);
        }
        /// <summary>
        /// 表.字段   获取所有   6/28/2017 11:07:23 AM
        /// </summary>
        public System.Data.DataTable Select_All()
        {
            return dal.Select_All();
        }
    }
}
