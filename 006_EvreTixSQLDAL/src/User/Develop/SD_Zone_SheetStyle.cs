/*
 * Manages rows of the ZL_page_app table, each holding an alias, name, image, price and group,
 * using plain SQL text rather than stored procedures. Insert and Update bind the model through
 * GetParameters. Lookups by id, group and price build their WHERE clauses directly into the text.
 * Price separates free rows (Price=0) from priced ones. The label overload of SelectAll combines
 * the free rows with a given list of ids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EvreTix.Common;
using EvreTix.IDAL.User.Develop;
using EvreTix.Model.User.Develop;

namespace EvreTix.SQLDAL.User.Develop
{
    public class SD_Zone_SheetStyle : ID_Zone_SheetStyle
    {
        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(M_Zone_SheetStyle mzs)
        {
            // SELECT @@IDENTITY after the insert returns the identity generated on this
            // connection, which Convert.ToInt32 turns into the int result. The @ID parameter bound
            // by GetParameters is not referenced by this text, so the model's ID plays no part in
            // the insert.
            string sqltext = "insert into ZL_page_app (Alias,Lname,Img,Price,Groups)values(@Alias,@Lname,@Img,@Price,@Groups) SELECT @@IDENTITY;";
            SqlParameter[] param = GetParameters(mzs);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sqltext, param));
        }
        /// <summary>
        /// 根据id查询信息
        /// </summary>
        public M_Zone_SheetStyle Select(int id)
        {
            // id is an int, so only its decimal form ends up in the query text.
            string sqltext = "select * from ZL_page_app where ID=" + id;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, sqltext))
            {
                if (reader.Read())
                {
                    // Only the first row is mapped. No match returns a default-constructed model.
                    return GetSheetStyleFromReader(reader);
                }
                else
                {
                    return new M_Zone_SheetStyle();
                }
            }
        }

        /// <summary>
        /// 根据分组id进行查询
        /// </summary>
        public DataTable SelectGroup(int groupid)
        {
            string sqltext = "select * from ZL_page_app where Groups=" + groupid;
            return SqlHelper.ExecuteTable(CommandType.Text, sqltext);
        }


        public DataTable selectPayTage(int type)
        {
            string sqltext = string.Empty;
            // A type of 0 selects free rows. Any other value, including a negative one, selects
            // rows with Price above zero.
            if (type == 0)
            {
                sqltext = "select * from ZL_page_app where Price=0";
            }
            else
            {
                sqltext = "select * from ZL_page_app where Price>0";
            }
            return SqlHelper.ExecuteTable(CommandType.Text, sqltext);
        }
        /// <summary>
        /// 动态查询
        /// </summary>
        public DataTable selectPaywhere(string wheretxt)
        {
            // wheretxt is appended directly after the table name, so it must carry its own
            // keyword, such as WHERE or ORDER BY. An empty string returns every row.
            string sqltext = "select * from ZL_page_app " + wheretxt;
            return SqlHelper.ExecuteTable(CommandType.Text, sqltext);
        }
        
        /// <summary>
        /// 查询全部
        /// </summary>
        public DataTable SelectAll()
        {
            string sqltext = "select * from ZL_page_app order by ID DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sqltext);
        }
        
        /// <summary>
        /// 查询免费+购买
        /// </summary>
        public DataTable SelectAll(string Labels)
        {
            StringBuilder ids = new StringBuilder();
            // Each comma-separated label is trimmed of spaces and single quotes and kept only if
            // it parses as an int. For example, "3, '7',x" keeps 3 and 7, drops x, and produces ID
            // in (3,7).
            foreach (string label in (Labels ?? string.Empty).Split(','))
            {
                int labelId;
                if (int.TryParse(label.Trim(' ', '\''), out labelId))
                {
                    if (ids.Length > 0) ids.Append(",");
                    ids.Append(labelId);
                }
            }
            // With no valid ids, appending 0 keeps the IN list non-empty, so a null or empty
            // Labels still builds the statement with IN (0).
            if (ids.Length == 0) ids.Append("0");
            string sqltext = "select * from ZL_page_app where Price=0 or ID in (" + ids.ToString() + ") order by ID DESC";
            return SqlHelper.ExecuteTable(CommandType.Text, sqltext);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update(M_Zone_SheetStyle mzs)
        {
            // Unlike Insert, this text uses @ID in the WHERE clause, so the model's ID picks the
            // row to change.
            string sqltext = "update ZL_page_app set Alias=@Alias,Lname=@Lname,Img=@Img,Price=@Price,Groups=@Groups where ID=@ID";
           
            SqlParameter[] param = GetParameters(mzs);
            return SqlHelper.ExecuteSql(sqltext, param);
        }
       

        public bool Delete(int id)
        {
            string sqltext = "delete from ZL_page_app where ID=" + id;
            return SqlHelper.ExecuteSql(sqltext);
        }

        /// <summary>
        /// Shared by Insert and Update. Values are set by index, so positions 0 to 5 must stay in
        /// the array's order. Price is sent as Decimal with no size given.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Zone_SheetStyle mzs)
        {
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@ID",SqlDbType.Int,4),
				new SqlParameter("@Alias",SqlDbType.NVarChar,50),
				new SqlParameter("@Lname",SqlDbType.NVarChar,255),
				new SqlParameter("@Img",SqlDbType.NVarChar,255), 
				new SqlParameter("@Price",SqlDbType.Decimal), 
                new SqlParameter("@Groups",SqlDbType.Int,4)
			};
            param[0].Value = mzs.ID;
            param[1].Value = mzs.Alias;
            param[2].Value = mzs.Lname;
            param[3].Value = mzs.Img;
            param[4].Value = mzs.Price;
            param[5].Value = mzs.Groups;
            return param;
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        private M_Zone_SheetStyle GetSheetStyleFromReader(SqlDataReader reader)
        {
            M_Zone_SheetStyle mzs = new M_Zone_SheetStyle();
            // ID goes through its text form, while Price and Groups are converted from the raw
            // column values. All three conversions need a non-null column value.
            mzs.ID = Convert.ToInt32(reader["ID"].ToString());
            mzs.Alias = reader["Alias"].ToString();
            mzs.Lname = reader["Lname"].ToString();
            mzs.Img = reader["Img"].ToString();
            mzs.Price = Convert.ToDecimal(reader["Price"]);
            mzs.Groups = Convert.ToInt32(reader["Groups"]);
            // The reader is closed inside the caller's using block, which then disposes it again.
            reader.Close();
            reader.Dispose();
            return mzs;
        }

    }
}
