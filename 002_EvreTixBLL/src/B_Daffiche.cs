/*
 * Forwards Daffiche insert, update, delete, lookup and listing calls to one shared data-access
 * object and returns what it gives back. The condition-based calls take SQL text fragments, and
 * the ID-based calls take the record's integer ID.
 */
using System.Data;
using EvreTix.DALFactory;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Daffiche 的摘要说明
    /// </summary>
    public class B_Daffiche
    {
        private static readonly ID_Daffiche dal = DALFactory.IDal.CreateDaffiche();
        public B_Daffiche ()
        {
           
        }
        #region 基础方法
	    public int  GetInsert(M_Daffiche daffiche)
        {
            return dal.GetInsert(daffiche);
        }
        public bool GetUpdate(M_Daffiche daffiche)
        {
            return dal.GetUpdate(daffiche);
        }
        /// <summary>
        /// Gives back a bool, unlike GetInsert, which gives back an int.
        /// </summary>
        public bool InsertUpdate(M_Daffiche daffiche)
        {
            return dal.InsertUpdate(daffiche);
        }
        public bool GetDelete(int DafficheID)
        {
            return dal.GetDelete(DafficheID);
        }
        public bool Delete_Where(string strSQL)
        {
            return dal.Delete_Where(strSQL);
        }
        public M_Daffiche GetSelect(int DafficheID)
        {
            return dal.GetSelect(DafficheID);
        }
        /// <summary>
        /// Takes the condition, the selected columns and the ordering as three separate text
        /// pieces.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            return dal.Select_Where(strSQL, strSelect, Orderby);
        }	
        public DataTable Select_All()
        {
            return dal.Select_All();
        }
        #endregion 
    }
}
