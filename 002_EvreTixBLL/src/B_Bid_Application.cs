/*
 * Passes create, update, delete and lookup calls for application records straight through to one
 * data-access object from the factory. It adds no checks of its own, so every result and failure
 * comes from that object.
 */
using System.Collections.Generic;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.DALFactory;

namespace EvreTix.BLL
{
    public class B_Bid_Application
    {
        /// <summary>
        /// Static, so the factory is called once on first use and the object is shared by all
        /// instances.
        /// </summary>
        public static ID_Bid_Application dal = IDal.CreateApplication();

        //插入
        public int GetInsert(M_Bid_Application application) {
            return dal.GetInsert(application);
        }

        //更新
        public bool GetUpdate(M_Bid_Application appli) {
            return dal.GetUpdate(appli);
        }

        //删除
        public bool GetDetele(int id)
        {
            return dal.GetDetele(id);
        }

        //根据Id查询
        public M_Bid_Application GetAppliById(int id)
        {
            return dal.GetAppliById(id);
        }

        //查询所有
        public List<M_Bid_Application> GetAppliAll()
        {
            return dal.GetAppliAll();
        }
    }
}
