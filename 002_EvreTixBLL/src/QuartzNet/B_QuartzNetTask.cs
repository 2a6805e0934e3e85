/*
 * Reads and writes the ZL_QuartzNetTask table for QuartzNetModel: insert, delete by ID, load one,
 * update and list all. Insert and Update share GetParameters, which binds every column of the
 * model, and SelReturnModel maps columns back by name. QuartzNetModel.Execute uses SelReturnModel
 * and Update to append to a task's log each time it fires.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.SQLDAL;
using Evretix.Extend.QuartzNET.Utils;

namespace EvreTix.BLL.QuartzNet
{
    /// <summary>
    /// 定时任务表ZL_QuartzNetTask的读写
    /// </summary>
    public class B_QuartzNetTask
    {
        private string TbName = "ZL_QuartzNetTask";

        /// <summary>
        /// 新增任务, 返回新任务的ID
        /// </summary>
        public int Inset(QuartzNetModel model)
        {
            string sql = "INSERT INTO [dbo].[" + TbName + "] ([Title],[Desc],[Type],[Status],[Content],[Log],[ExecuteAt],[Interval],[Times],[EndTime]) "
                + "VALUES (@Title,@Desc,@Type,@Status,@Content,@Log,@ExecuteAt,@Interval,@Times,@EndTime);SELECT SCOPE_IDENTITY()";
            // SCOPE_IDENTITY in the same batch returns the identity created by this INSERT, which
            // ObjectToInt32 converts to int.
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, GetParameters(model)));
        }
        public bool DelByID(int ID)
        {
            string sql = "DELETE FROM [dbo].[" + TbName + "] WHERE [ID]=@ID";
            return SqlHelper.ExecuteSql(sql, new SqlParameter("@ID", SqlDbType.Int) { Value = ID });
        }
        /// <summary>
        /// 按ID取任务, 不存在时返回null
        /// </summary>
        public QuartzNetModel SelReturnModel(int ID)
        {
            string sql = "SELECT * FROM [dbo].[" + TbName + "] WHERE [ID]=@ID";
            // A missing ID returns null. Numeric and date columns must not be NULL, since
            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, new SqlParameter("@ID", SqlDbType.Int) { Value = ID }))
            {
                if (!rdr.Read())
                    return null;
                QuartzNetModel model = new QuartzNetModel();
                model.ID = Convert.ToInt32(rdr["ID"]);
                model.Title = rdr["Title"].ToString();
                model.Desc = rdr["Desc"].ToString();
                model.Type = Convert.ToInt32(rdr["Type"]);
                model.Status = Convert.ToInt32(rdr["Status"]);
                model.Content = rdr["Content"].ToString();
                model.Log = rdr["Log"].ToString();
                // The stored DateTime carries no offset, and assigning it to DateTimeOffset treats
                // it as local time. This matches the LocalDateTime that GetParameters writes.
                model.ExecuteAt = Convert.ToDateTime(rdr["ExecuteAt"]);
                model.Interval = Convert.ToInt32(rdr["Interval"]);
                model.Times = Convert.ToInt32(rdr["Times"]);
                model.EndTime = Convert.ToDateTime(rdr["EndTime"]);
                return model;
            }
        }
        public bool Update(QuartzNetModel model)
        {
            // Every column is overwritten from the model, so a caller should load the row first
            // and change only what it needs, as Execute does.
            string sql = "UPDATE [dbo].[" + TbName + "] SET [Title]=@Title,[Desc]=@Desc,[Type]=@Type,[Status]=@Status,[Content]=@Content,[Log]=@Log,"
                + "[ExecuteAt]=@ExecuteAt,[Interval]=@Interval,[Times]=@Times,[EndTime]=@EndTime WHERE [ID]=@ID";
            return SqlHelper.ExecuteSql(sql, GetParameters(model));
        }
        /// <summary>
        /// 全部任务
        /// </summary>
        public DataTable Sel()
        {
            // Returns all rows sorted by ID, with no filter or paging.
            return SqlHelper.ExecuteTable(CommandType.Text, "SELECT * FROM [dbo].[" + TbName + "] ORDER BY [ID]");
        }
        private static SqlParameter[] GetParameters(QuartzNetModel model)
        {
            // Values are assigned below by index, so adding a column means adding it here and at
            // the same index below.
            SqlParameter[] sp = new SqlParameter[] {
                new SqlParameter("@ID", SqlDbType.Int),
                new SqlParameter("@Title", SqlDbType.NVarChar, 255),
                new SqlParameter("@Desc", SqlDbType.NVarChar, 500),
                new SqlParameter("@Type", SqlDbType.Int),
                new SqlParameter("@Status", SqlDbType.Int),
                new SqlParameter("@Content", SqlDbType.NText),
                new SqlParameter("@Log", SqlDbType.NText),
                new SqlParameter("@ExecuteAt", SqlDbType.DateTime),
                new SqlParameter("@Interval", SqlDbType.Int),
                new SqlParameter("@Times", SqlDbType.Int),
                new SqlParameter("@EndTime", SqlDbType.DateTime)
            };
            sp[0].Value = model.ID;
            sp[1].Value = model.Title;
            sp[2].Value = model.Desc;
            sp[3].Value = model.Type;
            sp[4].Value = model.Status;
            sp[5].Value = model.Content;
            sp[6].Value = model.Log;
            // Both times are written as local wall-clock DateTime values, without the offset.
            sp[7].Value = model.ExecuteAt.LocalDateTime;
            sp[8].Value = model.Interval;
            sp[9].Value = model.Times;
            sp[10].Value = model.EndTime.LocalDateTime;
            return sp;
        }
    }
}
