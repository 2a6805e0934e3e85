/*
 * Maps boss-info records between the M_BossInfo model and SQL Server, mostly through PR_BossInfo_*
 * stored procedures plus a few inline statements on ZL_BossInfo. Write methods all build the same
 * 30-entry parameter array with GetParameters, so each write procedure receives one fixed
 * positional set. Single-record reads run a reader and hand its first row to GetInfoFromReader,
 * which fills a fresh model. When no row matches, these reads return an empty M_BossInfo rather
 * than null. All database work goes through SqlHelper, and the class keeps no state of its own.
 */
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// Implements ID_BossInfo and declares no fields, so each call is independent of any earlier
	/// one.
	/// </summary>
	public class SD_BossInfo : ID_BossInfo
	{

		public SD_BossInfo()
		{}

		#region BasicMethod

		public int GetInsert(M_BossInfo bossInfo)
		{
			string proc = "PR_BossInfo_GetInsert"; 
			SqlParameter[] parameters =GetParameters(bossInfo); 
			SqlParameter returnValue = new SqlParameter("@nodeid",SqlDbType.Int);
			returnValue.Direction=ParameterDirection.Output;
			return SqlHelper.ObjectToInt32( SqlHelper.Getprretrun(proc,parameters,returnValue));
		}


		/// <summary>
		/// Uses the same 30 parameters as an insert, so the model's nodeid (parameter 0) is what
		/// identifies the row; the bool comes straight from SqlHelper.ExecuteProc.
		/// </summary>
		public bool GetUpdate(M_BossInfo bossInfo)
		{
			string proc = "PR_BossInfo_GetUpdate";
			SqlParameter[] parameters =GetParameters(bossInfo);
			return SqlHelper.ExecuteProc(proc, parameters); 
		} 


		/// <summary>
		/// Adds one to the stored Childs count of a single node, so a node at Childs = 3 becomes 4;
		/// it returns true only if at least one row was affected, so an unknown nodeid gives false.
		/// </summary>
		public bool GetUpdateChild(int nodeid)
		{
			string strSql="update ZL_BossInfo set Childs=Childs+1 where nodeid=@nodeid"	;  
			SqlParameter[] parameters = {  
					new SqlParameter("@nodeid",SqlDbType.Int,4)};
			parameters[0].Value = nodeid;
			if (SqlHelper.ExecuteNonQuery(CommandType.Text, strSql, parameters) > 0)
			{
				return true;
			}
			else
			{
				return false; 
			}

		}  


		/// <summary>
		/// Passes the same parameter set as GetInsert and GetUpdate; whether a row is inserted or
		/// updated is decided inside the procedure.
		/// </summary>
		public bool InsertUpdate(M_BossInfo bossInfo)
		{
			string proc = "PR_BossInfo_InsertUpdate";
			SqlParameter[] parameters =GetParameters(bossInfo);
			return SqlHelper.ExecuteProc(proc, parameters);
		}


		public bool GetDelete(int BossInfoID)
		{
			string proc = "PR_BossInfo_GetDelete";
			SqlParameter[] parameters = {  
					new SqlParameter("@nodeid",SqlDbType.Int,4)};
			parameters[0].Value = BossInfoID; 
			return SqlHelper.ExecuteProc(proc,parameters);
		}


		/// <summary>
		/// The caller's string is passed as text for the procedure's where condition; the parameter
		/// is declared NVarChar(500), so longer input is cut to 500 characters when sent.
		/// </summary>
		public bool Delete_Where(string strSQL)
		{
			string proc = "PR_BossInfo_Delete_Where";
			SqlParameter[] parameters = {  
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)
											};
			parameters[0].Value = strSQL;
			return SqlHelper.ExecuteProc(proc,parameters);
		}

		/// <summary>
		/// Reads only the first row the procedure returns; with no match the caller gets a new
		/// M_BossInfo whose fields keep their model defaults, so callers must test a field such as
		/// nodeid rather than test for null.
		/// </summary>
		public M_BossInfo GetSelect(int BossInfoID)
		{
			SqlParameter[] prams = { 
				   new SqlParameter("@nodeid",SqlDbType.Int,4)
				};
			prams[0].Value = BossInfoID;

			SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_BossInfo_GetSelect", prams);
			// The using block disposes the reader on both branches, including the path where no
			// row was read.
			using (rdr)
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_BossInfo();
				}

			}
		}


		public M_BossInfo GetSelectName(string Cname)
		{
			SqlParameter[] prams = { 
				   new SqlParameter("@Cname",SqlDbType.NVarChar,255)
				};
			// Wrapping the name in % turns the match into a substring search, so "abc" becomes
			// "%abc%" and matches "xabcx"; any % or _ inside Cname also acts as a LIKE wildcard.
			prams[0].Value = "%" + Cname + "%";
			// TOP 1 limits the result to one row even when several names contain the text.
			string strsql = "select top 1 * from ZL_bossinfo where Cname LIKE @Cname";
			SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strsql, prams);
			using (rdr)
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_BossInfo();
				}

			}
		}

		/// <summary>
		/// Same first-row-or-empty pattern as GetSelect, keyed on userid through its own procedure.
		/// </summary>
		public M_BossInfo GetSelectUserid(int userid)
		{
			SqlParameter[] prams = { 
				   new SqlParameter("@userid",SqlDbType.Int,4)
				};
			prams[0].Value = userid;

			SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_BossInfo_GetSelectUserid", prams);
			using (rdr)
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_BossInfo();
				}

			}
		}


		/// <summary>
		/// The three strings go to the procedure as where, select and order-by text, sent at most
		/// 500, 500 and 250 characters long.
		/// </summary>
		public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
		{
			string proc = "PR_BossInfo_Select_Where";
			SqlParameter[] parameters = {  
					new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition",SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)
											};
			parameters[0].Value = strSQL;
			parameters[1].Value = strSelect;
			parameters[2].Value = Orderby;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, parameters);
		}

		/// <summary>
		/// Returns every row the procedure yields as a DataTable, with no model mapping.
		/// </summary>
		public DataTable Select_All()
		{ 
			string proc = "PR_BossInfo_Select_All";
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,proc);
		}


		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// Declares parameters in a fixed order and fills them by index below, so the index of each
		/// assignment must match its declaration; adding a field means adding both in the same
		/// position.
		/// </summary>
		private static SqlParameter[] GetParameters(M_BossInfo BossInfoinfo)
		{
			SqlParameter[] parameters ={  
									new SqlParameter("@nodeid",SqlDbType.Int,4),
									new SqlParameter("@parentid",SqlDbType.Int,4), 
									new SqlParameter("@shoptype",SqlDbType.Int,4), 
									new SqlParameter("@userid",SqlDbType.Int,4), 
									new SqlParameter("@Childs",SqlDbType.Int,4), 
									new SqlParameter("@Province",SqlDbType.NVarChar,250), 
									new SqlParameter("@city",SqlDbType.NVarChar,250), 
									new SqlParameter("@CName",SqlDbType.NChar), 
									new SqlParameter("@Address",SqlDbType.NVarChar,250), 
									new SqlParameter("@Agent",SqlDbType.NVarChar,250), 
									new SqlParameter("@license",SqlDbType.NVarChar,250), 
									new SqlParameter("@CTel",SqlDbType.NVarChar,250), 
									new SqlParameter("@CInfo",SqlDbType.NText), 
									new SqlParameter("@ContractNum",SqlDbType.NVarChar,250), 
									new SqlParameter("@AccountPeople",SqlDbType.NVarChar,250), 
									new SqlParameter("@Bank",SqlDbType.NVarChar,250), 
									new SqlParameter("@BankNum",SqlDbType.NVarChar,250), 
									new SqlParameter("@AccountPeople2",SqlDbType.NVarChar,250), 
									new SqlParameter("@Bank2",SqlDbType.NVarChar,250), 
									new SqlParameter("@BankNum2",SqlDbType.NVarChar,250), 
									new SqlParameter("@linkname",SqlDbType.NVarChar,250), 
									new SqlParameter("@linksex",SqlDbType.NVarChar,250), 
									new SqlParameter("@linkPositions",SqlDbType.NVarChar,250), 
									new SqlParameter("@linktel",SqlDbType.NVarChar,250), 
									new SqlParameter("@fax",SqlDbType.NVarChar,250), 
									new SqlParameter("@PostCode",SqlDbType.NVarChar,250), 
									new SqlParameter("@email",SqlDbType.NVarChar,250), 
									new SqlParameter("@Documents",SqlDbType.NVarChar,250), 
									new SqlParameter("@DocumentsNUm",SqlDbType.NVarChar,250), 
									new SqlParameter("@CMoney",SqlDbType.Money)}; 

			// Indices 0 to 29 follow the declaration order above one to one.
			parameters[0].Value = BossInfoinfo.nodeid;
			parameters[1].Value = BossInfoinfo.parentid;
			parameters[2].Value = BossInfoinfo.shoptype;
			parameters[3].Value = BossInfoinfo.userid;
			parameters[4].Value = BossInfoinfo.Childs;
			parameters[5].Value = BossInfoinfo.Province;
			parameters[6].Value = BossInfoinfo.city;
			parameters[7].Value = BossInfoinfo.CName;
			parameters[8].Value = BossInfoinfo.Address;
			parameters[9].Value = BossInfoinfo.Agent;
			parameters[10].Value = BossInfoinfo.license;
			parameters[11].Value = BossInfoinfo.CTel;
			parameters[12].Value = BossInfoinfo.CInfo;
			parameters[13].Value = BossInfoinfo.ContractNum;
			parameters[14].Value = BossInfoinfo.AccountPeople;
			parameters[15].Value = BossInfoinfo.Bank;
			parameters[16].Value = BossInfoinfo.BankNum;
			parameters[17].Value = BossInfoinfo.AccountPeople2;
			parameters[18].Value = BossInfoinfo.Bank2;
			parameters[19].Value = BossInfoinfo.BankNum2;
			parameters[20].Value = BossInfoinfo.linkname;
			parameters[21].Value = BossInfoinfo.linksex;
			parameters[22].Value = BossInfoinfo.linkPositions;
			parameters[23].Value = BossInfoinfo.linktel;
			parameters[24].Value = BossInfoinfo.fax;
			parameters[25].Value = BossInfoinfo.PostCode;
			parameters[26].Value = BossInfoinfo.email;
			parameters[27].Value = BossInfoinfo.Documents;
			parameters[28].Value = BossInfoinfo.DocumentsNUm;
			parameters[29].Value = BossInfoinfo.CMoney;
			return parameters;
		}


		/// <summary>
		/// Maps one reader row into a new model; text columns use ToString, so a DBNull column
		/// becomes an empty string, and numeric columns go through DataConverter from their string
		/// form.
		/// </summary>
		private static M_BossInfo GetInfoFromReader(SqlDataReader rdr)
		{
			M_BossInfo rinfo = new M_BossInfo();
						// nodeid, parentid, shoptype, userid and Childs are all converted with
						// CLng, and CMoney below with CDouble.
						rinfo.nodeid =DataConverter.CLng(rdr["nodeid"].ToString());
						rinfo.parentid =DataConverter.CLng(rdr["parentid"].ToString());
						rinfo.shoptype =DataConverter.CLng(rdr["shoptype"].ToString());
						rinfo.userid =DataConverter.CLng(rdr["userid"].ToString());
						rinfo.Childs =DataConverter.CLng(rdr["Childs"].ToString());
						rinfo.Province=rdr["Province"].ToString();
						rinfo.city=rdr["city"].ToString();
						rinfo.CName=rdr["CName"].ToString();
						rinfo.Address=rdr["Address"].ToString();
						rinfo.Agent=rdr["Agent"].ToString();
						rinfo.license=rdr["license"].ToString();
						rinfo.CTel=rdr["CTel"].ToString();
						rinfo.CInfo=rdr["CInfo"].ToString();
						rinfo.ContractNum=rdr["ContractNum"].ToString();
						rinfo.AccountPeople=rdr["AccountPeople"].ToString();
						rinfo.Bank=rdr["Bank"].ToString();
						rinfo.BankNum=rdr["BankNum"].ToString();
						rinfo.AccountPeople2=rdr["AccountPeople2"].ToString();
						rinfo.Bank2=rdr["Bank2"].ToString();
						rinfo.BankNum2=rdr["BankNum2"].ToString();
						rinfo.linkname=rdr["linkname"].ToString();
						rinfo.linksex=rdr["linksex"].ToString();
						rinfo.linkPositions=rdr["linkPositions"].ToString();
						rinfo.linktel=rdr["linktel"].ToString();
						rinfo.fax=rdr["fax"].ToString();
						rinfo.PostCode=rdr["PostCode"].ToString();
						rinfo.email=rdr["email"].ToString();
						rinfo.Documents=rdr["Documents"].ToString();
						rinfo.DocumentsNUm=rdr["DocumentsNUm"].ToString();
						rinfo.CMoney =DataConverter.CDouble(rdr["CMoney"].ToString());

			// The reader is closed here, so only the row just mapped is ever read; the callers'
			// using blocks then dispose a reader that is already closed.
			rdr.Close();
			rdr.Dispose();
			return rinfo; 
		}


		/// <summary>
		/// Applies the same column-to-field mapping as GetInfoFromReader, but to the first row of a
		/// DataTable.
		/// </summary>
		private static M_BossInfo GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_BossInfo rinfo = new M_BossInfo();
			// With zero rows the checks are skipped and the blank model is returned, matching the
			// no-match result of the reader-based lookups.
			if (Rowsinfo.Rows.Count > 0)
			{
				rinfo.nodeid =DataConverter.CLng(Rowsinfo.Rows[0]["nodeid"].ToString());
				rinfo.parentid =DataConverter.CLng(Rowsinfo.Rows[0]["parentid"].ToString());
				rinfo.shoptype =DataConverter.CLng(Rowsinfo.Rows[0]["shoptype"].ToString());
				rinfo.userid =DataConverter.CLng(Rowsinfo.Rows[0]["userid"].ToString());
				rinfo.Childs =DataConverter.CLng(Rowsinfo.Rows[0]["Childs"].ToString());
				rinfo.Province=Rowsinfo.Rows[0]["Province"].ToString();
				rinfo.city=Rowsinfo.Rows[0]["city"].ToString();
				rinfo.CName=Rowsinfo.Rows[0]["CName"].ToString();
				rinfo.Address=Rowsinfo.Rows[0]["Address"].ToString();
				rinfo.Agent=Rowsinfo.Rows[0]["Agent"].ToString();
				rinfo.license=Rowsinfo.Rows[0]["license"].ToString();
				rinfo.CTel=Rowsinfo.Rows[0]["CTel"].ToString();
				rinfo.CInfo=Rowsinfo.Rows[0]["CInfo"].ToString();
				rinfo.ContractNum=Rowsinfo.Rows[0]["ContractNum"].ToString();
				rinfo.AccountPeople=Rowsinfo.Rows[0]["AccountPeople"].ToString();
				rinfo.Bank=Rowsinfo.Rows[0]["Bank"].ToString();
				rinfo.BankNum=Rowsinfo.Rows[0]["BankNum"].ToString();
				rinfo.AccountPeople2=Rowsinfo.Rows[0]["AccountPeople2"].ToString();
				rinfo.Bank2=Rowsinfo.Rows[0]["Bank2"].ToString();
				rinfo.BankNum2=Rowsinfo.Rows[0]["BankNum2"].ToString();
				rinfo.linkname=Rowsinfo.Rows[0]["linkname"].ToString();
				rinfo.linksex=Rowsinfo.Rows[0]["linksex"].ToString();
				rinfo.linkPositions=Rowsinfo.Rows[0]["linkPositions"].ToString();
				rinfo.linktel=Rowsinfo.Rows[0]["linktel"].ToString();
				rinfo.fax=Rowsinfo.Rows[0]["fax"].ToString();
				rinfo.PostCode=Rowsinfo.Rows[0]["PostCode"].ToString();
				rinfo.email=Rowsinfo.Rows[0]["email"].ToString();
				rinfo.Documents=Rowsinfo.Rows[0]["Documents"].ToString();
				rinfo.DocumentsNUm=Rowsinfo.Rows[0]["DocumentsNUm"].ToString();
				rinfo.CMoney =DataConverter.CDouble(Rowsinfo.Rows[0]["CMoney"].ToString());
			}
			return rinfo; 
		}

		#endregion  ExtensionMethod
	}
}
