/*
 * Reads and writes rows of the ZL_Cart table for the cart model, mixing inline SQL text with
 * stored procedures through SqlHelper. Single-row lookups read through a SqlDataReader, are mapped
 * by GetCartInfoFromReader, and return an empty M_Cart instead of null when nothing matches. List
 * queries return a DataTable with the newest id first. Add and Update share GetParameters, so both
 * procedures receive the same nine parameters. No state is kept between calls, so methods can be
 * called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_Cart; the constructor does no work, and each public method opens its own
    /// command through SqlHelper.
    /// </summary>
    public class SD_Cart : ID_Cart
    {
        public SD_Cart()
        {
        }

        #region  扩展方法

        /// <summary>
        /// 获取购物车表信息
        /// </summary>
        /// <returns></returns>
        public M_Cart GetCartByUserId(int userid)
        {
            // userid is an int, so it is written into the SQL text as digits. Only the first
            // returned row is mapped, even if the user has several carts, and a user with no cart
            // gets a default M_Cart.
            string sql = "SELECT * FROM ZL_Cart WHERE userId=" + userid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sql, null))
            {
                if (reader.Read())
                {
                    return GetCartInfoFromReader(reader);
                }
                return new M_Cart();

            }
        }
        #endregion


        #region 其他方法

        /// <summary>
        /// 添加购物车记录
        /// </summary>
        /// <param name="m_Cart"></param>
        public bool Add(M_Cart m_Cart)
        {
            string proName = "PR_Cart_Add";
            // The parameter list is the same one Update uses, so PR_Cart_Add must accept all nine
            // names, @id included. The bool comes straight from SqlHelper.ExecuteProc.
            SqlParameter[] parameters = GetParameters(m_Cart);
            return SqlHelper.ExecuteProc(proName, parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="CartId"></param>
        public bool DeleteByID(int CartId)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int,4)};
            parameters[0].Value = CartId;
            return SqlHelper.ExecuteProc("PR_Cart_Del", parameters);
        }
        /// <summary>
        /// 更新购物车记录
        /// </summary>
        /// <param name="m_Cart"></param>
        public bool Update(M_Cart m_Cart)
        {
            SqlParameter[] parameters = GetParameters(m_Cart);
            return SqlHelper.ExecuteProc("PR_Cart_Update", parameters);
        }
        /// <summary>
        /// 查询购物车单号是否存在
        /// </summary>
        /// <param name="Cartno"></param>
        /// <returns></returns>
        public DataTable FondCartno(string Cartno)
        {
            // Matches the string order number in the Cartid column, not the numeric id. A null
            // argument is sent as an empty string, so it matches carts whose Cartid is empty.
            string Sqlstr = "select * from ZL_Cart where Cartid= @Cartid order by(id) desc";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@Cartid",SqlDbType.NVarChar,255)};
            parameters[0].Value = Cartno ?? string.Empty;
            return SqlHelper.ExecuteTable(CommandType.Text, Sqlstr, parameters);
        }
        /// <summary>
        /// 查询用户单号
        /// </summary>
        /// <param name="CartID"></param>
        /// <returns></returns>
        public DataTable GetByCartID(string CartID)
        {
            // Despite the parameter name, the value filters the userid column. It is passed as
            // NVarChar text, which leaves any conversion for the comparison to SQL Server; null
            // becomes an empty string.
            string Sqlstr = "select * from ZL_Cart where userid= @userid order by(id) desc";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.NVarChar,255)};
            parameters[0].Value = CartID ?? string.Empty;

            return SqlHelper.ExecuteTable(CommandType.Text, Sqlstr, parameters);
        }
        /// <summary>
        /// 查询购物车是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool FondCart(int id)
        {
            // Calls the same PR_Cart_GetById procedure as GetCartByid and GetCartByUid. Here
            // SqlHelper.Exists only reports whether the procedure produced a result.
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int,4)};

            parameters[0].Value = id;
            return SqlHelper.Exists(CommandType.StoredProcedure, "PR_Cart_GetById", parameters);
        }

        /// <summary>
        /// 购物车参数
        /// </summary>
        /// <param name="m_Cart"></param>
        /// <returns></returns>
        private SqlParameter[] GetParameters(M_Cart m_Cart)
        {
            // Names and order must match what PR_Cart_Add and PR_Cart_Update declare. AllIntegral
            // is sent as Money like AllMoney, and @id and @Userid carry no explicit size.
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int),
            new SqlParameter("@Cartid",SqlDbType.NVarChar,255),
            new SqlParameter("@Userid",SqlDbType.Int),
            new SqlParameter("@Username",SqlDbType.NVarChar,50),
            new SqlParameter("@Addtime",SqlDbType.DateTime),
            new SqlParameter("@Pronum",SqlDbType.Int),
            new SqlParameter("@AllMoney",SqlDbType.Money),
            new SqlParameter("@Getip",SqlDbType.NVarChar,50),
            new SqlParameter("@AllIntegral",SqlDbType.Money)
            };
            parameters[0].Value = m_Cart.id;
            parameters[1].Value = m_Cart.Cartid;
            parameters[2].Value = m_Cart.Userid;
            parameters[3].Value = m_Cart.Username;
            parameters[4].Value = m_Cart.Addtime;
            parameters[5].Value = m_Cart.Pronum;
            parameters[6].Value = m_Cart.AllMoney;
            parameters[7].Value = m_Cart.Getip;
            parameters[8].Value = m_Cart.AllIntegral;

            return parameters;
        }

        #endregion

        #region 根据SqlDataReader对象，填充一个CartObject对象
        /// <summary>
        /// 根据所有购物车信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetCartAll()
        {
            // Returns every cart, newest id first; this is the same query Getotherinfo runs for
            // selecttype 1.
            string Sqlstr = "select * from ZL_Cart order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, Sqlstr, null);
        }
        /// <summary>
        /// 根据用户名查询信息
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public DataTable GetCartUser(string Username)
        {
            // Exact match on Username; a null argument becomes an empty string and so finds carts
            // saved without a user name.
            string Sqlstr = "select * from ZL_Cart where Username = @Username order by(id) desc";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@Username",SqlDbType.NVarChar,50)};
            parameters[0].Value = Username ?? string.Empty;
            return SqlHelper.ExecuteTable(CommandType.Text, Sqlstr, parameters);
        }
        /// <summary>
        /// 显示购物车信息
        /// </summary>
        /// <returns></returns>
        public M_Cart GetCartByid(int CartId)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int,4)};
            parameters[0].Value = CartId;
            // GetCartInfoFromReader closes the reader after mapping the current row, so only the
            // first row is ever used. An unknown id gives a default M_Cart, never null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Cart_GetById", parameters))
            {
                if (reader.Read())
                {
                    return GetCartInfoFromReader(reader);
                }
                return new M_Cart();

            }
        }
        /// <summary>
        /// Maps the current row by column name, so column order in the query does not matter. A
        /// NULL column becomes an empty string through ToString before the DataConverter calls. The
        /// reader is closed and disposed here, so this must be the caller's last use of it.
        /// </summary>
        private M_Cart GetCartInfoFromReader(SqlDataReader reader)
        {
            M_Cart m_Cart = new M_Cart();
            //id,Cartid,Userid,Username,Addtime,Pronum,AllMoney,Getip,AllIntegral
            m_Cart.id = DataConverter.CLng(reader["id"].ToString());
            m_Cart.Cartid = reader["Cartid"].ToString();
            m_Cart.Userid = DataConverter.CLng(reader["Userid"].ToString());
            m_Cart.Username = reader["Username"].ToString();
            m_Cart.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
            m_Cart.Pronum = DataConverter.CLng(reader["Pronum"].ToString());
            m_Cart.AllMoney = DataConverter.CDouble(reader["AllMoney"].ToString());
            m_Cart.AllIntegral = DataConverter.CDouble(reader["AllIntegral"].ToString());
            m_Cart.Getip = reader["Getip"].ToString();
            reader.Close();
            reader.Dispose();
            return m_Cart;

        }

        /// <summary>
        /// 购物车明细表
        /// </summary>
        public DataTable GetCartByUid(int id)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int,4)};

            parameters[0].Value = id;
            // Returns the same procedure's output as a table holding all rows, where GetCartByid
            // keeps only the first.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_Cart_GetById", parameters);
        }
        /// <summary>
        /// 获取统计信息
        /// </summary>
        /// <param name="selecttype">查询类型</param>
        /// <returns></returns>
        public DataTable Getotherinfo(int selecttype)
        {
            DataTable stinfo;
            string Strsql = "";
            // datediff counts calendar-day boundaries crossed, not elapsed hours. Case 3 keeps
            // carts added today: one from 23:59 yesterday gives 1 at 00:01 and is dropped. Case 4
            // keeps the last seven calendar days including today, and case 5 the last 31. Case 2
            // keeps carts with a non-empty Username. Case 1 and any other value return all carts.
            switch (selecttype)
            {
                case 1:
                    Strsql = "select * from ZL_Cart order by(id) desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
                case 2:
                    Strsql = "select * from ZL_Cart where Username<>'' order by(id) desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
                case 3:
                    Strsql = "select * from ZL_Cart where datediff(day,addtime,getdate())<1 order by id desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
                case 4:
                    Strsql = "select * from ZL_Cart where datediff(day,addtime,getdate())<7 order by id desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
                case 5:
                    Strsql = "select * from ZL_Cart where datediff(day,addtime,getdate())<31 order by id desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
                default:
                    Strsql = "select * from ZL_Cart order by(id) desc";
                    stinfo = SqlHelper.ExecuteTable(CommandType.Text, Strsql, null);
                    break;
            }
            return stinfo;
        }
        /// <summary>
        /// 删除统计信息
        /// </summary>
        /// <param name="info">删除的时间</param>
        /// <returns></returns>
        public bool delotherinfo(int info)
        {
            // Removes carts whose addtime lies more than info day boundaries back. With info 30, a
            // cart at 31 is deleted and one at exactly 30 is kept; with -1, every cart not dated
            // in the future matches.
            string Strsql = "delete from ZL_Cart where datediff(day,addtime,getdate())>" + info;
            return SqlHelper.ExecuteSql(Strsql);
        }

        /// <summary>
        /// 统计购物车总额
        /// </summary>
        /// <param name="charid">购物车单号</param>
        /// <returns></returns>
        public DataTable GetCarProList(string charid)
        {
            // The string cartid selects the cart, but cart lines join through their CartID to the
            // cart's numeric ID. Each row gives one line's product ProClass and that line's
            // AllMoney; totals are left to the caller.
            string Sqlstr = "select Zlcom.ProClass,Zlcp.AllMoney from zl_cartpro Zlcp,ZL_Commodities Zlcom,ZL_Cart Zlct where ";
            Sqlstr += " Zlct.cartid=@cartid and Zlcp.CartID=Zlct.ID and Zlcp.ProID=Zlcom.ID";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@cartid",SqlDbType.NVarChar,255)};
            parameters[0].Value = charid ?? string.Empty;
            return SqlHelper.ExecuteTable(CommandType.Text, Sqlstr, parameters);
        }

        /// <summary>
        /// 获得购物车共计金额
        /// </summary>
        /// <param name="charid"></param>
        /// <returns></returns>
        public string GetCartAll(string charid)
        {
            string Cartnumall = "";
            string Sqlstr = "select AllMoney from ZL_Cart where cartid=@cartid";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@cartid",SqlDbType.NVarChar,255)};
            parameters[0].Value = charid ?? string.Empty;
            // Reads only the first matching row and returns its AllMoney as text. When no cart
            // matches, the empty string set above is returned.
            SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, Sqlstr, parameters);
            if (rdr.Read())
            {
                Cartnumall = rdr["AllMoney"].ToString();
            }
            rdr.Close();
            return Cartnumall;
        }


        #endregion
    }
}
