/*
 * Reads and writes shop label records, mixing stored procedures with inline SQL against the
 * ZL_ShopLable table, all run through SqlHelper. Add and update share the eleven parameters built
 * by Getbyparinfo. Lookup by id passes an open reader to Getbyread, which maps the first row into
 * an M_ShopLable and closes the reader. Category lists, derived labels and per-class queries are
 * plain text commands that return a DataTable. Bulk show, hide or delete goes through
 * ShopLableTrue, which keeps only integer ids before building its statement.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_ShopLable:EvreTix.IDAL.ID_ShopLable
    {
        public SD_ShopLable() { 
        }
     
        /// <summary>
        /// 获得全部标签
        /// </summary>
        /// <returns></returns>
        public DataTable GetShopLableinfo()
        {
            string Procedurename = "PR_ShopLable_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, null);        
        }
        /// <summary>
        /// 根据分类获取标签
        /// </summary>
        /// <param name="classname"></param>
        /// <returns></returns>
        public DataTable GetShopLableinfo(string classname)
        {
            // This is a parameterised text query rather than a procedure, and the class name
            // travels as @LableClass instead of being spliced into the SQL.
            string sql = "select * from ZL_ShopLable where LableClass=@LableClass";
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@LableClass", SqlDbType.NVarChar,255)
					};
            // A null classname is sent as DBNull.Value, because SqlClient does not send a
            // parameter whose Value is null.
            parameters[0].Value = (object)classname ?? DBNull.Value;
            return SqlHelper.ExecuteTable(CommandType.Text,sql,parameters);        
        }
        /// <summary>
        /// 根据ID获得实体类
        /// </summary>
        /// <param name="id">ID编号</param>
        /// <returns></returns>
        public EvreTix.Model.M_ShopLable GetShopLablebyid(int id)
        {
            string Procedurename = "PR_ShopLable_GetById";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@id", SqlDbType.Int)
					};
            parameters[0].Value = id;

            // Getbyread closes this reader itself, and an id with no row yields an empty
            // M_ShopLable rather than null.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, Procedurename, parameters))
            {
                if (rdr.Read())
                {
                    return Getbyread(rdr);
                }
                else
                {
                    return new EvreTix.Model.M_ShopLable();
                }
            }
        }


        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="sinfo">商城实体类</param>
        /// <returns></returns>
        public bool UpdateShopLable(EvreTix.Model.M_ShopLable sinfo)
        {
            string Procedurename = "PR_ShopLable_Update";
            // UpdateShopLable and AddShopLable send the same eleven values, including @ID.
            SqlParameter[] parameters = Getbyparinfo(sinfo);
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="sinfo">商城实体类</param>
        /// <returns></returns>
        public bool AddShopLable(EvreTix.Model.M_ShopLable sinfo)
        {
            string Procedurename = "PR_ShopLable_Add";
            SqlParameter[] parameters = Getbyparinfo(sinfo);
            return SqlHelper.ExecuteProc(Procedurename, parameters);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">ID编号</param>
        /// <returns></returns>
        public bool DelShopLable(int id)
        {
            string Procedurename = "PR_ShopLable_Del";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@id", SqlDbType.Int)
					};
            parameters[0].Value = id;

            return SqlHelper.ExecuteProc(Procedurename, parameters);

        }

        /// <summary>
        /// 返回标签分类数据集
        /// </summary>
        /// <returns></returns>
        public DataTable GetLableClass()
        {
            // Returns a single column of distinct non-empty LableClass values, sorted from highest
            // to lowest.
            string sql = "select distinct (LableClass) from ZL_ShopLable where LableClass<>'' order by LableClass desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 根据标签名称获得数据
        /// </summary>
        /// <param name="LableName">标签名称</param>
        /// <returns></returns>
        public DataTable GetLableByname(string LableName)
        {
            string Procedurename = "PR_ShopLable_GetByname";

            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@LableName", SqlDbType.NVarChar,255)
					};
            parameters[0].Value = LableName;


            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, Procedurename, parameters);
        }
        /// <summary>
        /// 查询出来衍生类
        /// </summary>
        /// <returns></returns>
        public DataTable GetDeriveLable()
        {
            // A row counts as derived when its Derive value is not the empty string, and results
            // list the highest id first.
            string sql = "select * from ZL_ShopLable where Derive<>'' order by id desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 批量设置标签显示状态或删除
        /// </summary>
        /// <param name="strinfo"></param>
        /// <param name="type">1显示2不显示3删除</param>
        /// <returns></returns>
        public bool ShopLableTrue(string strinfo, int type)
        {
            // Cleans the comma-separated id list by trimming each piece and keeping it only if
            // int.TryParse accepts it. For example, " 3, x,5" becomes "3,5", so only integer text
            // and commas reach the SQL below.
            string ids = string.Join(",", (strinfo ?? "").Split(',').Select(s => s.Trim()).Where(s => { int n; return int.TryParse(s, out n); }));
            string sql="";
            // type picks the statement, and all three cases use the same cleaned id list: 1 sets
            // IsTrue to 1, 2 sets it to 0 and 3 deletes the rows.
            switch (type)
            {
                case 1:
                    sql = "update ZL_ShopLable set IsTrue=1 where id in (" + ids + ")";
                    break;
                case 2:
                    sql = "update ZL_ShopLable set IsTrue=0 where id in (" + ids + ")";
                    break;
                case 3:
                    sql = "delete from ZL_ShopLable where id in (" + ids + ")";
                    break;

            }

            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// 将SqlDataReader转换成实体类
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        public EvreTix.Model.M_ShopLable Getbyread(SqlDataReader rdr)
        {
            EvreTix.Model.M_ShopLable sinfo = new EvreTix.Model.M_ShopLable();
            // Columns are read by name through ToString and then converted. ID, LableType and
            // Initial use CLng, IsTrue uses CBool, and the rest stay as strings.
            sinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            sinfo.LableName = rdr["LableName"].ToString();
            sinfo.LableType = DataConverter.CLng(rdr["LableType"].ToString());
            sinfo.LableContent = rdr["LableContent"].ToString();
            sinfo.LableInfo = rdr["LableInfo"].ToString();
            sinfo.IsTrue =DataConverter.CBool(rdr["IsTrue"].ToString());
            sinfo.LableClass = rdr["LableClass"].ToString();
            sinfo.Separator = rdr["Separator"].ToString();
            sinfo.Initial = DataConverter.CLng(rdr["Initial"].ToString());
            sinfo.Derive = rdr["Derive"].ToString();
            sinfo.Fildsinfo = rdr["Fildsinfo"].ToString();


            // Closing here ends the caller's reader too, so each lookup reads only one row.
            rdr.Close();
            rdr.Dispose();
            return sinfo;
        }

        /// <summary>
        /// 将实体类赋值给sqlParameter类
        /// </summary>
        /// <param name="sinfo"></param>
        /// <returns></returns>
        public SqlParameter[] Getbyparinfo(EvreTix.Model.M_ShopLable sinfo)
        {
            // The declaration order fixes the indices used below, for example index 5 is @IsTrue
            // and index 10 is @Fildsinfo with size 1000. Change both lists together.
            SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@ID", SqlDbType.Int),
						new SqlParameter("@LableName", SqlDbType.NVarChar,255),
						new SqlParameter("@LableType", SqlDbType.Int),
						new SqlParameter("@LableContent", SqlDbType.Text),
						new SqlParameter("@LableInfo", SqlDbType.NVarChar,255),
						new SqlParameter("@IsTrue", SqlDbType.Bit),
						new SqlParameter("@LableClass", SqlDbType.NVarChar,255),
						new SqlParameter("@Separator", SqlDbType.NVarChar,255),
						new SqlParameter("@Initial", SqlDbType.Int),
						new SqlParameter("@Derive", SqlDbType.NVarChar,255),
						new SqlParameter("@Fildsinfo", SqlDbType.NVarChar,1000)
					};
            parameters[0].Value = sinfo.ID;
            parameters[1].Value = sinfo.LableName;
            parameters[2].Value = sinfo.LableType;
            parameters[3].Value = sinfo.LableContent;
            parameters[4].Value = sinfo.LableInfo;
            parameters[5].Value = sinfo.IsTrue;
            parameters[6].Value = sinfo.LableClass;
            parameters[7].Value = sinfo.Separator;
            parameters[8].Value = sinfo.Initial;
            parameters[9].Value = sinfo.Derive;
            parameters[10].Value = sinfo.Fildsinfo;



            return parameters;
        }
    }
}
