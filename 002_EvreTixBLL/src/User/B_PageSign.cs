/*
 * Forwards PageSign operations to one shared data-access object and returns its results unchanged.
 * The operations are add, delete, update, lookup by ID, type or user, and an existence check by
 * user ID.
 */
using System.Collections;
using System.Collections.Generic;

using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Model.User;
using EvreTix.IDAL.User;
using EvreTix.DALFactory;


namespace EvreTix.BLL.User
{
    // <summary>
    // PageSign 的摘要说明
    // </summary>
   public class B_PageSign
    {
       /// <summary>
       /// Static and readonly, built once by the factory for all instances.
       /// </summary>
       private static readonly ID_PageSign PsignMethod = DALFactory.IDal.CreatePsign();

       public int AddPsign(M_PageSign pSign)
       {

           return PsignMethod.AddPsign(pSign);
       }
       /// <summary>
       /// A second insert entry point beside AddPsign; what each returns is defined in the data
       /// layer.
       /// </summary>
       public int AddPsignID(M_PageSign pSign)
       {
           return PsignMethod.AddPsignID(pSign);
       }
       public int DelPsign(int id)
       {
           return PsignMethod.DelPsign(id);
       }
       /// <summary>
       /// Overload that updates from an ID and a pagesign text instead of a whole model.
       /// </summary>
       public int Update(int id, string pagesign)
       {
           return PsignMethod.Update(id,pagesign);
       }
       public int Update(M_PageSign pSign)
       {
           return PsignMethod.Update(pSign);
       }
       public M_PageSign SeachById(int id)
       {
           return PsignMethod.SeachById(id);
       }
       /// <summary>
       /// The parameterless overload returns a list rather than a single record.
       /// </summary>
       public IList<M_PageSign> SeachById()
       {
           return PsignMethod.SeachById();
       }
       public IList<M_PageSign> SearchByIdType(int id)
       {
           return PsignMethod.SearchByIdType(id);
       }
       public IList<M_PageSign> SeachByUid(int uid)
       {
           return PsignMethod.SeachByUid(uid);
       }
       /// <summary>
       /// Takes a user ID, not a PageSign ID, and relays the data layer's bool.
       /// </summary>
       public bool IsExit(int userID)
       {
           return PsignMethod.IsExit(userID);
       }
       public int SeachIdByUid(int uid)
       {
           return PsignMethod.SeachIdByUid(uid);
       }
    }
}
