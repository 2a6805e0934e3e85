/*
 * Persists the products attached to an exchange record in table ZL_ChangeProduct, one row per
 * product, keyed by P_ID and grouped by ExChangeID. Inserts take their values through
 * GetParameters, and updates change a row's quantity or product by P_ID. Reads return a DataTable
 * filtered by exchange and PState, optionally joined to ZL_UserShop for name and prices. Deletes
 * work by one exchange ID, by one row ID, or by a comma-separated ID list that GetSafeIds first
 * reduces to integers before it is spliced into the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_ChangeProduct : EvreTix.IDAL.ID_ChangeProduct
    {
        public SD_ChangeProduct()
        { }
        #region 成员方法
        /// <summary>
        /// 添加兑换商品记录
        /// </summary>
        public bool Add(M_ChangeProduct card)
        {
            // Only prodID, ExChangeID, PState and num are written; P_ID is not in the column list,
            // so the row takes whatever key the table assigns.
            string sqlstr = @"insert into ZL_ChangeProduct (prodID,ExChangeID,PState,num) values (@prodID,@ExChangeID,@PState,@num)";
            // Type 1 is the GetParameters branch that builds the four parameters named in this
            // insert, in matching order.
            SqlParameter[] Parameters = GetParameters(card, 1);
            return SqlHelper.ExecuteSql(sqlstr, Parameters);
        }
        public bool UpProductNum(M_ChangeProduct c)
        {
            // Changes only num; P_ID selects the row, so an unknown P_ID updates nothing.
            string sqlstr = "Update ZL_ChangeProduct set num=@num Where P_ID=@P_ID";
            SqlParameter[] Parameters = new SqlParameter[] { };
            Parameters = new SqlParameter[2] {
				new SqlParameter("@P_ID",SqlDbType.Int),
                new SqlParameter("@num",SqlDbType.Int)
		   };
            Parameters[0].Value = c.P_ID;
            Parameters[1].Value = c.num;
            return SqlHelper.ExecuteSql(sqlstr, Parameters);

        }
        public bool UpProduct(M_ChangeProduct c)
        {
            // Replaces both product and quantity of the row identified by P_ID, and leaves
            // ExChangeID and PState as they were.
            string sqlstr = "Update ZL_ChangeProduct set prodID=@prodID,num=@num Where P_ID=@P_ID";
            SqlParameter[] Parameters = new SqlParameter[] { };
            Parameters = new SqlParameter[3] {
				new SqlParameter("@P_ID",SqlDbType.Int),
                new SqlParameter("@num",SqlDbType.Int),
                new SqlParameter("@prodID",SqlDbType.Int)
		   };
            Parameters[0].Value = c.P_ID;
            Parameters[1].Value = c.num;
            Parameters[2].Value = c.prodID;
            return SqlHelper.ExecuteSql(sqlstr, Parameters);

        }
         
        /// <summary>
        /// 通过兑换ID删除兑换商品记录
        /// </summary>
        public bool delid(int id)
        {
            // Removes every product row of one exchange, because the filter is ExChangeID rather
            // than the row key P_ID.
            string sqlstr = "DELETE FROM ZL_ChangeProduct WHERE ExChangeID=@id";
            SqlParameter[] parameters = { 
                                        new SqlParameter("@id",SqlDbType.Int,4)
                                        };
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(sqlstr, parameters);
        }
        /// <summary>
        /// 通过多个兑换ID删除兑换商品记录
        /// </summary>
        /// <returns></returns>
        public bool Delall(string c_id)
        {
            // The list is rebuilt from parsed integers before it is concatenated into the IN
            // clause, so only digits, minus signs and commas reach the SQL text.
            string safeIds = GetSafeIds(c_id);
            if (string.IsNullOrEmpty(safeIds))
            {
                // Returns false without touching the database when no entry parses, e.g. for null,
                // "" or "a,b".
                return false;
            }
            string sqlstr = "DELETE FROM ZL_ChangeProduct WHERE ExChangeID in(" + safeIds + ")";
            return SqlHelper.ExecuteSql(sqlstr);
        }
        /// <summary>
        /// 根据兑换ID和类型获取兑换商品记录
        /// </summary>
        /// <param name="ExChangeID"></param>
        /// <param name="type"></param>
        /// <returns>DataTable</returns>
        public DataTable SelectAll(int ExChangeID,int type)
        {
            string sqlstr = "";
            // type picks the filter: 1 and any unlisted value return all rows of the exchange; 2
            // and 3 keep PState 0 or 1; 4 and 5 filter like 2 and 3 but add prodName, price and
            // ShiPrice from ZL_UserShop.
            switch(type)
            {
                case 1:                            
                    sqlstr = @"select * from ZL_ChangeProduct where ExChangeID=@ExChangeID order by P_ID desc";
                    break;
                case 2:
                    sqlstr = @"select * from ZL_ChangeProduct where ExChangeID=@ExChangeID and PState=0 order by P_ID desc";
                    break;
                case 3:
                    sqlstr = @"select * from ZL_ChangeProduct where ExChangeID=@ExChangeID and PState=1 order by P_ID desc";
                    break;
                case 4:
                    // The inner join drops change rows whose prodID has no matching
                    // ZL_UserShop.ID, so types 4 and 5 can return fewer rows than types 2 and 3.
                    sqlstr = @"select ZL_ChangeProduct.*,ZL_UserShop.Proname as prodName,ZL_UserShop.LinPrice as price,ZL_UserShop.ShiPrice from ZL_ChangeProduct
inner join ZL_UserShop on ZL_UserShop.ID=ZL_ChangeProduct.prodID where ExChangeID=@ExChangeID and PState=0 order by P_id desc";
                    break;
                case 5:
                    sqlstr = @"select ZL_ChangeProduct.*,ZL_UserShop.Proname as prodName,ZL_UserShop.LinPrice as price,ZL_UserShop.ShiPrice from ZL_ChangeProduct
inner join ZL_UserShop on ZL_UserShop.ID=ZL_ChangeProduct.prodID where ExChangeID=@ExChangeID and PState=1 order by P_id desc";
                    break;
                default:
                    sqlstr = @"select * from ZL_ChangeProduct where ExChangeID=@ExChangeID order by P_ID desc";
                    break;
            }


            // Every branch uses the single @ExChangeID placeholder, so one parameter serves all
            // the queries; rows come back with the highest P_ID first.
            SqlParameter[] parameters = { 
                                        new SqlParameter("@ExChangeID",SqlDbType.Int,4)                                       
                                    };
            parameters[0].Value = ExChangeID;
            return SqlHelper.ExecuteTable(CommandType.Text, sqlstr, parameters);
        }

        /// <summary>
        /// 通过ID删除兑换商品记录
        /// </summary>
        public bool DelProduct(int id)
        {
            // Deletes one row by its key, unlike delid, which deletes all rows of an exchange.
            string sqlstr = "DELETE FROM ZL_ChangeProduct WHERE P_ID=@id";
            SqlParameter[] parameters = { 
                                        new SqlParameter("@id",SqlDbType.Int,4)
                                        };
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(sqlstr, parameters);
        }
        /// <summary>
        /// 通过多个ID删除兑换商品记录
        /// </summary>
        public bool DelProduct(string c_id)
        {
            // Uses the same guard as Delall: the list is reduced to integers first, and an empty
            // result returns false with no query run.
            string safeIds = GetSafeIds(c_id);
            if (string.IsNullOrEmpty(safeIds))
            {
                return false;
            }
            string sqlstr = "DELETE FROM ZL_ChangeProduct WHERE P_ID in(" + safeIds + ")";
            return SqlHelper.ExecuteSql(sqlstr);
        }

        /// <summary>
        /// 只保留以逗号分隔的整数ID
        /// </summary>
        private static string GetSafeIds(string ids)
        {
            // Splits on commas, trims each piece and keeps only the pieces int.TryParse accepts,
            // writing back the parsed value; for " 3, x,05,,7" the result is "3,5,7". Null or
            // empty input yields "".
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string item in ids.Split(','))
                {
                    int id;
                    if (int.TryParse(item.Trim(), out id))
                    {
                        list.Add(id.ToString());
                    }
                }
            }
            return string.Join(",", list.ToArray());
        }

        #endregion
        #region 处理M_ChangeProduct 中Parameters
        private static SqlParameter[] GetParameters(M_ChangeProduct Cashinfo, int type)
        {
            SqlParameter[] Parameters = new SqlParameter[] { };
            // Only type 1 fills the array, in the order prodID, ExChangeID, PState, num; types 2
            // and 3, and any other value, return the empty array created above.
            switch (type)
            {
                case 1:
                    Parameters = new SqlParameter[4] {
				new SqlParameter("@prodID",SqlDbType.Int),			
                new SqlParameter("@ExChangeID",SqlDbType.NVarChar,200),
                new SqlParameter("@PState",SqlDbType.Money,8),
				new SqlParameter("@num",SqlDbType.NVarChar,200)
		   };
                    Parameters[0].Value = Cashinfo.prodID;
                    Parameters[1].Value = Cashinfo.ExChangeID;
                    Parameters[2].Value = Cashinfo.PState;
                    Parameters[3].Value = Cashinfo.num;
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
            return Parameters;
        }
        #endregion

    }
}
