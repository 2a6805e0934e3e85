/*
 * Keeps the member groups of the shop in ZL_UserClass and maps rows to Model.M_UserShopClass
 * through SqlHelper. Insert, update, delete and the single-row lookup work on the id column, and
 * insert and update share one parameter builder. Besides the plain list, three queries filter by
 * Username, Classid and Shopid, treating rows with an empty Username as a separate set. Result
 * tables keep the raw column layout, and the lookup copies columns by name, so SQL text and
 * mappers must agree on column names.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;

/*
 商城会员组
 * */
namespace EvreTix.SQLDAL
{
    public class SD_UserShopClass : ID_UserShopClass
    {
        /// <summary>
        /// 生成新商城会员组
        /// </summary>
        /// <param name="usershopclass"></param>
        /// <returns></returns>
        public int GetInsert(Model.M_UserShopClass usershopclass)
        {
            // The id key is not inserted; select @@IDENTITY returns the value generated for it, so
            // the model's id is ignored here.
            string sqlstr = "INSERT INTO [dbo].[ZL_UserClass] ([Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo]) VALUES (@Classname,@Classid,@Username,@Shopid,@Orderid,@Classinfo);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(usershopclass);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqlstr, parameters));
        }
        /// <summary>
        /// 根据对象修改商城会员组信息
        /// </summary>
        /// <param name="usershopclass"></param>
        /// <returns></returns>
        public bool GetUpdate(Model.M_UserShopClass usershopclass)
        {
            // Classid is an ordinary column of the row, separate from the id key in the WHERE
            // clause; the update targets the row whose id the model carries.
            string sqlstr = "UPDATE [dbo].[ZL_UserClass] SET [Classname] = @Classname,[Classid] = @Classid,[Username] = @Username,[Shopid] = @Shopid,[Orderid] = @Orderid,[Classinfo] = @Classinfo WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(usershopclass);
            return SqlHelper.ExecuteSql(sqlstr, parameters);
        }

        /// <summary>
        /// 根据ID删除商城会员组信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByGroupID(int id)
        {
            string sqlStr = "DELETE FROM [dbo].[ZL_UserClass] WHERE [id] = @id";

            SqlParameter[] parameters =  {
									new SqlParameter("@id", SqlDbType.Int, 4)};
            parameters[0].Value = id;

            return SqlHelper.ExecuteSql(sqlStr, parameters);
        }
        /// <summary>
        /// 根据ID查询商城会员组信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.M_UserShopClass GetSelect(int id)
        {
            string sqlStr = "SELECT [id],[Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo] FROM [dbo].[ZL_UserClass] WHERE [id] = @id";

            SqlParameter[] parameters =  { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sqlStr, parameters))
            {
                // A missing row yields an empty model instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new Model.M_UserShopClass();
                }
            }

        }
        /// <summary>
        /// 获取所有商城会员组列表
        /// </summary>
        /// <returns></returns>
        public DataTable Select_All()
        {
            string sqlStr = "SELECT [id],[Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo] FROM [dbo].[ZL_UserClass]";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
        /// <summary>
        /// 根据商城会员组模型信息生成参数数组
        /// </summary>
        /// <param name="UserShopClassinfo"></param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(Model.M_UserShopClass UserShopClassinfo)
        {
            // Classinfo is declared with room for 2000 characters and Username for 250; the index
            // order must match the assignments below.
            SqlParameter[] parameters = {
									new SqlParameter("@id", SqlDbType.Int, 4),
					                new SqlParameter("@Classname", SqlDbType.NVarChar,255),
									new SqlParameter("@Classid", SqlDbType.Int, 4),
					                new SqlParameter("@Username", SqlDbType.NVarChar,250),
									new SqlParameter("@Shopid", SqlDbType.Int, 4),
									new SqlParameter("@Orderid", SqlDbType.Int, 4),
					                new SqlParameter("@Classinfo", SqlDbType.NVarChar,2000)};

            parameters[0].Value = UserShopClassinfo.id;
            parameters[1].Value = UserShopClassinfo.Classname;
            parameters[2].Value = UserShopClassinfo.Classid;
            parameters[3].Value = UserShopClassinfo.Username;
            parameters[4].Value = UserShopClassinfo.Shopid;
            parameters[5].Value = UserShopClassinfo.Orderid;
            parameters[6].Value = UserShopClassinfo.Classinfo;
            return parameters;
        }
        /// <summary>
        /// 根据读取器的内容，返回商城会员组信息
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        private static Model.M_UserShopClass GetInfoFromReader(SqlDataReader rdr)
        {
            Model.M_UserShopClass UserShopClassinfoinfo = new Model.M_UserShopClass();
            // NULL columns become empty strings through ToString before any conversion.
            UserShopClassinfoinfo.id = DataConverter.CLng(rdr["id"].ToString());
            UserShopClassinfoinfo.Classname = rdr["Classname"].ToString();
            UserShopClassinfoinfo.Classid = DataConverter.CLng(rdr["Classid"].ToString());
            UserShopClassinfoinfo.Username = rdr["Username"].ToString();
            UserShopClassinfoinfo.Shopid = DataConverter.CLng(rdr["Shopid"].ToString());
            UserShopClassinfoinfo.Orderid = DataConverter.CLng(rdr["Orderid"].ToString());
            UserShopClassinfoinfo.Classinfo = rdr["Classinfo"].ToString();
            // The reader is closed inside the mapper, ending it before the caller's using block
            // runs.
            rdr.Close();
            rdr.Dispose();
            return UserShopClassinfoinfo;
        }
        /// <summary>
        /// 根据数据表中的第一行，返回商城会员组信息
        /// </summary>
        /// <param name="Rowsinfo"></param>
        /// <returns></returns>
        private static Model.M_UserShopClass GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_UserShopClass UserShopClassinfoinfo = new Model.M_UserShopClass();
            // An empty table returns the fresh model unchanged.
            if (Rowsinfo.Rows.Count > 0)
            {
                UserShopClassinfoinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                UserShopClassinfoinfo.Classname = Rowsinfo.Rows[0]["Classname"].ToString();
                UserShopClassinfoinfo.Classid = DataConverter.CLng(Rowsinfo.Rows[0]["Classid"].ToString());
                UserShopClassinfoinfo.Username = Rowsinfo.Rows[0]["Username"].ToString();
                UserShopClassinfoinfo.Shopid = DataConverter.CLng(Rowsinfo.Rows[0]["Shopid"].ToString());
                UserShopClassinfoinfo.Orderid = DataConverter.CLng(Rowsinfo.Rows[0]["Orderid"].ToString());
                UserShopClassinfoinfo.Classinfo = Rowsinfo.Rows[0]["Classinfo"].ToString();
            }
            return UserShopClassinfoinfo;
        }
        /// <summary>
        /// 根据前台会员会员名称查询该会员所属于的类别
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        public DataTable SelectByUserName(string Username,int GroupID)
        {
            // A row matches if its Username equals the given one, or if its Username is empty and
            // its Classid is 0 or equals GroupID. For GroupID 3 and a named user, the result is
            // that user's rows plus the rows with an empty Username and Classid 0 or 3, highest
            // Orderid first. GroupID is an int, so only its digits and any minus sign enter the
            // SQL text.
            string sqlStr = "SELECT [id],[Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo] FROM [dbo].[ZL_UserClass] where Username=@Username or (Username='' and Classid=0) or (Username='' and Classid=" + GroupID + ") order by Orderid desc";
            // A null Username is sent as an empty string, and then the first condition alone
            // matches every row with an empty Username, whatever its Classid.
            SqlParameter[] parameters = { new SqlParameter("@Username", Username ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parameters);
        }

        public DataTable SelectByUserName(string Username)
        {
            // Returns only rows for exactly this Username, highest Orderid first; a null name is
            // sent as empty and so returns the rows with an empty Username.
            string sqlStr = "SELECT [id],[Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo] FROM [dbo].[ZL_UserClass] where Username=@Username order by Orderid desc";
            SqlParameter[] parameters = { new SqlParameter("@Username", Username ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, parameters);
        }
        public DataTable SelectByShopid()
        {
            // Takes no argument and returns the rows with Shopid 0 and an empty Username.
            string sqlStr = "SELECT [id],[Classname],[Classid],[Username],[Shopid],[Orderid],[Classinfo] FROM [dbo].[ZL_UserClass] where Shopid=0 and Username=''";
            return SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null);
        }
    }
}
