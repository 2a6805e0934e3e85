/*
 * Stores and queries ZL_UserCartPro rows, each tying a product to a cart and carrying user, money
 * and time fields. Add, delete, update and lookup by id go through stored procedures, while
 * listing and order linking build SQL text here. Add and Update share GetParameters, which sends
 * all eleven fields including id. Single records are mapped by GetProjectInfoFromReader, which
 * closes the reader after the first row, and a miss yields an empty model rather than null.
 * UpCartProorcode links every line of a cart to an order id, and GetCartProOrderID lists lines by
 * that id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model; 
namespace EvreTix.SQLDAL
{
    public class SD_UserCartPro : ID_UserCartPro
    {
        //增加
        public bool Add(M_UserCartPro m_UserCartPro)
        {
            // Add and Update both send the full parameter set, id included. Which fields each
            // procedure actually uses is up to the procedure.
            string strSql = "PR_UserCartPro_Add";
            SqlParameter[] parameters = GetParameters(m_UserCartPro);
            return SqlHelper.ExecuteProc(strSql, parameters);
        }

        //删除
        public bool DeleteByID(int CartProId)
        {
            SqlParameter[] p = new SqlParameter[1];
            // This procedure takes the key as @ID, while PR_UserCartPro_GetById is called with
            // @id.
            p[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
            p[0].Value = CartProId;
            return SqlHelper.ExecuteProc("PR_UserCartPro_Del", p);
        }

        //修改产品函数
        public bool Update(M_UserCartPro m_UserCartPro)
        {
            SqlParameter[] prams = GetParameters(m_UserCartPro);
            return SqlHelper.ExecuteProc("PR_UserCartPro_Update", prams);

        }
        /// <summary>
        /// 修改产品参数
        /// </summary>
        /// <param name="m_UserCartPro"></param>
        /// <returns></returns>
        private SqlParameter[] GetParameters(M_UserCartPro m_UserCartPro)
        {
            // Array positions are fixed by the index-based assignments below, 0 to 10. The three
            // Money parameters carry the fields that GetProjectInfoFromReader reads back with
            // CDouble.
            SqlParameter[] prams =
	              {
                        new SqlParameter("@id", SqlDbType.Int),
			            new SqlParameter( "@CartID", SqlDbType.Int ),
			            new SqlParameter( "@ProID", SqlDbType.Int ),
			            new SqlParameter( "@Pronum", SqlDbType.Int ),
			            new SqlParameter( "@Username",  SqlDbType.NVarChar, 255 ),
                        new SqlParameter( "@Proname",  SqlDbType.NVarChar, 255 ),
                        new SqlParameter( "@Danwei",  SqlDbType.NVarChar, 50 ),
                        new SqlParameter( "@Shijia",  SqlDbType.Money ),
                        new SqlParameter( "@AllMoney",  SqlDbType.Money ),
                        new SqlParameter( "@Addtime",  SqlDbType.DateTime, 8 ),
                        new SqlParameter( "@FarePrice",  SqlDbType.Money)
		                   };
            prams[0].Value = m_UserCartPro.id;
            prams[1].Value = m_UserCartPro.CartID;
            prams[2].Value = m_UserCartPro.ProID;
            prams[3].Value = m_UserCartPro.Pronum;
            prams[4].Value = m_UserCartPro.Username;
            prams[5].Value = m_UserCartPro.Proname;
            prams[6].Value = m_UserCartPro.Danwei;
            prams[7].Value = m_UserCartPro.Shijia;
            prams[8].Value = m_UserCartPro.AllMoney;
            prams[9].Value = m_UserCartPro.Addtime;
            prams[10].Value = m_UserCartPro.FarePrice;
            return prams;
        }

        /// <summary>
        /// 得到数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetCartProAll()
        {
            // Rows are sorted by id descending, so the highest id comes first.
            string str = "select * from ZL_UserCartPro order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        /// 更新产品中的订单id
        /// </summary>
        /// <param name="id">订单id</param>
        /// <param name="cproid">购物车id</param>
        /// <returns></returns>
        public bool UpCartProorcode(int id, int cproid)
        {

            // Every line of the cart is updated, not a single row. For example, id 12 and cproid 5
            // build: update ZL_UserCartPro set Orderlistid = 12 where CartID=5.
            string strSql = "update ZL_UserCartPro set Orderlistid = " + id + " where CartID=" + cproid;
            return SqlHelper.ExecuteSql(strSql);
        }

        /// <summary>
        ///  根据ID获取一类信息
        /// </summary>
        /// <param name="CartProId"></param>
        /// <returns></returns>
        public M_UserCartPro GetCartProByid(int CartProId)
        {
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@id", SqlDbType.Int, 4);
            p[0].Value = CartProId;
            // Only the first row is read, because GetProjectInfoFromReader closes the reader. The
            // using block disposes it afterwards.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_UserCartPro_GetById", p))
            {
                if (reader.Read())
                {
                    return GetProjectInfoFromReader(reader);
                }
                else
                {
                    // An id with no row returns a default-valued model, not null.
                    return new M_UserCartPro();
                }
            }
        }


        M_UserCartPro GetProjectInfoFromReader(SqlDataReader reader)
        {
            // Each column is converted from its string form: integers through DataConverter.CLng,
            // the three money columns through CDouble and Addtime through CDate. Null handling
            // therefore depends on DataConverter.
            M_UserCartPro info = new M_UserCartPro();

            info.id = DataConverter.CLng(reader["id"].ToString());
            info.CartID = DataConverter.CLng(reader["CartID"].ToString());
            info.ProID = DataConverter.CLng(reader["ProID"].ToString());
            info.Pronum = DataConverter.CLng(reader["Pronum"].ToString());
            info.Username = reader["Username"].ToString();
            info.Proname = reader["Proname"].ToString();
            info.Danwei = reader["Danwei"].ToString();
            info.Shijia = DataConverter.CDouble(reader["Shijia"].ToString());
            info.AllMoney = DataConverter.CDouble(reader["AllMoney"].ToString());
            info.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
            info.FarePrice = DataConverter.CDouble(reader["FarePrice"].ToString());
            // Closing here ends the caller's reader, so each call yields at most one record.
            reader.Close();
            reader.Dispose();
            return info;
        }

        /// <summary>
        /// 根据ID得到购物车产品信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public DataTable GetM_UserCartProByUid(int id)
        {
            SqlParameter[] p = new SqlParameter[1];
            p[0] = new SqlParameter("@id", SqlDbType.Int, 4);
            p[0].Value = id;
            // Calls the same procedure as GetCartProByid, but returns the whole result set as a
            // DataTable instead of a mapped first row.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_UserCartPro_GetById", p);
        }

        /// <summary>
        ///  根据CartID查询用户购物车产品
        /// </summary>
        /// <param name="CartID"></param>
        /// <returns></returns>
        public DataTable GetCartProCartID(int CartID)
        {
            // Returns the lines of one cart, highest id first.
            string str = "select * from ZL_UserCartPro where CartID = " + CartID + " order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        ///  根据Orderid(订单id)查询用户购物车产品
        /// </summary>
        /// <param name="Orderid"></param>
        /// <returns></returns>
        public DataTable GetCartProOrderID(int Orderid)
        {
            // The comma join keeps only lines whose proid matches an id in ZL_UserShop and adds
            // that product's proclass column. Lines with no matching product are left out.
            string str = "select a.*,b.proclass from ZL_UserCartPro a,ZL_UserShop b  where a.Orderlistid = " + Orderid + "and a.proid=b.id order by(a.id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        ///  查询购物车里是否有该产品
        /// </summary>
        /// <param name="proid"></param>
        /// <param name="cartid"></param>
        /// <returns></returns>
        public M_UserCartPro GetSelect(int proid, int cartid)
        {
            // Unlike the other text queries here, the values are passed as parameters.
            // SqlParameter(name, value) infers Int from the int arguments.
            string str = "select * from ZL_UserCartPro where CartID=@CartID AND proid=@proid";
            SqlParameter[] P ={
            new SqlParameter("@CartID", cartid),
            new SqlParameter("@proid",proid)
            };
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, str, P))
            {
                // If the cart holds more than one line for the product, only the first row
                // returned is mapped. No match yields a default-valued model rather than null.
                if (reader.Read())
                {
                    return GetProjectInfoFromReader(reader);
                }
                else
                {
                    return new M_UserCartPro();
                }
            }
        }
    }
}
