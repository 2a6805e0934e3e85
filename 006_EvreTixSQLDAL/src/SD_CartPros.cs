/*
 * Reads and writes the ZL_CartPro table, whose rows carry a CartID, a ProID, a quantity and money
 * amounts, and later an Orderlistid once UpCartProorcode stamps an order id onto every row of a
 * cart. Add, Update and GetSumAllMoney build their parameters through GetParameters, which maps
 * all sixteen M_CartPros fields in a fixed order; Add and Update pass them to stored procedures,
 * while GetSumAllMoney runs inline SQL. Most reads build inline SQL, and many of them join
 * ZL_Commodities on ProID to add product columns such as proclass. The two single-row lookups
 * share GetProjectInfoFromReader, which turns the first reader row into an entity, and both return
 * a freshly constructed M_CartPros instead of null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_CartPros : IDAL.ID_CartPros
    {
        #region 添加产品
        /// <summary>
        /// Sends every entity field, ID included, to PR_CartPro_Adds; the bool is whatever
        /// SqlHelper.ExecuteProc reports for that call.
        /// </summary>
        public bool Add(M_CartPros m_CartPros)
        {
            string strSql = "PR_CartPro_Adds";
            SqlParameter[] parameters = GetParameters(m_CartPros);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }
        #endregion

        #region 删除ID
        public bool DeleteByID(int CartProId)
        {
            SqlParameter[] parameters ={
				new SqlParameter("@ID",SqlDbType.Int,4)
			};
            parameters[0].Value = CartProId;
            return SqlHelper.ExecuteProc("PR_CartPro_Del", parameters);
        }
        #endregion

        #region 修改购车
        /// <summary>
        /// Uses exactly the same sixteen parameters as Add, so a field added to GetParameters
        /// reaches both procedures and both must accept it.
        /// </summary>
        public bool Update(M_CartPros m_CartPros)
        {
            SqlParameter[] parameters = GetParameters(m_CartPros);
            return SqlHelper.ExecuteProc("PR_CartPro_Update", parameters);
        }

        #endregion

        #region 获取该网站所有产品
        private SqlParameter[] GetParameters(M_CartPros m_CartPros)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@id",SqlDbType.Int,4),
					new SqlParameter("@CartID",SqlDbType.Int,4),
					new SqlParameter("@ProID",SqlDbType.Int,4),
					new SqlParameter("@Pronum",SqlDbType.Int,4),
					new SqlParameter("@Username",SqlDbType.VarChar,255),
					new SqlParameter("@Proname",SqlDbType.VarChar,255),
					new SqlParameter("@Danwei",SqlDbType.VarChar,50),
                     new SqlParameter("@Shijia",SqlDbType.Money),
					new SqlParameter("@AllMoney",SqlDbType.Money),
					new SqlParameter("@Addtime",SqlDbType.DateTime),
					new SqlParameter("@Bindpro",SqlDbType.NVarChar,50),
					new SqlParameter("@ProSeller",SqlDbType.NVarChar,255),
					new SqlParameter("@PerID",SqlDbType.NVarChar,20),
                     new SqlParameter("@city",SqlDbType.NVarChar,50),
                     new SqlParameter("@type",SqlDbType.Int),
                     new SqlParameter("@Attribute",SqlDbType.NVarChar),
                     };
            parameters[0].Value = m_CartPros.ID;
            parameters[1].Value = m_CartPros.CartID;
            parameters[2].Value = m_CartPros.ProID;
            parameters[3].Value = m_CartPros.Pronum;
            parameters[4].Value = m_CartPros.Username;
            parameters[5].Value = m_CartPros.Proname;
            parameters[6].Value = m_CartPros.Danwei;
            parameters[7].Value = m_CartPros.Shijia;
            parameters[8].Value = m_CartPros.AllMoney;
			parameters[9].Value = m_CartPros.Addtime;
			parameters[10].Value = m_CartPros.Bindpro;
            parameters[11].Value = m_CartPros.ProSeller;
			parameters[12].Value = m_CartPros.PerID;
            parameters[13].Value = m_CartPros.City;
            parameters[14].Value = m_CartPros.Type;
            parameters[15].Value = m_CartPros.Attribute;
            return parameters;
        }

        /// <summary>
        /// Returns every row of the table, newest id first, with no cart, user or order filter.
        /// </summary>
        public DataTable GetCartProAll()
        {

            string strSql = "select * from ZL_CartPro order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// The first argument becomes Orderlistid and the second is matched against CartID, so one
        /// statement stamps all rows of that cart. Example: UpCartProorcode(15, 7) sets Orderlistid
        /// = 15 on every row whose CartID is 7.
        /// </summary>
        public bool UpCartProorcode(int id, int cproid)
        {
            string strSql = "update ZL_CartPro set Orderlistid = " + id + " where CartID=" + cproid;
            return SqlHelper.ExecuteSql(strSql);
        }
        #endregion

        #region 通过id获得对象
        /// <summary>
        /// Both the row id and the row's own type column must match; with no match the caller gets
        /// a new M_CartPros rather than null.
        /// </summary>
        public M_CartPros GetCartProByid(int CartProId, int type)
        {
            string strSql = "select * from ZL_CartPro where id=" + CartProId + " AND type=" + type;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
            {
                if (rdr.Read())
                {
                    return GetProjectInfoFromReader(rdr);
                }
                else
                {
                    return new M_CartPros();
                }
            }
        }
        /// <summary>
        /// Same lookup without the type filter, done by PR_CartPro_GetById; an unmatched id again
        /// yields a new M_CartPros.
        /// </summary>
        public M_CartPros GetCartProByid(int CartProId)
        {

            SqlParameter[] parameters ={
									 new SqlParameter("@id",SqlDbType.Int,4),
									 };
            parameters[0].Value = CartProId;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_CartPro_GetById", parameters))
            {
                if (rdr.Read())
                {
                    return GetProjectInfoFromReader(rdr);
                }
                else
                {
                    return new M_CartPros();
                }
            }
        }

        #endregion
        #region 私有方法

        /// <summary>
        /// Numeric, money and date columns are turned to strings before DataConverter converts
        /// them, while Type passes the raw column object instead. Only the current row is read: the
        /// reader is closed before returning, so both callers return straight away and their using
        /// blocks then dispose a reader that is already closed.
        /// </summary>
        private M_CartPros GetProjectInfoFromReader(SqlDataReader rdr)
        {
            M_CartPros m_CartPros = new M_CartPros();
            m_CartPros.ID = DataConverter.CLng(rdr["ID"].ToString());
            m_CartPros.CartID = DataConverter.CLng(rdr["CartID"].ToString());
            m_CartPros.ProID = DataConverter.CLng(rdr["ProID"].ToString());
            m_CartPros.Pronum = DataConverter.CLng(rdr["Pronum"].ToString());
            m_CartPros.Username = rdr["Username"].ToString();
            m_CartPros.Proname = rdr["Proname"].ToString();
            m_CartPros.Danwei = rdr["Danwei"].ToString();
            m_CartPros.Shijia = DataConverter.CDouble(rdr["Shijia"].ToString());
            m_CartPros.AllMoney = DataConverter.CDouble(rdr["AllMoney"].ToString());
            m_CartPros.Addtime = DataConverter.CDate(rdr["Addtime"].ToString());
            m_CartPros.Bindpro = rdr["Bindpro"].ToString();
            m_CartPros.ProSeller = rdr["ProSeller"].ToString();
            m_CartPros.PerID = rdr["PerID"].ToString();
            m_CartPros.City = rdr["city"].ToString();
            m_CartPros.Type = DataConverter.CLng(rdr["type"]);
            m_CartPros.Attribute = rdr["Attribute"].ToString();
            rdr.Close();
            rdr.Dispose();
            return m_CartPros;
        }


        public DataTable GetM_CartProByUid(int id)
        {
            SqlParameter[] parameters ={
									 new SqlParameter("@id",SqlDbType.Int,4),
									 };
            parameters[0].Value = id;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_CartPro_GetById", parameters);
        }

        /// <summary>
        /// The comma join with a.proid=b.id acts as an inner join, so cart rows whose ProID has no
        /// ZL_Commodities row are left out; the result adds the product's proclass.
        /// </summary>
        public DataTable GetCartProCartID(int CartID)
        {

            string strSql = "select a.*,b.proclass from ZL_CartPro a,ZL_Commodities b  where a.CartID = " + CartID + " and a.proid=b.id order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <summary>
        /// The user name is bound as a parameter and null becomes an empty string, which matches
        /// only rows whose Username is empty, not rows where it is NULL.
        /// </summary>
        public DataTable GetCartProCartID(int CartID, string username)
        {
            string strSql = "select a.*,b.proclass from ZL_CartPro a,ZL_Commodities b where a.UserName=@username AND a.CartID = " + CartID + " AND a.proid=b.id order by(a.id) desc";
            SqlParameter[] parameters ={
									 new SqlParameter("@username",SqlDbType.NVarChar,255),
									 };
            parameters[0].Value = username ?? "";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// Here type filters the product's proclass in ZL_Commodities, unlike
        /// GetCartProOrderID(int, int) and GetCartProOrderIDW(int, int), which filter the cart
        /// row's own type column.
        /// </summary>
        public DataTable GetCartProCartID(int CartID, int type)
        {
            string strSql = "select a.*,b.proclass from ZL_CartPro a,ZL_Commodities b where a.CartID = " + CartID + " AND b.proclass=" + type + " and a.proid=b.id order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <summary>
        /// Same cart query as GetCartProCartID(int) but also brings back the product's procontent.
        /// </summary>
        public DataTable GetShopCarID(int CarID)
        {

            string strSql = "select a.*,b.procontent,b.proclass from ZL_CartPro a,ZL_Commodities b where a.CartID = " + CarID + " and a.proid=b.id order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
        /// <summary>
        /// Finds order lines through Orderlistid, the value UpCartProorcode writes, and returns
        /// every column of both joined tables.
        /// </summary>
        public DataTable GetCartProOrderID(int Orderid)
        {

            string strSql = "select a.*,b.* from ZL_CartPro a,ZL_Commodities b where a.Orderlistid = " + Orderid + " and a.proid=b.id  order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        /// <summary>
        /// Adds a bound user-name filter to the order query; a null name is sent as an empty
        /// string.
        /// </summary>
        public DataTable GetCartProOrderID(int Orderid, string userName)
        {

            string strSql = "select a.*,b.* from ZL_CartPro a,ZL_Commodities b where a.Orderlistid = " + Orderid + " AND a.userName=@userName and a.proid=b.id order by(a.id) desc";
            SqlParameter[] parameters ={
									 new SqlParameter("@userName",SqlDbType.NVarChar,255),
									 };
            parameters[0].Value = userName ?? "";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// Returns the order's lines of the given type, without the product join.
        /// </summary>
        public DataTable GetCartProOrderID(int Orderid, int type)
        {
            // Because there is no join, lines whose product row is gone are still returned here.
            string strSql = "select * from ZL_CartPro where Orderlistid = " + Orderid + " and type=@type order by(id) desc";
            SqlParameter[] parameters ={
									 new SqlParameter("@type",SqlDbType.Int,4),
									 };
            parameters[0].Value = type;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        #endregion
        /// <summary>
        /// Marks one row as sent by setting sended to 1; other rows of the same cart or order are
        /// left as they are.
        /// </summary>
        public bool Upsended(int ID)
        {
            SqlParameter[] parameters ={
									 new SqlParameter("@ID",SqlDbType.Int,4),
									 };
            parameters[0].Value = ID;
            string strSql = "update ZL_CartPro set sended =1 where ID=@ID";
            return SqlHelper.ExecuteSql(strSql, parameters);
        }
        /// <summary>
        /// Matches on user and product only, so rows from any cart or order, with or without an
        /// Orderlistid, come back together.
        /// </summary>
        public DataTable GetUserAndPID(string username, int pid)
        {
            string strsql = "select * from ZL_CartPro where Username=@username and ProID=" + pid;
            SqlParameter[] parameters ={
									 new SqlParameter("@username",SqlDbType.NVarChar,255),
									 };
            parameters[0].Value = username ?? "";
            return SqlHelper.ExecuteTable(CommandType.Text, strsql, parameters);
        }

        /// <summary>
        /// Order lines joined to their product, returning only Proinfo and Procontent from
        /// ZL_Commodities instead of all of its columns.
        /// </summary>
        public DataTable GetCartProOrderIDW(int Orderid)
        {

            string strSql = "select a.*,b.Proinfo,b.Procontent from ZL_CartPro a,ZL_Commodities b where a.ProID=b.ID and Orderlistid = " + Orderid + " order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        public DataTable GetCartProOrderIDW(int Orderid, string userName)
        {

            string strSql = "select a.*,b.Proinfo,b.Procontent from ZL_CartPro a,ZL_Commodities b where username=@userName AND a.ProID=b.ID and Orderlistid = " + Orderid + " order by(a.id) desc";
            SqlParameter[] parameters ={
									 new SqlParameter("@userName",SqlDbType.NVarChar,255),
									 };
            parameters[0].Value = userName ?? "";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parameters);
        }
        /// <summary>
        /// Filters on the cart row's type column; the inline value is an int, so no quoting is
        /// involved.
        /// </summary>
        public DataTable GetCartProOrderIDW(int Orderid, int type)
        {
            string strSql = "select a.*,b.Proinfo,b.Procontent from ZL_CartPro a,ZL_Commodities b where a.ProID=b.ID and Orderlistid = " + Orderid + " AND a.type=" + type + " order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }

        public bool DeleteByPreID(int CartProId)
        {
            SqlParameter[] parameters ={
				new SqlParameter("@ID",SqlDbType.Int,4)
			};
            parameters[0].Value = CartProId;
            return SqlHelper.ExecuteProc("PR_CartPro_DelPre", parameters);
        }
        /// <summary>
        /// 根据购物车编号，通过数量*价格获得总价格
        /// </summary>
        /// <param name="m_CartPros">购物车商品实体类</param>
        /// <returns></returns>
        public double GetSumAllMoney(M_CartPros m_CartPros)
        {
            // Only @cartid is read by the query; the other parameters from GetParameters are sent
            // but ignored. With no matching rows SUM yields NULL, which ISNULL turns into 0.
            string strSql = "SELECT ISNULL(SUM(ALLMONEY),0) FROM ZL_CARTPRO where CartID=@cartid";
            // Example: two rows in cart 7 with AllMoney 12.5 and 30 give 42.5, taken from the
            // entity's CartID sent as @cartid.
            SqlParameter[] parameters = GetParameters(m_CartPros);
            // The money sum keeps its fractional part, like AllMoney itself.
            return Convert.ToDouble(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }
    }
}
