/*
 * Reads and writes rows of the ZL_Room_Object table through PlugHelper, mapping them to and from
 * M_Room_Object. Insert and update both bind the same seven parameters from GetParameters. ID is a
 * written column on insert and the row key on update, delete and lookup. GetSelect reads one row
 * with a data reader and converts it in GetInfoFromReader, which also closes that reader;
 * GetInfoFromDataTable maps the first row of a DataTable the same way. A lookup that finds nothing
 * returns an empty model rather than null, while Select_All returns the raw table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问类:SD_Room_Object
    /// </summary>
    public class SD_Room_Object : EvreTix.IDAL.ID_Room_Object
    {
        public SD_Room_Object()
        { }
        #region 添加、修改、删除

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int GetInsert(EvreTix.Model.M_Room_Object roomobject)
        {
            // ID is in the column list, so the model's ID is written as given; the batch then
            // returns the session's last identity value, converted to an int.
            string strSql = "INSERT INTO [dbo].[ZL_Room_Object] ([ID],[UserID],[UserName],[ItemsID],[BuyTime],[IsUse],[OutTime]) VALUES (@ID,@UserID,@UserName,@ItemsID,@BuyTime,@IsUse,@OutTime);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(roomobject);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, strSql, parameters));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool GetUpdate(EvreTix.Model.M_Room_Object roomobject)
        {
            // All columns but ID are replaced from the model, so a partly filled object overwrites
            // stored values with whatever it holds.
            string strSql = "UPDATE [dbo].[ZL_Room_Object] SET [UserID] = @UserID,[UserName] = @UserName,[ItemsID] = @ItemsID,[BuyTime] = @BuyTime,[IsUse] = @IsUse,[OutTime] = @OutTime WHERE [ID] = @ID";
            SqlParameter[] parameters = GetParameters(roomobject);
            return PlugHelper.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            // The row is matched on ID alone, so at most the rows with that ID are removed.
            string strSql = "DELETE FROM [dbo].[ZL_Room_Object] WHERE [ID] = @ID";
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            return  PlugHelper.ExecuteSql(strSql, parameters);
        }

        #endregion

        #region  自定义方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EvreTix.Model.M_Room_Object GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[UserID],[UserName],[ItemsID],[BuyTime],[IsUse],[OutTime] FROM [dbo].[ZL_Room_Object] WHERE [ID] = @ID";
            SqlParameter[] parameters = {new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value = ID;
            // The using block disposes the reader on every exit path, including the early return
            // after mapping.
            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                // No matching row gives a new M_Room_Object rather than null, so callers must
                // judge a miss from its fields.
                return new EvreTix.Model.M_Room_Object();
            }
        }

        /// <summary>
        /// 查询所有的数据
        /// </summary>
        public DataTable Select_All()
        {
            string strSql = "SELECT [ID],[UserID],[UserName],[ItemsID],[BuyTime],[IsUse],[OutTime] FROM [dbo].[ZL_Room_Object]";
            // Passing null for the parameters runs the fixed query with none bound.
            return PlugHelper.ExecuteTable(CommandType.Text, strSql, null);
        }
        #endregion

        #region 参数和对象
        /// <summary>
        /// 参数
        /// </summary>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Room_Object Room_Objectinfo)
        {
            // Both the insert and the update reference all seven names here; UserName is declared
            // as NVarChar with size 255.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NVarChar,255),
					new SqlParameter("@ItemsID", SqlDbType.Int,4),
					new SqlParameter("@BuyTime", SqlDbType.DateTime,8),
					new SqlParameter("@IsUse", SqlDbType.Int,4),
					new SqlParameter("@OutTime", SqlDbType.DateTime,8)};
            // Values are assigned by index, so this order must match the declarations above: 0 is
            // ID and 6 is OutTime.
            parameters[0].Value = Room_Objectinfo.ID;
            parameters[1].Value = Room_Objectinfo.UserID;
            parameters[2].Value = Room_Objectinfo.UserName;
            parameters[3].Value = Room_Objectinfo.ItemsID;
            parameters[4].Value = Room_Objectinfo.BuyTime;
            parameters[5].Value = Room_Objectinfo.IsUse;
            parameters[6].Value = Room_Objectinfo.OutTime;
            return parameters;
        }

        /// <summary>
        /// 对象
        /// </summary>
        private static EvreTix.Model.M_Room_Object GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Room_Object Room_Objectinfo = new EvreTix.Model.M_Room_Object();
            // Each value passes through ToString, so a DBNull column reaches DataConverter as an
            // empty string.
            Room_Objectinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            Room_Objectinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Room_Objectinfo.UserName = rdr["UserName"].ToString();
            Room_Objectinfo.ItemsID = DataConverter.CLng(rdr["ItemsID"].ToString());
            Room_Objectinfo.BuyTime = DataConverter.CDate(rdr["BuyTime"].ToString());
            Room_Objectinfo.IsUse = DataConverter.CLng(rdr["IsUse"].ToString());
            Room_Objectinfo.OutTime = DataConverter.CDate(rdr["OutTime"].ToString());
            // Closing the reader here means no further rows can be read after this mapping, so the
            // caller can take only the row already positioned by Read.
            rdr.Close();
            rdr.Dispose();
            return Room_Objectinfo;
        }
        /// <summary>
        /// DataTable对象
        /// </summary>
        private static EvreTix.Model.M_Room_Object GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Room_Object Room_Objectinfo = new EvreTix.Model.M_Room_Object();
            // Only the first row is mapped; an empty table leaves every field at the value the new
            // model starts with.
            if (Rowsinfo.Rows.Count > 0)
            {
                Room_Objectinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                Room_Objectinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Room_Objectinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                Room_Objectinfo.ItemsID = DataConverter.CLng(Rowsinfo.Rows[0]["ItemsID"].ToString());
                Room_Objectinfo.BuyTime = DataConverter.CDate(Rowsinfo.Rows[0]["BuyTime"].ToString());
                Room_Objectinfo.IsUse = DataConverter.CLng(Rowsinfo.Rows[0]["IsUse"].ToString());
                Room_Objectinfo.OutTime = DataConverter.CDate(Rowsinfo.Rows[0]["OutTime"].ToString());
            }
            return Room_Objectinfo;
        }
        #endregion
    }
}
