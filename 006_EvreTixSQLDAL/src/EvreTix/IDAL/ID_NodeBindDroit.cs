/*
 * Declares two operations on M_NodeBindDroit records: a read filtered by an int state code and an
 * add that returns an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_NodeBindDroit
    {
        DataTable GetNodeBindDroitByStateCode(int stateCode);
        int AddNodeBinDroit(M_NodeBindDroit mn);
    }
}
