/*
 * User writes only: add, full update, and a password change keyed by trade name. All return void,
 * so no success flag comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_GM_User
    {
        void addUser(M_GM_User m_GM_User);
        void updatePwd(string pwd, string tradeName);
        void updateUser(M_GM_User m_GM_User);
    }
}
