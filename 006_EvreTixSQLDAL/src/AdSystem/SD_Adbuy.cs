/*
 * Reads and writes ad purchase orders in the ZL_Adbuy table through SqlHelper and DBHelper.
 * Single-record inserts, updates, lookups and deletes pass the model through GetSqlParameters,
 * which always builds the same twelve parameters, and each query uses only the ones it names. Two
 * reader methods copy a row into M_Adbuy by hand. The batch delete, approve and cancel-approval
 * methods take a caller-written ID list, check its characters with IsSafeIDList, and put it
 * straight into the SQL text.
 */
using System;
using System.Data;
using System.Web;
using System .Data .SqlClient;
using EvreTix.Model.AdSystem;
using EvreTix.IDAL.AdSystem;
using EvreTix.SQLDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL.AdSystem
{
   /// <summary>
   /// Has no fields, so every call stands alone and results do not depend on earlier calls.
   /// </summary>
   public class SD_Adbuy:ID_Adbuy
    { 
        private SqlParameter [] GetSqlParameters(M_Adbuy mAdbuy)
        { 
           SqlParameter [] parameter =new SqlParameter []
            {
                   new SqlParameter ("@ID",SqlDbType .Int,4),
                    new SqlParameter("@ADID",SqlDbType .Int , 4),
                    new SqlParameter("@UID",SqlDbType .Int , 4),
                    new SqlParameter("@Time",SqlDbType .DateTime ),
                       new SqlParameter ("@ShowTime",SqlDbType .Int,4),
	                new SqlParameter ("@Scale",SqlDbType .Int,4),
	                new SqlParameter ("@Ptime",SqlDbType .DateTime),
                    new SqlParameter ("@Content",SqlDbType .NVarChar,450),
	                new SqlParameter ("@Files",SqlDbType .NVarChar,400),
                  	new SqlParameter ("@State",SqlDbType .Int,4),
	                new SqlParameter ("@Price",SqlDbType .Money),
			        new SqlParameter("@Audit", SqlDbType.Bit)
                     
            };
           // Every field is copied even when a query ignores it; Add's INSERT never uses @ID, so
           // the model's ID is sent but has no effect.
           parameter[0].Value = mAdbuy.ID;
           parameter[1].Value = mAdbuy.ADID;
           parameter[2].Value = mAdbuy.UID;
           parameter[3].Value = mAdbuy.Time;
           parameter[4].Value = mAdbuy.ShowTime;
           parameter[5].Value = mAdbuy.Scale;
           parameter[6].Value = mAdbuy.Ptime;
           parameter[7].Value = mAdbuy.Content;
           parameter[8].Value = mAdbuy.Files;
           parameter[9].Value = mAdbuy.State;
           parameter[10].Value = mAdbuy.Price;
		   parameter[11].Value = mAdbuy.Audit;
            return parameter;
        }
        /// <summary>
        /// 客户发布广告信息
        /// </summary>
        /// <param name="mAdbuy"></param>
        /// <returns></returns>
       public int Add(M_Adbuy mAdbuy)
       {           
	// ID is left out of the column list, so the database assigns it.
	string strSql ="INSERT INTO ZL_Adbuy(ADID,UID,Time,ShowTime,Scale,Ptime,Content,Files,State,Price,Audit)";
		// SELECT SCOPE_IDENTITY() in the same batch returns the identity that this INSERT created,
		// and that value becomes the method's result.
		strSql+="values(@ADID,@UID,@Time,@ShowTime,@Scale,@Ptime,@Content,@Files,@State,@Price,@Audit);SELECT SCOPE_IDENTITY()";
            SqlParameter[] parm = GetSqlParameters(mAdbuy);
            // SCOPE_IDENTITY() returns a numeric type rather than int, so Convert.ToInt32 is used
            // instead of a cast.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
       }
       /// <summary>
       /// 编辑
       /// </summary>
       /// <param name="mAdbuy"></param>
       /// <returns></returns>
        public bool Update(M_Adbuy mAdbuy)
       {
        string strSql="UPDATE ZL_Adbuy SET ADID=@ADID,UID=@UID,Time=@Time,ShowTime=@ShowTime,Scale=@Scale,";
                // SELECT @@ROWCOUNT returns how many rows the UPDATE changed; Convert.ToBoolean
                // turns 1 into true and 0 (no row with that ID) into false.
                strSql+="Ptime=@Ptime,Content=@Content,Files=@Files,State=@State,Price=@Price,Audit=@Audit WHERE ID=@ID;SELECT @@ROWCOUNT";
                SqlParameter [] parm = GetSqlParameters(mAdbuy);
                return Convert.ToBoolean(SqlHelper.ExecuteScalar(CommandType.Text, strSql, parm));
       }
        /// <summary>
        /// 验证该用户是否投放广告      
        /// </summary>
        /// <returns></returns>
        public DataTable Select(M_Adbuy mAdbuy)
        {
            // Only @UID is used, so only mAdbuy.UID affects the filter; an empty table means the
            // user has no orders.
            string strSql = "select * from [ZL_Adbuy] where UID=@UID";
            SqlParameter[] parm = GetSqlParameters(mAdbuy);
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parm);
        }
        /// <summary>
        /// 根据ID获取本身信息
        /// </summary>
        /// <param name="mAdbuy"></param>
        /// <returns></returns>
        public DataTable SelectByID(M_Adbuy mAdbuy)
        {
            // The filter uses mAdbuy.ID; any other fields set on the model do not change the
            // result.
            string strSql = "select * from [ZL_Adbuy] where ID=@ID";
            SqlParameter[] parm = GetSqlParameters(mAdbuy);
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, parm);
        }
        /// <summary>
        ///获取广告订单信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectAdbuy()
        {
            // Descending ID puts the newest orders first.
            string strSql = "select * from ZL_Adbuy order by ID desc";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql);
        }
      
        /// <summary>
        /// With no WHERE or ORDER BY, the row read is whichever one the server returns first; with
        /// an empty table the caller gets a blank M_Adbuy. UID, Time, State and Audit are never
        /// read here and keep their default values.
        /// </summary>
        public M_Adbuy SelectAdbuyID()
        {
            M_Adbuy model = new M_Adbuy();
            string strSql = "select * from ZL_Adbuy";
            using (SqlDataReader rd = DBHelper.GetReader(strSql))
            {
                // Reads at most one row; any later rows are ignored.
                if (rd.Read())
                {
                       model.ID = (int)rd["ID"];
                       model.ADID = (int)rd["ADID"];
                       model.ShowTime = (int)rd["ShowTime"];
                       model.Scale = (int)rd["Scale"];
                       model.Price = Convert.ToDecimal(rd["Price"]);
                        // A NULL Content becomes an empty string, so callers never receive null
                        // for this field.
                        if (rd["Content"] == DBNull.Value)
                        {
                            model.Content = "";
                        }
                        else
                        {
                            model.Content = (string)rd["Content"];
                        }
                       model.Files = (string)rd["Files"];
                       model.Ptime =Convert .ToDateTime(rd["Ptime"]);
                      
                }
            }
            return model;
        }
         /// <summary>
       /// 获取广告订单信息根据ID
       /// </summary>
       /// <returns></returns>
        public M_Adbuy SelectId(int id)
        {
            M_Adbuy model = new M_Adbuy();
            // id is an int, so the text added to the query holds only digits and perhaps a minus
            // sign.
            string strSql = "select * from ZL_Adbuy where ID=" + id;
             using (SqlDataReader rd = DBHelper.GetReader(strSql))
             {
                 // If several rows matched, each pass overwrites the model, so the last row read
                 // wins; if none matched, the blank model is returned.
                 while (rd.Read())
                 {
                     model.ID = (int)rd["ID"];
                     model.ADID = (int)rd["ADID"];
                     model.ShowTime = (int)rd["ShowTime"];
                     model.Scale = (int)rd["Scale"];
                     model.Price = Convert.ToDecimal(rd["Price"]);
                     // DBNull.ToString() returns an empty string, so this gives the same result as
                     // the explicit check in SelectAdbuyID.
                     model.Content = rd["Content"].ToString();
                     model.Files = (string)rd["Files"];
                     model.Ptime =Convert .ToDateTime (rd["Ptime"]);
                   
                 }
             }
            return model;
        }
        /// <summary>
        /// 删除本人发布广告订单
        /// </summary>
        /// <param name="mAdbuy"></param>
        /// <returns></returns>
        public bool Delete(M_Adbuy mAdbuy)
        {
            string strSql = "delete from ZL_Adbuy where ID=@ID";
            SqlParameter[] parm = GetSqlParameters(mAdbuy);
            // The DELETE runs through ExecuteTable, and the method then returns true whether or
            // not a row was removed.
            SqlHelper.ExecuteTable(CommandType.Text, strSql, parm);
            return true;
        }
        /// <summary>
        /// 后台删除广告投放订单
        /// </summary>
        /// <param name="id">id=1,2,3</param>
        /// <returns></returns>
        public bool Adbuy_Delete(string id)
        {
            // A null, empty or badly formed list returns false before any SQL is built or run.
            if (!IsSafeIDList(id))
            {
                return false;
            }
            // Parentheses are added here, so id is a bare list: "1,2,3" gives "delete from
            // ZL_Adbuy where ID in (1,2,3)".
            string strSql = "delete from ZL_Adbuy where ID in (" + id + ")";
            return SqlHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 审核订单
        /// </summary>
        /// <param name="id">id=1,2,3</param>
        /// <returns></returns>
        public bool Adbuy_SetAudit(string id)
        { 
            if (!IsSafeIDList(id))
            {
                return false;
            }
           // No parentheses or space are added after "in", so the caller supplies them: "(4,7)"
           // gives "update ZL_Adbuy set Audit=1 where ID  in(4,7)".
           string strSql="update ZL_Adbuy set Audit=1 where ID  in"+ id;
            return SqlHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 取消审核该订单
        /// </summary>
        /// <param name="id">id=1,2,3</param>
        /// <returns></returns>
        public bool Adbuy_CancelAudit(string id)
        {
            if (!IsSafeIDList(id))
            {
                return false;
            }
            // Same pattern as approval but sets Audit to 0; id again carries its own parentheses,
            // for example "(4,7)".
            string strSql = "update ZL_Adbuy set Audit=0 where ID in " + id;
            return SqlHelper.ExecuteSql(strSql);
        }
        /// <summary>
        /// 只允许数字、逗号、括号和空格组成的ID列表
        /// </summary>
        private static bool IsSafeIDList(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            foreach (char ch in id)
            {
                // Accepts only digits, commas, parentheses and spaces: "(1, 2)" passes, while
                // "1;2" fails at ';' and "-1" fails at '-'. Only characters are checked, not
                // layout.
                if ((ch < '0' || ch > '9') && ch != ',' && ch != '(' && ch != ')' && ch != ' ')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
