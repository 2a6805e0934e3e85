/*
 * Manages guess-game category rows: an id, name, colour and order number. Insert, update, single
 * select and the filtered and full selects call PR_GuessGameCate_* stored procedures. Delete runs
 * inline SQL on ZL_GuessGameCate instead. GetParameters builds the same four-parameter array for
 * insert and update, and GetInfoFromReader and GetInfoFromDataTable map a row back to
 * M_GuessGameCate by column name.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_GuessGameCate:ID_GuessGameCate
    {
        public SD_GuessGameCate()
        {}

        /// <summary>
        /// 插入新记录
        /// </summary>
        public int GetInsert(M_GuessGameCate guessGameCate)
        {
            const string sp_name = "PR_GuessGameCate_GetInsert";
            // Insert and update share one parameter array that includes @ID. The @ID output
            // parameter is passed to Getprretrun separately, and its result is converted by
            // ObjectToInt32.
            SqlParameter[] sp_parameters = GetParameters(guessGameCate);
            SqlParameter outParameter_1 = new SqlParameter("@ID", SqlDbType.Int);
            outParameter_1.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sp_name, sp_parameters, outParameter_1));
        }

		/// <summary>
		/// 更新记录
		/// </summary>
        public bool GetUpdate(M_GuessGameCate guessGameCate)
		{
            const string sp_name = "PR_GuessGameCate_GetUpdate";
            // All four fields are sent, so a field left at its default on the model is sent as
            // that default.
            SqlParameter[] sp_parameters = GetParameters(guessGameCate);
            return SqlHelper.ExecuteProc(sp_name, sp_parameters);
		}

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool GetDelete(int GuessGameCateID)
        {
            // Unlike the other operations, delete does not use a procedure. It runs a
            // parameterised DELETE keyed on ID.
            string sqlStr = "DELETE FROM ZL_GuessGameCate WHERE ID=@ID";
            SqlParameter[] sp_parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
            sp_parameters[0].Value = GuessGameCateID;
            return SqlHelper.ExecuteSql(sqlStr, sp_parameters);
        }

		/// <summary>
		/// 得到某人的1段记录
		/// </summary>
        public M_GuessGameCate GetSelect(int GuessGameCateID)
		{
			const string sp_name = "PR_GuessGameCate_GetSelect";
			SqlParameter[] sp_parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
				sp_parameters[0].Value = GuessGameCateID;
			// Only the first row is read. A miss yields a new, empty M_GuessGameCate rather than
			// null.
			using(SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, sp_name, sp_parameters))
			{
				if(dr.Read()){return GetInfoFromReader(dr);}else{return new M_GuessGameCate();}
			}
		}

		/// <summary>
		/// 用SQL得到数据集
		/// select==" *" or "*" or "id,name,nickname" (以","分隔开的字段名)
		/// </summary>
		public DataTable Select_Where(string strSQL,string strSelect,string Orderby)
		{
			const string sp_name = "PR_GuessGameCate_Select_Where";
			SqlParameter[] sp_parameters = new SqlParameter[]{
			    new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
				new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
				};
			// The where text, column list and order expression reach the procedure as plain
			// parameters of 500, 500 and 250 characters, and the procedure builds the query from
			// them.
			sp_parameters[0].Value = strSQL;
			sp_parameters[1].Value = strSelect;
			sp_parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sp_name, sp_parameters);
		}

		/// <summary>
		/// 用SQL得到所有记录的数据集
		/// </summary>
		public DataTable Select_All()
		{
			const string sp_name = "PR_GuessGameCate_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sp_name);
		}
		private static SqlParameter[] GetParameters(M_GuessGameCate GuessGameCateinfo)
		{
			// The index-based assignments below depend on this order: ID, GuessCateName,
			// GuessCateColor, then OrderID.
			SqlParameter[] parameters = {
			new SqlParameter("@ID", SqlDbType.Int,4),
			new SqlParameter("@GuessCateName", SqlDbType.NVarChar,255),
			new SqlParameter("@GuessCateColor", SqlDbType.NVarChar,50),
			new SqlParameter("@OrderID", SqlDbType.Int,4)};

				parameters[0].Value = GuessGameCateinfo.ID;
				parameters[1].Value = GuessGameCateinfo.GuessCateName;
				parameters[2].Value = GuessGameCateinfo.GuessCateColor;
				parameters[3].Value = GuessGameCateinfo.OrderID;
				return parameters;
		}
		/// <summary>
		/// 将SqlDataReader转换成Model
		/// </summary>
        private static M_GuessGameCate GetInfoFromReader(SqlDataReader rdr)
		{
            M_GuessGameCate GuessGameCateinfo = new M_GuessGameCate();

            // Numeric columns pass through ToString before CLng, so a NULL arrives as an empty
            // string.
            GuessGameCateinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            GuessGameCateinfo.GuessCateName = rdr["GuessCateName"].ToString();
            GuessGameCateinfo.GuessCateColor = rdr["GuessCateColor"].ToString();
            GuessGameCateinfo.OrderID = DataConverter.CLng(rdr["OrderID"].ToString());
			// Closes the reader, so GetSelect's using block later disposes a reader that is
			// already closed.
			rdr.Close();
			rdr.Dispose();
			return GuessGameCateinfo;
		}
		/// <summary>
		/// 将DataTable转换成Model
		/// </summary>
        private static M_GuessGameCate GetInfoFromDataTable(DataTable Rowsinfo)
		{
            M_GuessGameCate GuessGameCateinfo = new M_GuessGameCate();
			// Only row 0 is mapped. An empty table leaves every field at the model's defaults.
			if(Rowsinfo.Rows.Count>0)
			{
                GuessGameCateinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                GuessGameCateinfo.GuessCateName = Rowsinfo.Rows[0]["GuessCateName"].ToString();
                GuessGameCateinfo.GuessCateColor = Rowsinfo.Rows[0]["GuessCateColor"].ToString();
                GuessGameCateinfo.OrderID = DataConverter.CLng(Rowsinfo.Rows[0]["OrderID"].ToString());
				
			}
			return GuessGameCateinfo;
		}
    }
}
