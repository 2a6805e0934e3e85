/*
 * Stores the rules for splitting into classes in ZL_ExClassgroup, keyed by GroupID, and maps rows
 * to Model.M_ExClassgroup through SqlHelper. GetInsert and GetUpdate bind the same fourteen
 * parameters from GetParameters, and each SQL text uses only the names it needs. Single-row
 * lookups read with SELECT * and copy columns by name in GetInfoFromReader, while the list queries
 * return raw DataTables, either for every rule or for one course. A new column has to be added to
 * the statements, to the parameter array at a matching index and to both row mappers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

/*
 分班规则
 * */
namespace EvreTix.SQLDAL
{
    public class SD_ExClassgroup : ID_ExClassgroup
    {
        /// <summary>
        /// 生成新分班规则
        /// </summary>
        /// <param name="exclassgroup"></param>
        /// <returns></returns>
        public int GetInsert(Model.M_ExClassgroup exclassgroup)
        {
            // Thirteen columns are inserted and GroupID is left out; select @@IDENTITY returns the
            // key generated for the new row, which ObjectToInt32 converts to the int result.
            string sqlstr = "INSERT INTO [dbo].[ZL_ExClassgroup] ([Regulationame],[Regulation],[Ratednumber],[Actualnumber],[Setuptime],[Endtime],[CourseID],[ShiPrice],[LinPrice],[CourseHour],[Presented],[isCou],[ClassID]) VALUES (@Regulationame,@Regulation,@Ratednumber,@Actualnumber,@Setuptime,@Endtime,@CourseID,@ShiPrice,@LinPrice,@CourseHour,@Presented,@isCou,@ClassID);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(exclassgroup);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, parameters));
        }
        /// <summary>
        /// 根据对象修改分班规则信息
        /// </summary>
        /// <param name="exclassgroup"></param>
        /// <returns></returns>
        public bool GetUpdate(Model.M_ExClassgroup exclassgroup)
        {
            // Every listed column is overwritten from the model, so a partly filled model writes
            // its default values over the stored ones; the row is chosen by the model's GroupID.
            string sqlstr = "UPDATE [dbo].[ZL_ExClassgroup] SET [Regulationame] = @Regulationame,[Regulation] = @Regulation,[Ratednumber] = @Ratednumber,[Actualnumber] = @Actualnumber,[Setuptime] = @Setuptime,[Endtime] = @Endtime,[CourseID] = @CourseID,[ShiPrice] = @ShiPrice,[LinPrice] = @LinPrice,[CourseHour] = @CourseHour,[Presented] = @Presented,[isCou] = @isCou,[ClassID]=@ClassID WHERE [GroupID] = @GroupID";
            SqlParameter[] parameters = GetParameters(exclassgroup);
            return SqlHelper.ExecuteSql(sqlstr, parameters);
        }

        /// <summary>
        /// 根据分班规则ID删除分班规则信息
        /// </summary>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int GroupID)
        {
            // Removes the rows whose GroupID equals the argument; the result is whatever
            // SqlHelper.ExecuteSql reports.
            string sqlStr = "DELETE FROM [dbo].[ZL_ExClassgroup] WHERE [GroupID] = @GroupID";

            SqlParameter[] parameters =  {
									new SqlParameter("@GroupID", SqlDbType.Int, 4)};
            parameters[0].Value = GroupID;

            return SqlHelper.ExecuteSql(sqlStr, parameters);
        }
        /// <summary>
        /// 根据分班规则ID查询分班规则信息
        /// </summary>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public Model.M_ExClassgroup GetSelect(int GroupID)
        {
            // SELECT * returns every column, but GetInfoFromReader reads only the named ones, so
            // extra columns are ignored while a renamed or dropped column makes the read by name
            // throw.
            string sqlStr = "SELECT * FROM [dbo].[ZL_ExClassgroup] WHERE [GroupID] = @GroupID";

            SqlParameter[] parameters =  { new SqlParameter("@GroupID", SqlDbType.Int, 4) };
            parameters[0].Value = GroupID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlStr, parameters))
            {
                // When no rule has this GroupID an empty model is returned instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_ExClassgroup();
                }
            }

        }
        /// <summary>
        /// 获取所有分班规则列表
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string sqlStr = "SELECT * FROM [dbo].[ZL_ExClassgroup]";
            // Returns all rules, unfiltered and in no guaranteed order.
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }

        /// <summary>
        /// Returns every rule tied to one course; the int is bound as a parameter whose SQL type is
        /// inferred from the value, so the query text stays the same for any CourseID.
        /// </summary>
        public DataTable Select_CourseID(int CourseID)
        {
            string sqlStr = "SELECT * FROM ZL_ExClassgroup WHERE CourseID=@CourseID";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr,new SqlParameter("@CourseID",CourseID));
        }

        /// <summary>
        /// 根据分班规则模型信息生成参数数组
        /// </summary>
        /// <param name="ExClassgroupinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(Model.M_ExClassgroup ExClassgroupinfo)
        {
            // Position in this array is what the assignments below rely on: index 0 is GroupID, 5
            // and 6 are the two DateTime values, 8 and 9 the two Money prices and 13 is ClassID,
            // so inserting a parameter in the middle shifts every later index.
            SqlParameter[] parameters = {
									new SqlParameter("@GroupID", SqlDbType.Int, 4),
					                new SqlParameter("@Regulationame", SqlDbType.NVarChar,50),
					                new SqlParameter("@Regulation", SqlDbType.NVarChar, 255),
									new SqlParameter("@Ratednumber", SqlDbType.Int, 4),
									new SqlParameter("@Actualnumber", SqlDbType.Int, 4),
									new SqlParameter("@Setuptime", SqlDbType.DateTime, 8),
									new SqlParameter("@Endtime", SqlDbType.DateTime, 8),
									new SqlParameter("@CourseID", SqlDbType.Int, 4),
									new SqlParameter("@ShiPrice", SqlDbType.Money),
									new SqlParameter("@LinPrice", SqlDbType.Money),
									new SqlParameter("@CourseHour", SqlDbType.Int, 4),
									new SqlParameter("@Presented", SqlDbType.Int, 4),
									new SqlParameter("@isCou", SqlDbType.Int, 4),
                                    new SqlParameter("@ClassID", SqlDbType.Int, 4)};
            parameters[0].Value = ExClassgroupinfo.GroupID;
            parameters[1].Value = ExClassgroupinfo.Regulationame;
            parameters[2].Value = ExClassgroupinfo.Regulation;
            parameters[3].Value = ExClassgroupinfo.Ratednumber;
            parameters[4].Value = ExClassgroupinfo.Actualnumber;
            // Setuptime and Endtime are sent as SQL Server datetime, so a value outside that
            // type's range is rejected when the command runs.
            parameters[5].Value = ExClassgroupinfo.Setuptime;
            parameters[6].Value = ExClassgroupinfo.Endtime;
            parameters[7].Value = ExClassgroupinfo.CourseID;
            parameters[8].Value = ExClassgroupinfo.ShiPrice;
            parameters[9].Value = ExClassgroupinfo.LinPrice;
            parameters[10].Value = ExClassgroupinfo.CourseHour;
            parameters[11].Value = ExClassgroupinfo.Presented;
            parameters[12].Value = ExClassgroupinfo.isCou;
            parameters[13].Value = ExClassgroupinfo.ClassID;
            return parameters;
        }
        /// <summary>
        /// 根据读取器的内容，返回分班规则信息
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static Model.M_ExClassgroup GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_ExClassgroup ExClassgroupinfoinfo = new Model.M_ExClassgroup();
            // Each column passes through ToString first, so a NULL becomes an empty string and the
            // DataConverter call decides what value that maps to.
            ExClassgroupinfoinfo.GroupID = DataConverter.CLng(rdr["GroupID"].ToString());
            ExClassgroupinfoinfo.Regulationame = rdr["Regulationame"].ToString();
            ExClassgroupinfoinfo.Regulation = rdr["Regulation"].ToString();
            ExClassgroupinfoinfo.Ratednumber = DataConverter.CLng(rdr["Ratednumber"].ToString());
            ExClassgroupinfoinfo.Actualnumber = DataConverter.CLng(rdr["Actualnumber"].ToString());
            // Dates are rebuilt from their string form, so the round trip depends on
            // DataConverter.CDate parsing the text that ToString produced.
            ExClassgroupinfoinfo.Setuptime = DataConverter.CDate(rdr["Setuptime"].ToString());
            ExClassgroupinfoinfo.Endtime = DataConverter.CDate(rdr["Endtime"].ToString());
            ExClassgroupinfoinfo.CourseID = DataConverter.CLng(rdr["CourseID"].ToString());
            ExClassgroupinfoinfo.ShiPrice = DataConverter.CDouble(rdr["ShiPrice"].ToString());
            ExClassgroupinfoinfo.LinPrice = DataConverter.CDouble(rdr["LinPrice"].ToString());
            ExClassgroupinfoinfo.CourseHour = DataConverter.CLng(rdr["CourseHour"].ToString());
            ExClassgroupinfoinfo.Presented = DataConverter.CLng(rdr["Presented"].ToString());
            ExClassgroupinfoinfo.isCou = DataConverter.CLng(rdr["isCou"].ToString());
            ExClassgroupinfoinfo.ClassID = DataConverter.CLng(rdr["ClassID"].ToString());
            // Closing here ends the reader before the caller's using block disposes it, so only
            // this one row is ever consumed.
            rdr.Close();
            rdr.Dispose();
            return ExClassgroupinfoinfo;
        }
        /// <summary>
        /// 根据数据表中的第一行，返回分班规则信息
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static Model.M_ExClassgroup GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_ExClassgroup ExClassgroupinfoinfo = new Model.M_ExClassgroup();
            // Only Rows[0] is read; further rows are ignored, and an empty table yields a fresh
            // model.
            if (Rowsinfo.Rows.Count > 0)
            {
                ExClassgroupinfoinfo.GroupID = DataConverter.CLng(Rowsinfo.Rows[0]["GroupID"].ToString());
                ExClassgroupinfoinfo.Regulationame = Rowsinfo.Rows[0]["Regulationame"].ToString();
                ExClassgroupinfoinfo.Regulation = Rowsinfo.Rows[0]["Regulation"].ToString();
                ExClassgroupinfoinfo.Ratednumber = DataConverter.CLng(Rowsinfo.Rows[0]["Ratednumber"].ToString());
                ExClassgroupinfoinfo.Actualnumber = DataConverter.CLng(Rowsinfo.Rows[0]["Actualnumber"].ToString());
                ExClassgroupinfoinfo.Setuptime = DataConverter.CDate(Rowsinfo.Rows[0]["Setuptime"].ToString());
                ExClassgroupinfoinfo.Endtime = DataConverter.CDate(Rowsinfo.Rows[0]["Endtime"].ToString());
                ExClassgroupinfoinfo.CourseID = DataConverter.CLng(Rowsinfo.Rows[0]["CourseID"].ToString());
                ExClassgroupinfoinfo.ShiPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["ShiPrice"].ToString());
                ExClassgroupinfoinfo.LinPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["LinPrice"].ToString());
                ExClassgroupinfoinfo.CourseHour = DataConverter.CLng(Rowsinfo.Rows[0]["CourseHour"].ToString());
                ExClassgroupinfoinfo.Presented = DataConverter.CLng(Rowsinfo.Rows[0]["Presented"].ToString());
                ExClassgroupinfoinfo.isCou = DataConverter.CLng(Rowsinfo.Rows[0]["isCou"].ToString());
                ExClassgroupinfoinfo.ClassID = DataConverter.CLng(Rowsinfo.Rows[0]["ClassID"].ToString());
            }
            return ExClassgroupinfoinfo;
        }

    }
}
