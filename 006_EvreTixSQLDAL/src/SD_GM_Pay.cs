/*
 * Reads and writes payment rows in the GM_Pay table, plus one unfiltered read of zltv_GM_order.
 * Insert, update, insert-or-update, delete, single-row select and filtered selects call stored
 * procedures named PR_GM_Pay_*. The lookup by payment number, the two counts, the latest hidden
 * pay time and the status change run inline SQL text. GetParameters turns an M_GM_Pay into one
 * fixed twenty-parameter array that the insert, update and insert-or-update procedures all share.
 * GetInfoFromReader and GetInfoFromDataTable map a result row back to a model by column name. When
 * no row is found, the single-record reads return a new, default M_GM_Pay instead of null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;
namespace EvreTix.SQLDAL
{
    public class SD_GM_Pay:ID_GM_Pay
    {
        public SD_GM_Pay()
        {}

        /// <summary>
        /// 插入新记录
        /// </summary>
        public int GetInsert(M_GM_Pay gmPay)
        {
            // The twenty input parameters come from GetParameters. The @PayID output parameter is
            // handed to Getprretrun as a separate argument, and whatever that call returns is
            // converted to an int by ObjectToInt32.
            const string sp_name = "PR_GM_Pay_GetInsert";
            SqlParameter[] sp_parameters = GetParameters(gmPay);
            SqlParameter outParameter_1 = new SqlParameter("@PayID", SqlDbType.Int);
            outParameter_1.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(sp_name, sp_parameters, outParameter_1));
        }

		/// <summary>
		/// 更新记录
		/// </summary>
        public bool GetUpdate(M_GM_Pay gmPay)
		{
            const string sp_name = "PR_GM_Pay_GetUpdate";
            // Every field of gmPay is sent, not only changed ones. A field the caller left at its
            // default value is sent as that default.
            SqlParameter[] sp_parameters = GetParameters(gmPay);
            return SqlHelper.ExecuteProc(sp_name, sp_parameters);
		}
        
        public bool UpdateStatus(string PID,string Status)
        {
            // Turns a comma-separated list of payment numbers into one parameter per item. For
            // example, PID "'A1', 'B''2'" splits into "'A1'" and " 'B''2'". After trimming and
            // unquoting these become A1 and B'2, bound to @paymentNum0 and @paymentNum1. An empty
            // PID still yields one item, an empty string.
            string[] ids = PID.Split(',');
            string[] names = new string[ids.Length];
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                string value = ids[i].Trim();
                // Items may arrive as quoted SQL literals. Only an item that both starts and ends
                // with a quote and is longer than one character is unwrapped. Its doubled quotes
                // are then collapsed, so ''x'' style escaping becomes a plain quote. A lone "'" is
                // left as is.
                if (value.Length > 1 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                // Names are numbered by position, so the list of names and the parameter array
                // stay aligned and no two names collide.
                names[i] = "@paymentNum" + i;
                parameters[i] = new SqlParameter(names[i], SqlDbType.NVarChar, 50);
                parameters[i].Value = value;
            }
            // Status goes through DataConverter.CLng and is written into the text as a number. The
            // payment numbers appear only as placeholders. Two items give "... where paymentNum in
            // (@paymentNum0,@paymentNum1)".
            string sqlStr = "Update GM_Pay set Status=" + DataConverter.CLng(Status) + " where paymentNum in (" + string.Join(",", names) + ")";
            return SqlHelper.ExecuteSql(sqlStr, parameters);
        }
		/// <summary>
		///     插入更新记录 从充值WEB返回时使用 1=成功 2=失败
		/// </summary>
        public bool InsertUpdate(M_GM_Pay gmPay)
		{
            const string sp_name = "PR_GM_Pay_InsertUpdate";
            // Uses the same full parameter set as insert and update. The procedure decides whether
            // the row is inserted or updated.
            SqlParameter[] sp_parameters = GetParameters(gmPay);
            return SqlHelper.ExecuteProc(sp_name, sp_parameters);
		}

		/// <summary>
		/// 删除记录
		/// </summary>
		public bool GetDelete(int GM_PayID)
		{
			const string sp_name = "PR_GM_Pay_GetDelete";
			SqlParameter[] sp_parameters = {
					new SqlParameter("@PayID", SqlDbType.Int,4)};
				// The record is chosen only by its integer PayID.
				sp_parameters[0].Value = GM_PayID;
				return SqlHelper.ExecuteProc(sp_name, sp_parameters);
		}
		/// <summary>
		/// 指定条件删除不需要输入DELETE WHERE
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
	        const string sp_name = "PR_GM_Pay_Delete_Where";
			SqlParameter[] sp_parameters = new SqlParameter[]{
			        new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
				};
			sp_parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(sp_name, sp_parameters); 
		}

		/// <summary>
		/// 得到某人的1段记录
		/// </summary>
		public M_GM_Pay GetSelect(int GM_PayID)
		{
			const string sp_name = "PR_GM_Pay_GetSelect";
			SqlParameter[] sp_parameters = {
					new SqlParameter("@PayID", SqlDbType.Int,4)};
				sp_parameters[0].Value = GM_PayID;
			// Only the first row is read. With no row the caller gets an empty model, so a PayID
			// of zero or a blank paymentNum is the sign of a miss. GetInfoFromReader closes the
			// reader before this using block disposes it.
			using(SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, sp_name, sp_parameters))
			{
				if(dr.Read()){return GetInfoFromReader(dr);}else{return new M_GM_Pay();}
			}
		}

		/// <summary>
		/// 用SQL得到数据集
		/// select==" *" or "*" or "id,name,nickname" (以","分隔开的字段名)
		/// </summary>
		public DataTable Select_Where(string strSQL,string strSelect,string Orderby)
		{
			const string sp_name = "PR_GM_Pay_Select_Where";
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
			const string sp_name = "PR_GM_Pay_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, sp_name );
		}
		/// <summary>
		/// The array order is fixed. The index-based assignments below depend on it, so a new
		/// column must be added to both lists at the same position.
		/// </summary>
		private static SqlParameter[] GetParameters(M_GM_Pay GM_Payinfo)
		{
			// Each SqlDbType and size here sets the type the value is bound as. For example, Money
			// is sent as Float and PayTime as an eight-byte DateTime.
			SqlParameter[] parameters = {
			new SqlParameter("@PayID", SqlDbType.Int,4),
			new SqlParameter("@paymentNum", SqlDbType.NVarChar,50),
			new SqlParameter("@payPlatID", SqlDbType.Int,4),
			new SqlParameter("@GameID", SqlDbType.Int,4),
			new SqlParameter("@AreaID", SqlDbType.Int,4),
			new SqlParameter("@CardNum", SqlDbType.NVarChar,500),
			new SqlParameter("@Money", SqlDbType.Float),
			new SqlParameter("@IsSend", SqlDbType.Int,4),
			new SqlParameter("@IsChange", SqlDbType.Int,4),
			new SqlParameter("@GameUser", SqlDbType.NVarChar,50),
			new SqlParameter("@GMID", SqlDbType.Int,4),
			new SqlParameter("@Points", SqlDbType.Int,4),
			new SqlParameter("@PayTime", SqlDbType.DateTime,8),
			new SqlParameter("@GamePort", SqlDbType.Int,4),
			new SqlParameter("@GameIP", SqlDbType.NVarChar,50),
			new SqlParameter("@Status", SqlDbType.Int,4),
			new SqlParameter("@IsHidden", SqlDbType.Int,4),
			new SqlParameter("@Ismobile", SqlDbType.Int,4),
			new SqlParameter("@Mobile", SqlDbType.NVarChar,255),
			new SqlParameter("@Post_x", SqlDbType.NVarChar,255)};

				parameters[0].Value = GM_Payinfo.PayID;
				parameters[1].Value = GM_Payinfo.paymentNum;
				parameters[2].Value = GM_Payinfo.payPlatID;
				parameters[3].Value = GM_Payinfo.GameID;
				parameters[4].Value = GM_Payinfo.AreaID;
				parameters[5].Value = GM_Payinfo.CardNum;
				parameters[6].Value = GM_Payinfo.Money;
				parameters[7].Value = GM_Payinfo.IsSend;
				parameters[8].Value = GM_Payinfo.IsChange;
				parameters[9].Value = GM_Payinfo.GameUser;
				parameters[10].Value = GM_Payinfo.GMID;
				parameters[11].Value = GM_Payinfo.Points;
				parameters[12].Value = GM_Payinfo.PayTime;
				parameters[13].Value = GM_Payinfo.GamePort;
				parameters[14].Value = GM_Payinfo.GameIP;
				parameters[15].Value = GM_Payinfo.Status;
				parameters[16].Value = GM_Payinfo.IsHidden;
				parameters[17].Value = GM_Payinfo.Ismobile;
				parameters[18].Value = GM_Payinfo.Mobile;
				parameters[19].Value = GM_Payinfo.Post_x;
				return parameters;
		}
		/// <summary>
		/// 将SqlDataReader转换成Model
		/// </summary>
		private static M_GM_Pay GetInfoFromReader(SqlDataReader rdr)
		{
			// Each column is read by name and turned into a string before conversion. A database
			// NULL therefore reaches CLng, CDouble or CDate as an empty string. Any column missing
			// from the result set throws.
			M_GM_Pay GM_Payinfo = new M_GM_Pay();

            GM_Payinfo.PayID = DataConverter.CLng(rdr["PayID"].ToString());
            GM_Payinfo.paymentNum = rdr["paymentNum"].ToString();
            GM_Payinfo.payPlatID = DataConverter.CLng(rdr["payPlatID"].ToString());
            GM_Payinfo.GameID = DataConverter.CLng(rdr["GameID"].ToString());
            GM_Payinfo.AreaID = DataConverter.CLng(rdr["AreaID"].ToString());
            GM_Payinfo.CardNum = rdr["CardNum"].ToString();
            GM_Payinfo.Money = DataConverter.CDouble(rdr["Money"].ToString());
            GM_Payinfo.IsSend = DataConverter.CLng(rdr["IsSend"].ToString());
            GM_Payinfo.IsChange = DataConverter.CLng(rdr["IsChange"].ToString());
            GM_Payinfo.GameUser = rdr["GameUser"].ToString();
            GM_Payinfo.GMID = DataConverter.CLng(rdr["GMID"].ToString());
            GM_Payinfo.Points = DataConverter.CLng(rdr["Points"].ToString());
            GM_Payinfo.PayTime = DataConverter.CDate(rdr["PayTime"].ToString());
            GM_Payinfo.GamePort = DataConverter.CLng(rdr["GamePort"].ToString());
            GM_Payinfo.GameIP = rdr["GameIP"].ToString();
            GM_Payinfo.Status = DataConverter.CLng(rdr["Status"].ToString());
            GM_Payinfo.IsHidden = DataConverter.CLng(rdr["IsHidden"].ToString());
            GM_Payinfo.Ismobile = DataConverter.CLng(rdr["Ismobile"].ToString());
            GM_Payinfo.Mobile = rdr["Mobile"].ToString();
            GM_Payinfo.Post_x = rdr["Post_x"].ToString();
			// The reader is closed here, so callers must not read further rows after this mapping.
			rdr.Close();
			rdr.Dispose();
			return GM_Payinfo;
		}
		/// <summary>
		/// 将DataTable转换成Model
		/// </summary>
		private static M_GM_Pay GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_GM_Pay GM_Payinfo = new M_GM_Pay();
			// Only the first row is mapped. An empty table returns the default model, the same
			// miss signal that GetSelect gives.
			if(Rowsinfo.Rows.Count>0)
			{
				GM_Payinfo.PayID = DataConverter.CLng(Rowsinfo.Rows[0]["PayID"].ToString());
				GM_Payinfo.paymentNum = Rowsinfo.Rows[0]["paymentNum"].ToString();
				GM_Payinfo.payPlatID = DataConverter.CLng(Rowsinfo.Rows[0]["payPlatID"].ToString());
				GM_Payinfo.GameID = DataConverter.CLng(Rowsinfo.Rows[0]["GameID"].ToString());
				GM_Payinfo.AreaID = DataConverter.CLng(Rowsinfo.Rows[0]["AreaID"].ToString());
				GM_Payinfo.CardNum = Rowsinfo.Rows[0]["CardNum"].ToString();
				GM_Payinfo.Money = DataConverter.CDouble(Rowsinfo.Rows[0]["Money"].ToString());
				GM_Payinfo.IsSend = DataConverter.CLng(Rowsinfo.Rows[0]["IsSend"].ToString());
				GM_Payinfo.IsChange = DataConverter.CLng(Rowsinfo.Rows[0]["IsChange"].ToString());
				GM_Payinfo.GameUser = Rowsinfo.Rows[0]["GameUser"].ToString();
				GM_Payinfo.GMID = DataConverter.CLng(Rowsinfo.Rows[0]["GMID"].ToString());
				GM_Payinfo.Points = DataConverter.CLng(Rowsinfo.Rows[0]["Points"].ToString());
				GM_Payinfo.PayTime = DataConverter.CDate(Rowsinfo.Rows[0]["PayTime"].ToString());
				GM_Payinfo.GamePort = DataConverter.CLng(Rowsinfo.Rows[0]["GamePort"].ToString());
				GM_Payinfo.GameIP = Rowsinfo.Rows[0]["GameIP"].ToString();
				GM_Payinfo.Status = DataConverter.CLng(Rowsinfo.Rows[0]["Status"].ToString());
				GM_Payinfo.IsHidden = DataConverter.CLng(Rowsinfo.Rows[0]["IsHidden"].ToString());
				GM_Payinfo.Ismobile = DataConverter.CLng(Rowsinfo.Rows[0]["Ismobile"].ToString());
				GM_Payinfo.Mobile = Rowsinfo.Rows[0]["Mobile"].ToString();
				GM_Payinfo.Post_x = Rowsinfo.Rows[0]["Post_x"].ToString();
			}
			return GM_Payinfo;
		}


        public M_GM_Pay GetPayBypmn(string paymentNum)
        {
            M_GM_Pay GM_Payinfo = new M_GM_Pay();
            // Matches on paymentNum through a parameter. The constructor given only a value infers
            // the SQL type from the string.
            string sql = "select * from GM_Pay where paymentNum=@paymentNum";
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@paymentNum",paymentNum),};
            DataTable Rowsinfo = new DataTable();
            Rowsinfo = SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
            // When several rows share a payment number, only the first one returned is used.
            return GetInfoFromDataTable( Rowsinfo);
            
        }

        public int isHidden(int GMID, int areaID)
        {
            // Counts this GMID's hidden payments in one area, those with IsHidden equal to 1. If
            // none match, the count is 0.
            string sql = "select count(*) from GM_Pay where GMID=@GMID and AreaID=@areaID and IsHidden=1";
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@GMID",GMID),
                new SqlParameter("@areaID",areaID),};
            int number = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            return number;
        }

        public int success(int GMID, int areaID)
        {
            // Counts payments for the GMID and area whose Status is 1. For example, three such
            // rows give 3.
            string sql = "select count(*) from GM_Pay where GMID=@GMID  and AreaID=@areaID and Status=1";
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@GMID",GMID),
                new SqlParameter("@areaID",areaID),};
            int number = SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            return number;
        }

        public DateTime maxPaytime_hidden(int GMID)
        {
            // Sorting by PayTime descending and taking the top row yields the latest hidden
            // payment time for this GMID across all areas.
            string sql = @"select  top 1 PayTime from GM_Pay where GMID=@GMID and IsHidden=1 order by PayTime desc";
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@GMID",GMID),};
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
            // When there is no hidden payment, DateTime.MinValue is returned, so callers should
            // compare against it rather than expect null.
            DateTime maxtime = dt.Rows.Count > 0 ? Convert.ToDateTime(dt.Rows[0]["PayTime"]) : DateTime.MinValue;
            return maxtime;
        }

        public DataTable SelectOther()
        {
            string sql = @"select * from zltv_GM_order";
            // No parameters are needed, so null is passed in their place.
            DataTable Rowsinfo = SqlHelper.ExecuteTable(CommandType.Text, sql, null);
            return Rowsinfo;
        }

        public DataTable SelectOrder(string Excsql)
        {
            string sql = @"select * from zltv_GM_order  " + Excsql;
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("@Excsql",Excsql),};
            DataTable Rowsinfo = SqlHelper.ExecuteTable(CommandType.Text, sql, parameters);
            return Rowsinfo;

        }
    }
}
