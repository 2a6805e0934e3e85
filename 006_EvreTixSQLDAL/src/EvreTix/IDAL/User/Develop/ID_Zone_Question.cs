/*
 * Declares add and update for M_Zone_Question, both returning an int, and the SqlParameter array
 * built from a model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model.User.Develop;
using EvreTix.Model;

namespace EvreTix.IDAL.User.Develop
{
    public interface ID_Zone_Question
    {
        int Add(M_Zone_Question mzq);
        int Update(M_Zone_Question mzq);
        SqlParameter[] GetParameter(M_Zone_Question mzq);
    }
}
