/*
 * Declares the data-access contract for delivery-method records. Add and Update take a type code
 * that picks the parameter set, and lookups return either one M_Delivier or a DataTable.
 */
using System.Data;
using EvreTix.Model;
namespace EvreTix.IDAL
{
    public interface ID_Delivier
    {
        //Add
        bool Add(M_Delivier m_Delivier, int type);
        //Delete
        bool DeleteByID(int DelivierId);
        //Update
        bool Update(M_Delivier m_Delivier, int type);
        //Isuse
        bool Isuse(int id, int values);
        //selectto
        bool selectto(int id, int values);
        bool FondDelivier(int id);
        DataTable GetDelivierAll();
        M_Delivier GetDelivierByid(int DelivierId);
        DataTable GetDelivierByUid(int id);
        M_Delivier GetDelivierBydeliname(string Deliname);

    }
}
