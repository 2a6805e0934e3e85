/*
 * Reads and writes shopping cart rows in ZL_UserCart. Add, Update and delete go through stored
 * procedures, with Add and Update sharing the fourteen parameters built by GetParameters. Most
 * listing methods run inline SELECT text and return DataTables ordered by id descending. Lookup by
 * id goes through PR_UserCart_GetById from three methods: FondCart tests existence, GetCartByid
 * maps the first row through GetCartInfoFromReader, and GetCartByUid returns the raw table.
 * Getotherinfo and delotherinfo filter by Addtime age, counted with SQL Server's datediff in day
 * boundaries.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;


namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 用户与购物车
    /// </summary>
    public class SD_UserCart : ID_UserCart
    {
        #region ----公共函数部份----
        public SD_UserCart()
        {
        }

        public bool Add(M_UserCart m_UserCart)
        {
            string sqlText = "PR_UserCart_Add";
            SqlParameter[] parameters = GetParameters(m_UserCart);
            // The bool comes straight from SqlHelper.ExecuteProc. Every parameter from
            // GetParameters, @id included, is passed to PR_UserCart_Add.
            return SqlHelper.ExecuteProc(sqlText, parameters);
        }

        public bool DeleteByID(int CartId)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@id",SqlDbType.Int,4),
            }; 
			parameters[0].Value = CartId;
			// The cart row id goes to PR_UserCart_Del as @id, the same parameter name the lookup
			// procedure uses.
			return SqlHelper.ExecuteProc("PR_UserCart_Del", parameters);
        }

        public bool Update(M_UserCart m_UserCart)
        {
            SqlParameter[] parameters = GetParameters(m_UserCart);
            // Same parameter set as Add, so the model must hold the row id in its id field for
            // PR_UserCart_Update to receive it.
            return SqlHelper.ExecuteProc("PR_UserCart_Update", parameters);
        }

        public DataTable FondCartno(string Cartno)
        {
             // Cartid is a text column matched exactly. A null argument becomes an empty string,
             // so the query then finds rows whose Cartid is empty. Highest ids come first.
             string sqlText = "select * from ZL_UserCart where Cartid=@Cartid order by(id) desc";
             SqlParameter[] sp = { new SqlParameter("@Cartid", Cartno ?? "") };
             return SqlHelper.ExecuteTable(CommandType.Text, sqlText, sp);
        }

        public bool FondCart(int id)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@id",SqlDbType.Int,4),
             }; 
			parameters[0].Value = id;
			// This runs the same PR_UserCart_GetById procedure that GetCartByid reads from, so
			// both work from one lookup by @id.
			return SqlHelper.Exists(CommandType.StoredProcedure, "PR_UserCart_GetById", parameters);    
        }

        private SqlParameter[] GetParameters(M_UserCart m_UserCart)
        {
            // Integer, date and money parameters are declared without a size. The NVarChar sizes
            // are 255 for Cartid and 50 for Username and Getip.
            SqlParameter[] param =
            {
                new SqlParameter("@id",SqlDbType.Int),

                new SqlParameter("@Cartid",SqlDbType.NVarChar,255),

                new SqlParameter("@Userid",SqlDbType.Int),

                new SqlParameter("@Username",SqlDbType.NVarChar,50),

                new SqlParameter("@Addtime",SqlDbType.DateTime),

                new SqlParameter("@Pronum",SqlDbType.Int),

                new SqlParameter("@AllMoney",SqlDbType.Money),

                new SqlParameter("@Getip",SqlDbType.NVarChar,50),

                new SqlParameter("@Colonel",SqlDbType.Int),

                new SqlParameter("@ColonelNum",SqlDbType.Int),

                new SqlParameter("@ColonelMoney",SqlDbType.Money),

                new SqlParameter("@ColonelNowNum",SqlDbType.Int),

                new SqlParameter("@ColonelTime",SqlDbType.DateTime),

                new SqlParameter("@FarePrice",SqlDbType.Money),
            };

            // Assignments follow the declaration order by index. Inserting a parameter above
            // shifts every index below it, and each of those assignments must then be renumbered.
            param[0].Value = m_UserCart.id;
            param[1].Value = m_UserCart.Cartid;
            param[2].Value = m_UserCart.Userid;
            param[3].Value = m_UserCart.Username;
            param[4].Value = m_UserCart.Addtime;
            param[5].Value = m_UserCart.Pronum;
            param[6].Value = m_UserCart.AllMoney;
            param[7].Value = m_UserCart.Getip;
            param[8].Value = m_UserCart.Colonel;
            param[9].Value = m_UserCart.ColonelNum;
            param[10].Value = m_UserCart.ColonelMoney;
            param[11].Value = m_UserCart.ColonelNowNum;
            param[12].Value = m_UserCart.ColonelTime;
            param[13].Value = m_UserCart.FarePrice;
            return param;
        }

        /// <summary>得到全部商品</summary>
        public DataTable GetCartAll()
        {
            // No filter is applied, so every cart row of every user comes back, highest id first.
            string sqlText = "select * from ZL_UserCart order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
        }
        /// <summary>得到用户商品</summary>
        public DataTable GetCartUser(string Username)
        {
            string sqlText = "select * from ZL_UserCart where Username = @Username order by(id) desc";
            // Username is matched exactly. A null argument is replaced with an empty string, which
            // then returns rows stored with an empty Username.
            SqlParameter[] sp = { new SqlParameter("@Username", Username ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, sqlText, sp);
        }

        /// <summary>得到此ID的购物信息</summary>
        public M_UserCart GetCartByid(int CartId)
        {
            SqlParameter[] parameters ={
                new SqlParameter("@id",SqlDbType.Int,4),
            };
            parameters[0].Value = CartId;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_UserCart_GetById", parameters))
            {
                // Only the first row is mapped. With no row, an empty M_UserCart is returned
                // rather than null.
                if (reader.Read())
                {
                    // GetCartInfoFromReader closes the reader before returning, and the using
                    // block disposes it again on exit.
                    return GetCartInfoFromReader(reader);
                }
                return new M_UserCart();
            }
        }
        private M_UserCart GetCartInfoFromReader(SqlDataReader reader)
        {
            M_UserCart cartinfo = new M_UserCart();
            // Numeric, date and money columns pass through their string form into DataConverter.
            // Text columns keep ToString, so a database NULL turns into an empty string.
            cartinfo.id = DataConverter.CLng(reader["id"].ToString());
            cartinfo.Cartid = reader["Cartid"].ToString();
            cartinfo.Userid = DataConverter.CLng(reader["Userid"].ToString());
            cartinfo.Username = reader["Username"].ToString();
            cartinfo.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
            cartinfo.Pronum = DataConverter.CLng(reader["Pronum"].ToString());
            cartinfo.AllMoney = DataConverter.CDouble(reader["AllMoney"].ToString());
            cartinfo.Getip = reader["Getip"].ToString();
            cartinfo.Colonel = DataConverter.CLng(reader["Colonel"].ToString());
            cartinfo.ColonelNum = DataConverter.CLng(reader["ColonelNum"].ToString());
            cartinfo.ColonelMoney = DataConverter.CDouble(reader["ColonelMoney"].ToString());
            cartinfo.ColonelNowNum = DataConverter.CLng(reader["ColonelNowNum"].ToString());
            cartinfo.ColonelTime = DataConverter.CDate(reader["ColonelTime"].ToString());
            cartinfo.FarePrice = DataConverter.CDouble(reader["FarePrice"].ToString());
            // Closing the reader here means this helper maps one row only.
            reader.Close();
            reader.Dispose();
            return cartinfo;
        }
        /// <summary>得到此ID的购物信息</summary>
        public DataTable GetCartByUid(int id)
        {
            SqlParameter[] parameters = { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            // The id goes to the same PR_UserCart_GetById call as GetCartByid. The difference is
            // that every row the procedure returns is kept in a DataTable instead of only the
            // first being mapped.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_UserCart_GetById", parameters);
        }

        /// <summary>得到购物信息--Admin商品统计</summary>
        public DataTable Getotherinfo(int selecttype)
        {
            DataTable ds;
            string sqlText = "";
            // selecttype picks an Addtime window. Values 1 and any unmatched value list every row,
            // 2 keeps rows with a non-empty Username, and 3 to 5 keep rows whose datediff day
            // count is under 1, 7 and 31.
            switch (selecttype)
            {
                case 1:
                    sqlText = "select * from ZL_UserCart order by(id) desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
                case 2:
                    // Username<>'' also drops rows whose Username is NULL, since a comparison with
                    // NULL is never true.
                    sqlText = "select * from ZL_UserCart where Username<>'' order by(id) desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
                case 3:
                    // datediff(day, ...) counts midnight boundaries crossed, so < 1 means added
                    // today by the server clock. For example, a cart added at 23:59 yesterday
                    // gives 1 at 00:01 and is left out.
                    sqlText = "select * from ZL_UserCart where datediff(day,addtime,getdate())<1 order by id desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
                case 4:
                    // With < 7, the window is today plus the six previous calendar days.
                    sqlText = "select * from ZL_UserCart where datediff(day,addtime,getdate())<7 order by id desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
                case 5:
                    sqlText = "select * from ZL_UserCart where datediff(day,addtime,getdate())<31 order by id desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
                default:
                    sqlText = "select * from ZL_UserCart order by(id) desc";
                    ds = SqlHelper.ExecuteTable(CommandType.Text, sqlText, null);
                    break;
            }
            return ds;
        }

        /// <summary>删除只是用于商品统计,系统自动删除未下单的商品</summary>
        public bool delotherinfo(int info)
        {
            // A row is deleted when more than info day boundaries have passed since Addtime. For
            // info = 30, a cart with a datediff of 31 or more is removed, while one at exactly 30
            // stays.
            string sqlText = "delete from ZL_UserCart where datediff(day,addtime,getdate())>" + info;
            return SqlHelper.ExecuteSql(sqlText);
        }


        #endregion



    }
}
