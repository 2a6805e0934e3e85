/*
 * Declares data access for M_IntoPage records, looked up by string keys named dicname, shi and
 * xian together with integer group, user and record ids. Results come back as DataTables, single
 * models or lists, totals typed as double, success flags from the many targeted updates, and int
 * values from the id lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Model.Shop;

namespace EvreTix.SQLDAL.Shop
{
    public interface ID_IntoPage
    {
        /// <summary>
        /// Exposes the model-to-SqlParameter step so callers can build command parameters from an
        /// M_IntoPage.
        /// </summary>
        SqlParameter[] GetParameter(M_IntoPage m);
        DataTable GetInpageNull();
        DataTable GetNull();
        DataTable GetIntoPageAll();
        DataTable GetInpageState();
        DataTable GetInpageShi(string shi,int groupID);
        DataTable GetInpageXian(string shi, int groupID);
        DataTable GetInpage(string dicname);
        M_IntoPage GetDicname(string dicname,int id);
        IList<M_IntoPage> GetListDicname(string dicname, int id);
        M_IntoPage GetShi(string dicname, int id);
        M_IntoPage GetImage(int id);
        M_IntoPage GetXian(string dicname,int id);
        double SumShen(string Shengfen);
        bool UpdateMf(M_IntoPage mi,string dicname);
        bool UpdateFenCShen(M_IntoPage mi, string shen);
        bool UpdateFenCShi(M_IntoPage mi, string shi);
        bool UpdateFenCXian(M_IntoPage mi, string Xian);
        bool UpdateShi(M_IntoPage mi, string shi);
        bool UpdateXianB(M_IntoPage mi, string gid);
        bool UpdateXian(M_IntoPage mi, int gid);
        bool UpdateID(M_IntoPage mi);
        bool UpdateQXian(M_IntoPage mi);
        bool UpdateQShi(M_IntoPage mi);
        bool UpdateQMf(M_IntoPage mi);
        M_IntoPage GetMF(int id,int gid);
        double sum(int groupID);
        double sumShi(string shi, int groupID);
        double sumXian(string shi, int groupID);
        /// <summary>
        /// UpSales and Up_Divide take no arguments, so what they change is fixed entirely by the
        /// implementation.
        /// </summary>
        bool UpSales();
        bool Up_Divide();
        bool AddDaiLiResult(M_IntoPage mi);
        int userid(int userid);
        int getid(int gid, string Dicname, string Shi, string Xian);
        M_IntoPage GetIntopage(int id);
        int GetGroupID(int uid);
        int GetUserID(int id);
        bool updatestate(int state, int id);
        bool DeleteIDByUserID(int id);
    }
}
