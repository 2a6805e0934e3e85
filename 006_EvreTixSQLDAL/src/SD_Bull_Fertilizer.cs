/*
 * Reads and writes rows of the ZL_Bull_Fertilizer table through PlugHelper, mapping them to and
 * from Model.M_Bull_Fertilizer. Insert and update share one parameter builder, so both statements
 * bind the same six named values and each uses only the names its SQL text mentions. A lookup by
 * id reads one row through a data reader and copies it into a model with GetInfoFromReader, while
 * the list query returns the raw DataTable. Column names in the SQL text, in the parameter builder
 * and in the row mappers must stay in step, because every mapping is done by name.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Bull_Fertilizer : ID_Bull_Fertilizer
    {
        /// <summary>
        /// 新增肥料信息
        /// </summary>
        /// <param name="bullfertilizer"></param>
        /// <returns></returns>
        public int GetInsert(Model.M_Bull_Fertilizer bullfertilizer)
        {
            // The trailing select @@IDENTITY returns the identity value this INSERT generated in
            // the session, and ObjectToInt32 turns it into the method's result; @id is bound too
            // but this text never uses it, so the model's id has no effect on an insert.
            string sqlstr = "INSERT INTO [dbo].[ZL_Bull_Fertilizer] ([FertilizerName],[Reduction],[Price],[SmallImg],[ShowSwf]) VALUES (@FertilizerName,@Reduction,@Price,@SmallImg,@ShowSwf);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(bullfertilizer);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sqlstr, parameters));
        }
        /// <summary>
        /// 根据对象修改肥料信息
        /// </summary>
        /// <param name="bullfertilizer"></param>
        /// <returns></returns>
        public bool GetUpdate(Model.M_Bull_Fertilizer bullfertilizer)
        {
            // The row is chosen by the model's id, so the caller must pass a model carrying the
            // existing row's id; an id that matches no row changes nothing.
            string sqlstr = "UPDATE [dbo].[ZL_Bull_Fertilizer] SET [FertilizerName] = @FertilizerName,[Reduction] = @Reduction,[Price] = @Price,[SmallImg] = @SmallImg,[ShowSwf] = @ShowSwf WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(bullfertilizer);
            return PlugHelper.ExecuteSql(sqlstr, parameters);
        }

        /// <summary>
        /// 根据ID删除肥料信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int id)
        {
            string sqlStr = "DELETE FROM [dbo].[ZL_Bull_Fertilizer] WHERE [id] = @id";

            SqlParameter[] parameters =  {
									new SqlParameter("@id", SqlDbType.Int, 4)};
            parameters[0].Value = id;

            return PlugHelper.ExecuteSql(sqlStr, parameters);
        }
        /// <summary>
        /// 根据ID查询肥料信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.M_Bull_Fertilizer GetSelect(int id)
        {
            string sqlStr = "SELECT [id],[FertilizerName],[Reduction],[Price],[SmallImg],[ShowSwf] FROM [dbo].[ZL_Bull_Fertilizer] WHERE [id] = @id";

            SqlParameter[] parameters =  { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sqlStr, parameters))
            {
                // Only the first row is used; when there is none an empty model is returned
                // instead of null, so a null check cannot detect a miss.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_Bull_Fertilizer();
                }
            }

        }
        /// <summary>
        /// 获取所有肥料列表
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string sqlStr = "SELECT [id],[FertilizerName],[Reduction],[Price],[SmallImg],[ShowSwf] FROM [dbo].[ZL_Bull_Fertilizer]";
            // No parameters are passed, and every row comes back in the raw column layout in no
            // guaranteed order.
            return PlugHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 根据肥料模型信息生成参数数组
        /// </summary>
        /// <param name="Bull_Fertilizerinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(Model.M_Bull_Fertilizer Bull_Fertilizerinfo)
        {
            // The assignments below address each parameter by its position, so a new column has to
            // be added here and there at the same index; the three text values are declared with
            // room for 255 characters each.
            SqlParameter[] parameters = {
									new SqlParameter("@id", SqlDbType.Int, 4),
					                new SqlParameter("@FertilizerName", SqlDbType.NVarChar,255),
									new SqlParameter("@Reduction", SqlDbType.Int, 4),
									new SqlParameter("@Price", SqlDbType.Money),
					                new SqlParameter("@SmallImg", SqlDbType.NVarChar, 255),
                                    new SqlParameter("@ShowSwf", SqlDbType.NVarChar, 255)};

            parameters[0].Value = Bull_Fertilizerinfo.id;
            parameters[1].Value = Bull_Fertilizerinfo.FertilizerName;
            parameters[2].Value = Bull_Fertilizerinfo.Reduction;
            parameters[3].Value = Bull_Fertilizerinfo.Price;
            parameters[4].Value = Bull_Fertilizerinfo.SmallImg;
            parameters[5].Value = Bull_Fertilizerinfo.ShowSwf;
            return parameters;
        }
        /// <summary>
        /// 根据读取器的内容，返回肥料信息
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static Model.M_Bull_Fertilizer GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_Bull_Fertilizer Bull_Fertilizerinfo = new Model.M_Bull_Fertilizer();
            // ToString turns a database NULL into an empty string before DataConverter sees it, so
            // a NULL column never reaches the model as null text.
            Bull_Fertilizerinfo.id = DataConverter.CLng(rdr["id"].ToString());
            Bull_Fertilizerinfo.FertilizerName = rdr["FertilizerName"].ToString();
            Bull_Fertilizerinfo.Reduction = DataConverter.CLng(rdr["Reduction"].ToString());
            Bull_Fertilizerinfo.Price = DataConverter.CDouble(rdr["Price"].ToString());
            Bull_Fertilizerinfo.SmallImg = rdr["SmallImg"].ToString();
            Bull_Fertilizerinfo.ShowSwf = rdr["ShowSwf"].ToString();
            // The reader is closed here, before the caller's using block disposes it, so no later
            // row can be read from it.
            rdr.Close();
            rdr.Dispose();
            return Bull_Fertilizerinfo;
        }
        /// <summary>
        /// 根据数据表中的第一行，返回肥料信息
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static Model.M_Bull_Fertilizer GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_Bull_Fertilizer Bull_Fertilizerinfo = new Model.M_Bull_Fertilizer();
            // An empty table leaves the model as freshly constructed, the same result as a miss in
            // GetSelect.
            if (Rowsinfo.Rows.Count > 0)
            {
                Bull_Fertilizerinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                Bull_Fertilizerinfo.FertilizerName = Rowsinfo.Rows[0]["FertilizerName"].ToString();
                Bull_Fertilizerinfo.Reduction = DataConverter.CLng(Rowsinfo.Rows[0]["Reduction"].ToString());
                Bull_Fertilizerinfo.Price = DataConverter.CDouble(Rowsinfo.Rows[0]["Price"].ToString());
                Bull_Fertilizerinfo.SmallImg = Rowsinfo.Rows[0]["SmallImg"].ToString();
                Bull_Fertilizerinfo.ShowSwf = Rowsinfo.Rows[0]["ShowSwf"].ToString();
            }
            return Bull_Fertilizerinfo;
        }
    }
}
