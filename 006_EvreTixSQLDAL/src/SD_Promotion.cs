/*
 * Maps rows of the ZL_Promotion table to and from M_Promotion objects, running its SQL through
 * SqlHelper. Insert and update share one parameter builder, GetParameters, so both statements bind
 * the same six values in the same order. GetSelect reads at most one row and hands the open reader
 * to GetInfoFromReader, which closes it. When nothing matches, GetSelect returns a new, blank
 * M_Promotion instead of null. Select_All skips object mapping and returns the whole table as a
 * DataTable.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.SQLDAL;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据层:SD_[表名]数据访问类
    /// </summary>
    public class SD_Promotion : ID_Promotion
    {
        #region 增删改查方法
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <returns>新增数据的ID(主键类型为int的话)</returns>
        public int GetInsert(M_Promotion promotion)
        {
            // The trailing select runs in the same batch, so ExecuteScalar's single value is the
            // identity of the row just inserted, converted to int.
            string cmdText = "INSERT INTO [dbo].[ZL_Promotion] ([userId],[LinkUrl],[PromoUrl],[type],[AllinaceUrl]) VALUES (@userId,@LinkUrl,@PromoUrl,@type,@AllinaceUrl);select @@IDENTITY";
        
            // The INSERT text never references @id, so the id carried by promotion is ignored here
            // and the database assigns the key.
            SqlParameter[] param = GetParameters(promotion);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, param));
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        public bool GetUpdate(M_Promotion promotion)
        {
            // The row is chosen by promotion.id; every other column is overwritten with the
            // object's current values, including ones the caller left unset.
            string cmdText = "UPDATE [dbo].[ZL_Promotion] SET [userId] = @userId,[LinkUrl] = @LinkUrl,[PromoUrl] = @PromoUrl,[type] = @type,[AllinaceUrl]=@AllinaceUrl WHERE [id] = @id";
        
            SqlParameter[] param = GetParameters(promotion);
            return SqlHelper.ExecuteSql(cmdText, param);
        }
        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_Promotion] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[] {
					new SqlParameter("@id",SqlDbType.Int,4)					};
            param[0].Value = id;
            return SqlHelper.ExecuteSql(cmdText, param);
        }
        /// <summary>
        /// 根据ID查询获取对应的对象
        /// </summary>
        public M_Promotion GetSelect(int id)
        {
            string cmdText = "SELECT [id],[userId],[LinkUrl],[PromoUrl],[type],[AllinaceUrl] FROM [dbo].[ZL_Promotion] WHERE [id] = @id";
            SqlParameter[] param = new SqlParameter[]{
										   new SqlParameter("@id",SqlDbType.Int,4)          
									   };
            param[0].Value = id;
            using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, param))
            {
                // id is the lookup key, so only the first row is read.
                if (dr.Read()) 
                { 
                       // GetInfoFromReader closes the reader itself before the using block ends.
                       return GetInfoFromReader(dr);  
                }
                // Callers detect "not found" by checking the object's fields, because the result
                // is never null.
                return new M_Promotion();
            }
        }

        /// <summary>
        /// 查询所有数据数据集
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT [id],[userId],[LinkUrl],[PromoUrl],[type],[AllinaceUrl] FROM [dbo].[ZL_Promotion]";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

      
        #endregion
        #region 私有方法区
        /// <summary>
        /// 设置SQL参数
        /// </summary>
        private static SqlParameter[] GetParameters(M_Promotion Promotioninfo)
        {
            // Values are assigned by array index below, so a new column needs both a constructor
            // entry here and a matching index assignment. @type is a Char parameter with no
            // declared size.
            SqlParameter[] param = new SqlParameter[] {
					         new SqlParameter("@id",SqlDbType.Int,4),					
                             new SqlParameter("@userId",SqlDbType.Int,4),					
                             new SqlParameter("@LinkUrl",SqlDbType.NText),					
                             new SqlParameter("@PromoUrl",SqlDbType.NText),					
                             new SqlParameter("@type",SqlDbType.Char),					
                             new SqlParameter("@AllinaceUrl",SqlDbType.NText)

			};
		
                   param[0].Value = Promotioninfo.id;
                   param[1].Value = Promotioninfo.userId;
                   param[2].Value = Promotioninfo.LinkUrl;
                   param[3].Value = Promotioninfo.PromoUrl;
                   param[4].Value = Promotioninfo.type;
                   param[5].Value = Promotioninfo.AllinaceUrl;
           
		return param;
        }
        /// <summary>
        /// 从一个SqlDataReader中获取一个对象
        /// </summary>
        private static M_Promotion GetInfoFromReader(SqlDataReader rdr)
        {
            M_Promotion Promotioninfo = new M_Promotion();

                    // Numeric columns pass through their string form into DataConverter.CLng. A
                    // NULL text column becomes an empty string, because DBNull.ToString() returns
                    // "".
                    Promotioninfo.id = DataConverter.CLng(rdr["id"].ToString());
                    Promotioninfo.userId = DataConverter.CLng(rdr["userId"].ToString());
                    Promotioninfo.LinkUrl = rdr["LinkUrl"].ToString();
                    Promotioninfo.PromoUrl = rdr["PromoUrl"].ToString();
                    Promotioninfo.type = rdr["type"].ToString();
                    Promotioninfo.AllinaceUrl = rdr["AllinaceUrl"].ToString();
                    // The reader is closed after mapping one row, so this helper suits only
                    // single-row lookups.
                    rdr.Close(); rdr.Dispose();
            return Promotioninfo;
        }
      
        /// <summary>
        /// 从一个DataTable中获取一个对象
        /// </summary>
        private static M_Promotion GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Promotion Promotioninfo = new M_Promotion();
            // An empty table yields a blank object, and only the first row is mapped.
            if (Rowsinfo.Rows.Count > 0)
            {
                    Promotioninfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                    Promotioninfo.userId = DataConverter.CLng(Rowsinfo.Rows[0]["userId"].ToString());
                    Promotioninfo.LinkUrl = Rowsinfo.Rows[0]["LinkUrl"].ToString();
                    Promotioninfo.PromoUrl = Rowsinfo.Rows[0]["PromoUrl"].ToString();
                    Promotioninfo.type = Rowsinfo.Rows[0]["type"].ToString();
                    Promotioninfo.AllinaceUrl = Rowsinfo.Rows[0]["AllinaceUrl"].ToString();
            }
            return Promotioninfo;
        }
        #endregion
    }
}
