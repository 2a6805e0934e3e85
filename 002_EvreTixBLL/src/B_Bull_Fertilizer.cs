/*
 * Passes create, read, update, delete and list calls for M_Bull_Fertilizer records to one
 * data-access object and adds no checks, caching or changes. Inserted IDs, success flags, models
 * and tables come back exactly as the data layer returns them.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.IDAL;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
    public class B_Bull_Fertilizer
    {
        public B_Bull_Fertilizer() { }
        /// <summary>
        /// Built by the factory when the class is first used and shared by all instances. If the
        /// factory throws, the first use of the type fails with a TypeInitializationException.
        /// </summary>
        static readonly ID_Bull_Fertilizer dal = DALFactory.IDal.CreateBull_Fertilizer();
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(M_Bull_Fertilizer bullFertilizer)
        {
            return dal.GetInsert(bullFertilizer);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(M_Bull_Fertilizer bullFertilizer)
        {
            return dal.GetUpdate(bullFertilizer);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary> 
        public bool DeleteByGroupID(int Bull_FertilizerID)
        {
            return dal.DeleteByGroupID(Bull_FertilizerID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_Bull_Fertilizer GetSelect(int Bull_FertilizerID)
        {
            return dal.GetSelect(Bull_FertilizerID);
        }
        /// <summary>
        /// 显示所有方法
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            return dal.Select_All();
        }

    }
}
