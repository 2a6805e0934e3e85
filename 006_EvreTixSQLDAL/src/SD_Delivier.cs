/*
 * Implements ID_Delivier for the ZL_Delivier table of delivery methods. Add, delete, update and
 * the lookups by id run stored procedures, while the flag updates, the full listing and the lookup
 * by name use inline SQL. Add and Update share a type code from 1 to 3 that picks both the
 * procedure name and, through GetParameters, a matching set of 7, 18 or 8 parameters; any other
 * code returns false without touching the database. Both lookups that return a model read nineteen
 * columns through GetDelivierInfoFromReader, and the other reads hand back DataTables.
 */
using System;
using System.Linq;
using System.Data;

using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_Delivier : ID_Delivier
    {
        public SD_Delivier()
        { }
        /// <summary>
        /// Type 1 calls PR_Delivier_Add2, type 2 calls PR_Delivier_Add3 and type 3 calls
        /// PR_Delivier_Add. The same code is passed to GetParameters, so the parameter set matches
        /// the chosen procedure.
        /// </summary>
        public bool Add(M_Delivier m_Delivier, int type)
        {
            string sqlstring = "";
            SqlParameter[] parms;
            switch (type)
            {
                case 1: sqlstring = "PR_Delivier_Add2";
                        break;
                 case 2: sqlstring = "PR_Delivier_Add3";
                        break;
                 case 3:sqlstring = "PR_Delivier_Add";
                        break;
                // Unknown type codes stop here with false, so GetParameters never receives a code
                // it has no case for.
                default : return false;

            }
            parms = GetParameters(m_Delivier, type);
            return SqlHelper.ExecuteProc(sqlstring, parms);
        }
        /// <summary>
        /// Deletes through PR_Delivier_Del with the id bound as a four-byte Int; the result is
        /// whatever ExecuteProc reports.
        /// </summary>
        public bool DeleteByID(Int32 DelivierId)
        {
            SqlParameter[] parms = {
                                       new SqlParameter("@id",SqlDbType.Int,4)
                                   };
            parms[0].Value = DelivierId;
            return SqlHelper.ExecuteProc("PR_Delivier_Del", parms);
        }
        /// <summary>
        /// Mirrors Add: type 1 runs PR_Delivier_Update2, type 2 runs PR_Delivier_Update3 and type 3
        /// runs PR_Delivier_Update, and each gets the parameter set that GetParameters builds for
        /// that code.
        /// </summary>
        public bool Update(M_Delivier m_Delivier, int type)
        {
            string sqlstring = "";
            SqlParameter[] parms;
            switch (type)
            {
                case 1:
                    sqlstring = "PR_Delivier_Update2";
                    break;
                case 2:
                    sqlstring = "PR_Delivier_Update3";
                    break;
                case 3:
                    sqlstring = "PR_Delivier_Update";
                    break;
                // As in Add, any other code returns false before parameters are built.
                default: return false;

            }
            parms = GetParameters(m_Delivier, type);
            return SqlHelper.ExecuteProc(sqlstring, parms);
        }
        #region 是否使用
        public bool Isuse(int id, int values)
        {
            // Stores the given value in isuse for one id with inline SQL. No range check is made,
            // so any int is written as passed.
            string cmdText = "Update ZL_Delivier set isuse=@values where id=@id";
            SqlParameter[] parms = {
                                       new SqlParameter("@values",values),
                                       new SqlParameter("@id",id)
                                   };
            return SqlHelper.ExecuteSql(cmdText, parms);
        }
        #endregion
        #region 设置为默认
        public bool selectto(Int32 id, Int32 values)
        {
            // Sets selectto only on the row with this id; this statement leaves the selectto
            // values of all other rows untouched.
            string cmdText = "Update ZL_Delivier set selectto=@values where id=@id";
            SqlParameter[] parms = {
                                       new SqlParameter("@values",values),
                                       new SqlParameter("@id",id)
                                   };
            return SqlHelper.ExecuteSql(cmdText, parms);
        }
        #endregion
        #region  根据id查找快递公司是否存在
        public bool FondDelivier(int id)
        {
            SqlParameter[] parms = {
                                       new SqlParameter("@id",SqlDbType.Int,4)
                                   };
            parms[0].Value = id;
            // Reuses PR_Delivier_GetById through SqlHelper.Exists, so existence is judged from
            // what that procedure returns for the id.
            return SqlHelper.Exists(CommandType.StoredProcedure, "PR_Delivier_GetById", parms);
        }
        #endregion
        private SqlParameter[] GetParameters(M_Delivier m_Delivier,int type)
        {
            // Starts as an empty array, which is what a code outside 1 to 3 would get back; Add
            // and Update filter out those codes first.
            SqlParameter[] parms = { };
            switch (type)
            {
                case 1: SqlParameter[] parms1 = {
                                       new SqlParameter("@id",SqlDbType.Int),
                                       new SqlParameter("@deliname",SqlDbType.NVarChar,50),
                                       new SqlParameter("@deliinfo",SqlDbType.NVarChar,255),
                                       new SqlParameter("@shuilv",SqlDbType.Money),
                                       new SqlParameter("@selectto",SqlDbType.Int),
                                       new SqlParameter("@isuse",SqlDbType.Int),
                                       new SqlParameter("@istype",SqlDbType.Int)
                                   };
                        // parms takes the array reference before the values are filled in, so the
                        // assignments below land in the array that is returned.
                        parms = parms1;
                        parms1[0].Value = m_Delivier.id;
                        parms1[1].Value = m_Delivier.deliname;
                        parms1[2].Value = m_Delivier.deliinfo;
                        parms1[3].Value = m_Delivier.shuilv;
                        parms1[4].Value = m_Delivier.selectto;
                        parms1[5].Value = m_Delivier.isuse;
                        parms1[6].Value = m_Delivier.istype;
                        break;
                case 2:SqlParameter[] parms2 = {
                                   new SqlParameter("@id",SqlDbType.Int),
                                   new SqlParameter("@deliname",SqlDbType.NVarChar,50),
                                   new SqlParameter("@deliinfo",SqlDbType.NVarChar,255),
                                   new SqlParameter("@shuilv",SqlDbType.Money),
                                   new SqlParameter("@selectto",SqlDbType.Int),
                                   new SqlParameter("@isuse",SqlDbType.Int),
                                   new SqlParameter("@istype",SqlDbType.Int),
                                   new SqlParameter("@citymoney",SqlDbType.Money),
                                   new SqlParameter("@citykg",SqlDbType.Float),
                                   new SqlParameter("@bigcitykg",SqlDbType.Float),
                                   new SqlParameter("@bigcitymoney",SqlDbType.Money),
                                   new SqlParameter("@maxcity",SqlDbType.Money),
                                   new SqlParameter("@outmoney",SqlDbType.Money),
                                   new SqlParameter("@outkg",SqlDbType.Float),
                                   new SqlParameter("@bigoutkg",SqlDbType.Float),
                                   new SqlParameter("@bigoutmoney",SqlDbType.Money),
                                   new SqlParameter("@maxout",SqlDbType.Money),
                                   new SqlParameter("@city",SqlDbType.NVarChar,100)
                               };
                         parms = parms2;
                         parms2[0].Value = m_Delivier.id;
                         parms2[1].Value = m_Delivier.deliname;
                         parms2[2].Value = m_Delivier.deliinfo;
                         parms2[3].Value = m_Delivier.shuilv;
                         parms2[4].Value = m_Delivier.selectto;
                         parms2[5].Value = m_Delivier.isuse;
                         parms2[6].Value = m_Delivier.istype;
                         parms2[7].Value = m_Delivier.citymoney;
                         parms2[8].Value = m_Delivier.citykg;
                         parms2[9].Value = m_Delivier.bigcitykg;
                         parms2[10].Value = m_Delivier.bigcitymoney;
                         parms2[11].Value = m_Delivier.maxcity;
                         parms2[12].Value = m_Delivier.outmoney;
                         parms2[13].Value = m_Delivier.outkg;
                         parms2[14].Value = m_Delivier.bigoutkg;
                         parms2[15].Value = m_Delivier.bigoutmoney;
                         parms2[16].Value = m_Delivier.maxout;
                         parms2[17].Value = m_Delivier.city;
                        break;
                // Type 3 places @delitype, sent as Money, at index 3, so shuilv, selectto, isuse
                // and istype each sit one slot later than in type 1.
                case 3: SqlParameter[] parms3 = {
                                       new SqlParameter("@id",SqlDbType.Int),
                                       new SqlParameter("@deliname",SqlDbType.NVarChar,50),
                                       new SqlParameter("@deliinfo",SqlDbType.NVarChar,255),
                                       new SqlParameter("@delitype",SqlDbType.Money),
                                       new SqlParameter("@shuilv",SqlDbType.Money),
                                       new SqlParameter("@selectto",SqlDbType.Int),
                                       new SqlParameter("@isuse",SqlDbType.Int),
                                       new SqlParameter("@istype",SqlDbType.Int)
                                   };
                        parms = parms3;
                        parms3[0].Value = m_Delivier.id;
                        parms3[1].Value = m_Delivier.deliname;
                        parms3[2].Value = m_Delivier.deliinfo;
                        parms3[3].Value = m_Delivier.delitype;
                        parms3[4].Value = m_Delivier.shuilv;
                        parms3[5].Value = m_Delivier.selectto;
                        parms3[6].Value = m_Delivier.isuse;
                        parms3[7].Value = m_Delivier.istype;
                        break;
            }
            return parms;
        }

        public DataTable GetDelivierAll()
        {
            // Returns every row and column, highest id first.
            string sqlStr = "select * from ZL_Delivier order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        #region 类型转换
        /// <summary>
        /// Loads one delivery method through PR_Delivier_GetById and maps only the first row of the
        /// result.
        /// </summary>
        public M_Delivier GetDelivierByid(Int32 DelivierId)
        {
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = DelivierId;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Delivier_GetById", prams))
            {
                if (reader.Read())
                {
                    return GetDelivierInfoFromReader(reader);
                }
                else
                {
                    // A missing id gives a freshly constructed M_Delivier rather than null, unlike
                    // GetDelivierBydeliname, which returns null on a miss.
                    return new M_Delivier();
                }
            }

        }
        /// <summary>
        /// Copies the current row into a new model, then closes and disposes the reader. All
        /// nineteen named columns must be present in the result, because the SqlDataReader indexer
        /// throws IndexOutOfRangeException for an unknown column name.
        /// </summary>
        private M_Delivier GetDelivierInfoFromReader(SqlDataReader reader)
        {
            M_Delivier m_Delivier = new M_Delivier();
            // Values pass through ToString, so a DBNull column reaches DataConverter as an empty
            // string. Money fields are converted with CDouble and weight fields with CFloat.
            m_Delivier.id = DataConverter.CLng(reader["id"].ToString());
            m_Delivier.deliname =reader["deliname"].ToString();
            m_Delivier.deliinfo = reader["deliinfo"].ToString();
            m_Delivier.delitype = DataConverter.CDouble(reader["delitype"].ToString());
            m_Delivier.shuilv = DataConverter.CDouble(reader["shuilv"].ToString());
            m_Delivier.selectto = DataConverter.CLng(reader["selectto"].ToString());
            m_Delivier.isuse = DataConverter.CLng(reader["isuse"].ToString());
            m_Delivier.istype = DataConverter.CLng(reader["istype"].ToString());
            m_Delivier.citymoney = DataConverter.CDouble(reader["citymoney"].ToString());
            m_Delivier.citykg = DataConverter.CFloat(reader["citykg"].ToString());
            m_Delivier.bigcitykg = DataConverter.CFloat(reader["bigcitykg"].ToString());
            m_Delivier.bigcitymoney = DataConverter.CDouble(reader["bigcitymoney"].ToString());
            m_Delivier.maxcity = DataConverter.CDouble(reader["maxcity"].ToString());
            m_Delivier.outmoney = DataConverter.CDouble(reader["outmoney"].ToString());
            m_Delivier.outkg = DataConverter.CFloat(reader["outkg"].ToString());
            m_Delivier.bigoutkg = DataConverter.CFloat(reader["bigoutkg"].ToString());
            m_Delivier.bigoutmoney = DataConverter.CDouble(reader["bigoutmoney"].ToString());
            m_Delivier.maxout = DataConverter.CDouble(reader["maxout"].ToString());
            m_Delivier.city = reader["city"].ToString();
            reader.Close();
            reader.Dispose();
            return m_Delivier;
        }
        #endregion
        /// <summary>
        /// Runs the same PR_Delivier_GetById procedure as GetDelivierByid, but returns the whole
        /// result as a DataTable instead of mapping one row.
        /// </summary>
        public DataTable GetDelivierByUid(Int32 id)//根据UID返回快递方式的物品显示
        {
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_Delivier_GetById", prams);
        }

        public M_Delivier GetDelivierBydeliname(string Deliname)
        {
            // Matches deliname exactly through a parameter. If several rows share the name, only
            // the first row read is mapped, and with no ORDER BY the server decides which row that
            // is.
            string strSql = "select * from ZL_Delivier where deliname=@Deliname";

            SqlParameter parms = new SqlParameter("@Deliname", Deliname);
            {
                using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, new SqlParameter[] { parms }))
                {
                    if (reader.Read())
                    {
                        return GetDelivierInfoFromReader(reader);
                    }
                    else
                    {
                        // When no row has that name the method returns null, so callers have to
                        // null-check this lookup.
                        return null;
                    }
                }
            }
        }
       
    }
}
