/*
 * Manages records in ZL_S_FloPack, each holding a UserID, a pack name, a price, a remark and an
 * SID. Insert and update share GetParameters, whose six typed parameters send PackPrice as Money.
 * Rows are deleted either by a single ID or by a comma-separated ID list, which is reduced to
 * integers before it is placed in the SQL text. Single reads map the first reader row through
 * GetInfoFromReader, which reads the price back as a double. Select_All and GetSelects return
 * DataTables, the latter for one user.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;
using System.Text;
using System.Data.SqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Has no fields, so calls share nothing and can be made on any instance.
    /// </summary>
    public class SD_S_FloPack : ID_S_FloPack
    {
        public SD_S_FloPack()
        { }

        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="sflopack">实体类</param>
        /// <returns></returns>
        public int GetInsert(EvreTix.Model.M_S_FloPack sflopack)
        {
            // select @@IDENTITY returns the identity value this insert generated, converted to
            // int. The @ID parameter in the shared array goes unused by the INSERT text.
            string strSql = "INSERT INTO [dbo].[ZL_S_FloPack] ([UserID],[PackName],[PackPrice],[Remark],[SID]) VALUES (@UserID,@PackName,@PackPrice,@Remark,@SID);select @@IDENTITY";
            SqlParameter[] paras = GetParameters(sflopack);
			return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, paras));
        }

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="sflopack">实体类</param>
        /// <returns></returns>
        public bool GetUpdate(EvreTix.Model.M_S_FloPack sflopack)
        {
			// Overwrites every data column of the row whose ID equals the model's ID, including
			// PackPrice and SID.
			string strSql="UPDATE [dbo].[ZL_S_FloPack] SET [UserID] = @UserID,[PackName] = @PackName,[PackPrice] = @PackPrice,[Remark] = @Remark,[SID] = @SID WHERE [ID] = @ID";
			SqlParameter[] paras = GetParameters(sflopack);
            return SqlHelper.ExecuteSql(strSql, paras);
        }

        /// <summary>
        /// 根据ID删除实体
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns></returns>
        public bool DeleteByGroupID(int ID)
        {
            // Removes at most the one row with this ID.
            string strSql = "DELETE FROM [dbo].[ZL_S_FloPack] WHERE [ID] = @ID ";
            SqlParameter[] paras = { new SqlParameter("@ID", SqlDbType.Int, 4)};
            paras[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, paras);
        }

		/// <summary>
        /// 根据ID删除实体
        /// </summary>
        /// <param name="ids">ID</param>
        /// <returns></returns>
        public bool DelByIds(string ids)
        {
            // Splits the input on commas, trims each piece and keeps only the pieces int.TryParse
            // accepts, joining them again with commas. For the input " 3, x,7 ", the list becomes
            // 3,7 and the statement deletes IDs 3 and 7. A null input is treated as an empty
            // string.
            StringBuilder idList = new StringBuilder();
            foreach (string item in (ids ?? "").Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value))
                {
                    if (idList.Length > 0) { idList.Append(","); }
                    idList.Append(value);
                }
            }
            // When no piece parses, as with null, an empty string or "a,b", no statement runs and
            // false is returned, so an empty IN () never reaches the database.
            if (idList.Length == 0) { return false; }
			// Only integers reach this string, since each entry was written back from a parsed
			// int. A repeated ID such as 4,4 simply matches the same row once.
			string strSql = "DELETE FROM [dbo].[ZL_S_FloPack] WHERE [ID] IN (" + idList.ToString() + ")";
            return SqlHelper.ExecuteSql(strSql);
       }


        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns></returns>
		public EvreTix.Model.M_S_FloPack GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[UserID],[PackName],[PackPrice],[Remark],[SID] FROM [dbo].[ZL_S_FloPack] WHERE [ID] = @ID ";
            SqlParameter[] paras = { new SqlParameter("@ID", SqlDbType.Int, 4)};
            paras[0].Value = ID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, strSql, paras))
            {
                // A miss returns a new M_S_FloPack rather than null, so callers cannot detect it
                // with a null check.
                if (reader.Read()) { return GetInfoFromReader(reader); }
                return new EvreTix.Model.M_S_FloPack();
            }
        }

        public DataTable Select_All()
        {
            // No ORDER BY and no parameters, so the rows come back in whatever order the database
            // chooses.
            string strSql = "SELECT [ID],[UserID],[PackName],[PackPrice],[Remark],[SID] FROM [dbo].[ZL_S_FloPack] ";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql,null);
        }
        public DataTable GetSelects(int userid)
        {
            // SELECT * returns every column of the table for this UserID. The DataTable's columns
            // follow the table definition rather than the fixed list used elsewhere in this class.
            string strSql = "SELECT * FROM ZL_S_FloPack WHERE UserID=@UserID";
            SqlParameter[] paras = { new SqlParameter("@UserID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, paras);
        }
        
/*****************Start 自定义函数**********************/

        /// <summary>
        /// 参数列表
        /// </summary>
        /// <param name="S_FloPackinfo">实体类</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_S_FloPack S_FloPackinfo)
        {
            // Fills the parameters by index below, from ID at 0 to SID at 5, so the array order
            // and the assignments must change together. PackPrice is declared Money, with no size.
            SqlParameter[] paras = { 
		                    new SqlParameter("@ID", SqlDbType.Int, 4),                    
		                    new SqlParameter("@UserID", SqlDbType.Int, 4),                    
		                    new SqlParameter("@PackName", SqlDbType.NVarChar, 50),                    
		                    new SqlParameter("@PackPrice", SqlDbType.Money),                    
		                    new SqlParameter("@Remark", SqlDbType.NVarChar, 255),                    
		                    new SqlParameter("@SID", SqlDbType.Int, 4)};

		    paras[0].Value = S_FloPackinfo.ID;
            paras[1].Value = S_FloPackinfo.UserID;
            paras[2].Value = S_FloPackinfo.PackName;
            paras[3].Value = S_FloPackinfo.PackPrice;
            paras[4].Value = S_FloPackinfo.Remark;
            paras[5].Value = S_FloPackinfo.SID;
       
            return paras;
        }
        
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="rdr">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_S_FloPack GetInfoFromReader(SqlDataReader rdr)
        {
			// Reads by column name, so the SELECT in GetSelect must keep returning these six
			// columns.
			EvreTix.Model.M_S_FloPack S_FloPackinfo = new EvreTix.Model.M_S_FloPack();
			S_FloPackinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
			S_FloPackinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
			S_FloPackinfo.PackName = rdr["PackName"].ToString();
			// PackPrice is stored as Money but read back through CDouble from its string form, so
			// the model holds a double.
			S_FloPackinfo.PackPrice = DataConverter.CDouble(rdr["PackPrice"].ToString());
			S_FloPackinfo.Remark = rdr["Remark"].ToString();
			S_FloPackinfo.SID = DataConverter.CLng(rdr["SID"].ToString());


            // Closes the reader the caller opened once the row is mapped, so only the first row of
            // the result is ever consumed.
            rdr.Close();
            rdr.Dispose();
			return S_FloPackinfo;
        }
		
        /// <summary>
        /// 得到实体
        /// </summary>
        /// <param name="Rowsinfo">从数据库读出的实体</param>
        /// <returns></returns>
		private static EvreTix.Model.M_S_FloPack GetInfoFromDataTable(DataTable Rowsinfo)
        {
			EvreTix.Model.M_S_FloPack S_FloPackinfo = new EvreTix.Model.M_S_FloPack();

			// Maps row 0 only. An empty table leaves the new model as constructed, and extra rows
			// are ignored.
			if (Rowsinfo.Rows.Count > 0)
			{
			S_FloPackinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
			S_FloPackinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
			S_FloPackinfo.PackName = Rowsinfo.Rows[0]["PackName"].ToString();
			S_FloPackinfo.PackPrice = DataConverter.CDouble(Rowsinfo.Rows[0]["PackPrice"].ToString());
			S_FloPackinfo.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
			S_FloPackinfo.SID = DataConverter.CLng(Rowsinfo.Rows[0]["SID"].ToString());

			}
			return S_FloPackinfo;
        }

/*****************End 自定义函数**********************/

    }
}
