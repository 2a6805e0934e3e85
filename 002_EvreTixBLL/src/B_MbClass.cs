/*
 * Forwards insert, update, delete, single-record and list calls for M_MbClass records to one
 * data-access object. The factory creates that object once and every instance shares it through a
 * static field. A record can be fetched by integer ID or, through a string overload, by class
 * name. Arguments and results pass through unchanged.
 */
using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// B_MbClass 的摘要说明
    /// </summary>
    public class B_MbClass
    {

        static readonly EvreTix.IDAL.ID_MbClass dal = EvreTix.DALFactory.IDal.CreateMbClass();
        public B_MbClass()
        {
        }
        public int GetInsert(EvreTix.Model.M_MbClass mbClass)
        {
            return dal.GetInsert(mbClass);

        }
        public bool GetUpdate(EvreTix.Model.M_MbClass mbClass)
        {
            return dal.GetUpdate(mbClass);

        }
        public bool DeleteByGroupID(int MbClassID)
        {

            return dal.DeleteByGroupID(MbClassID);

        }
        public EvreTix.Model.M_MbClass GetSelect(int MbClassID)
        {

            return dal.GetSelect(MbClassID);
        }
        public DataTable Select_All()
        {
            return dal.Select_All();
        } 
        
         /// <summary>
        /// 通过类别的名称获取类别的信息
        /// </summary>
        /// <param name="classname"></param>
        /// <returns></returns>
        public EvreTix.Model.M_MbClass GetSelect(string classname)
        {
            // The compiler picks this overload by argument type, so a null argument resolves here
            // rather than to the int version.
            return dal.GetSelect(classname);
        }
    }
}
