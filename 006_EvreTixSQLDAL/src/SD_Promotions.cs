/*
 * Stores and queries promotion records in ZL_Promotions through SqlHelper. Add and Update both
 * take their fourteen parameters from GetParameters and differ only in the procedure they run. A
 * lookup by id runs PR_Promotions_GetById either through a reader, copied into an entity by
 * GetPromotionsInfoFromReader, or straight into a DataTable. Listing and search use inline SELECT
 * text: one overload binds a keyword, the other is assembled from caller-written clauses, and
 * PromotionsColumnAdd runs whatever statement it is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据层：用于Promotions的数据交互处理
	/// </summary>
	public class SD_Promotions:ID_Promotions
	{
		#region 构造函数
		public SD_Promotions()
		{

		}
		#endregion
		/// <summary>
		/// 添加用户促销活动
		/// </summary>
		/// <param name="m_Promotions">包含数据的实体</param>
		/// <returns></returns>
		public bool Add(M_Promotions m_Promotions) 
		{
			string sqlstring="PR_Promotions_Add";
			SqlParameter[] parameters=GetParameters(m_Promotions);
			// The bool is passed through unchanged from SqlHelper.ExecuteProc.
			return SqlHelper.ExecuteProc(sqlstring, parameters);
		}
		#region DeleteByID方法
		/// <summary>
		/// 根据用户的ID删除相应的信息
		/// </summary>
		/// <param name="PromotionsId">促销活动编号</param>
		/// <returns></returns>
		public bool DeleteByID(int PromotionsId)
		{
			SqlParameter[] parameters={
			new SqlParameter("@id", SqlDbType.Int, 4)};
			// The parameter is the lower-case @id, the same name GetParameters and
			// GetPromotionsByid use.
			parameters[0].Value=PromotionsId;
			return SqlHelper.ExecuteProc("PR_Promotions_Del",parameters);
		}
		#endregion
		
		#region Update方法
		/// <summary>
		/// 更新用户促销活动信息
		/// </summary>
		/// <param name="m_Promotions">包含要更新数据的实体</param>
		/// <returns></returns>
		public bool Update(M_Promotions m_Promotions)
		{
			// Sharing GetParameters with Add means @id and every other field are sent on each
			// update, not only the fields that changed.
			SqlParameter[] parameters=GetParameters(m_Promotions);
			return SqlHelper.ExecuteProc("PR_Promotions_Update",parameters);
			
		}
		#endregion
		
		#region GetPromotionsAll
		/// <summary>
		/// 返回所有促销活动信息
		/// </summary>
		/// <returns></returns>
		public DataTable GetPromotionsAll()
		{
			// Rows come back with the highest ID first.
			string sqlstring="select * from ZL_Promotions order by(ID) desc";
			return SqlHelper.ExecuteTable(CommandType.Text, sqlstring, null);
		}
		#endregion
		#region 搜索信息
		public DataTable PromotionsSearch(string key)
		{
			// The keyword is bound as @key and wrapped in % inside the query, so "sale" matches
			// any Promoname containing it, such as "Spring sale week"; % or _ inside key still act
			// as LIKE wildcards.
			string sqlstring = "select * from ZL_Promotions where Promoname like '%'+@key+'%' order by(ID) desc";
			SqlParameter[] parameters ={
				new SqlParameter("@key", SqlDbType.NVarChar,255)};
			parameters[0].Value = key;
			return SqlHelper.ExecuteTable(CommandType.Text, sqlstring, parameters);
		}
		public DataTable PromotionsSearch(string select, string where, string order)
		{
			// The three fragments are inserted exactly as written and must be valid SQL: select
			// "ID,Promoname", where "ID>5" and order "ID desc" give "select ID,Promoname from
			// ZL_Promotions where ID>5 Order by ID desc".
			string sqlstring = "select ";
			// A null or empty select falls back to *, and a null or empty where or order leaves
			// that clause out entirely.
			if (!string.IsNullOrEmpty(select))
			{ sqlstring = sqlstring + select + " from "; }
			else
			{ sqlstring += "* from "; }
			sqlstring +=  "ZL_Promotions";
			if (!string.IsNullOrEmpty(where))
			{ sqlstring = sqlstring + " where " + where; }
			if (!string.IsNullOrEmpty(order))
			{ sqlstring = sqlstring + " Order by " + order; }
			return SqlHelper.ExecuteTable(CommandType.Text, sqlstring, null);
		}
		#endregion
		#region 根据用户的编号获取某一促销活动
		/// <summary>
		/// 得到一个促销活动的信息
		/// </summary>
		/// <param name="PromotionsId">促销活动编号，自动编号</param>
		/// <returns>返回与编号相关匹配的实体信息</returns>
		public M_Promotions GetPromotionsByid(int PromotionsId)
		{
			SqlParameter[] parameters={
			new SqlParameter("@id", SqlDbType.Int, 4)};
			parameters[0].Value=PromotionsId;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Promotions_GetById",parameters))
			{
				// Only the first row is used; an unknown id yields a fresh M_Promotions instead of
				// null.
				if (reader.Read())
				{
					return GetPromotionsInfoFromReader(reader);
				}
				else
				{
					return new M_Promotions();
				}
			}
		}
		/// <summary>
		/// Promostart goes to CDate as the raw column value, while every other date and number is
		/// converted from its ToString form.
		/// </summary>
		private M_Promotions GetPromotionsInfoFromReader(SqlDataReader reader)
		{
			M_Promotions m_Promotions = new M_Promotions();
			m_Promotions.Id = DataConverter.CLng(reader["id"].ToString());
			m_Promotions.Promoname = reader["Promoname"].ToString();
			m_Promotions.Promostart = DataConverter.CDate(reader["Promostart"]);
			m_Promotions.Promoend = DataConverter.CDate(reader["Promoend"].ToString());
			m_Promotions.Pricetop = DataConverter.CDouble(reader["Pricetop"].ToString());
			m_Promotions.Priceend = DataConverter.CDouble(reader["Priceend"].ToString());
			m_Promotions.AddUser = reader["AddUser"].ToString();
			m_Promotions.Integral = DataConverter.CLng(reader["Integral"].ToString());
			m_Promotions.GetPresent = DataConverter.CLng(reader["GetPresent"].ToString());
			m_Promotions.Presentmoney = DataConverter.CDouble(reader["Presentmoney"].ToString());
			m_Promotions.IntegralTure =DataConverter.CLng(reader["IntegralTure"].ToString());
			m_Promotions.PromoProlist = reader["PromoProlist"].ToString();
			m_Promotions.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
			m_Promotions.TureUser = reader["TureUser"].ToString();
			// After this close no more rows can be read; the caller's using block disposes the
			// reader again.
			reader.Close();
			reader.Dispose();
			return m_Promotions;
		}
		#endregion
		#region 根据用户的编号获取某一促销活动，返回DataTable
		public DataTable GetPromotionsByUid(int id)
		{
			SqlParameter[] parameters = {
			new SqlParameter("@id", SqlDbType.Int, 4)};
			parameters[0].Value = id;
			// Runs the same procedure as GetPromotionsByid but returns all its rows as a
			// DataTable, with id bound as @id.
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure, "PR_Promotions_GetById",parameters);
		}
		#endregion
		#region 为表添加列
		public bool PromotionsColumnAdd(string strsql)
		{
			// The text is executed unchanged through SqlHelper.ExecuteSql, so the caller writes
			// the whole command.
			return SqlHelper.ExecuteSql(strsql);
		}
		
		#endregion

		private SqlParameter[] GetParameters(M_Promotions m_Promotions)
		{
			// Values are assigned by index below, so this array and the assignments must stay in
			// the same order. The three price fields are Money parameters, filled from the
			// entity's double values.
			SqlParameter[] parameters={
			new SqlParameter("@id",SqlDbType.Int),
			new SqlParameter("@Promoname",SqlDbType.NVarChar,255),
			new SqlParameter("@Promostart",SqlDbType.DateTime,8),
			new SqlParameter("@Promoend",SqlDbType.DateTime,8),
			new SqlParameter("@Pricetop",SqlDbType.Money),
			new SqlParameter("@Priceend",SqlDbType.Money),
			new SqlParameter("@AddUser",SqlDbType.NVarChar,50),
			new SqlParameter("@Integral",SqlDbType.Int),
			new SqlParameter("@GetPresent",SqlDbType.Int),
			new SqlParameter("@PresentMoney",SqlDbType.Money),
			new SqlParameter("@IntegralTure",SqlDbType.Int),
			new SqlParameter("@PromoProlist",SqlDbType.NVarChar,255),
			new SqlParameter("@Addtime",SqlDbType.DateTime,8),
			new SqlParameter("@TureUser",SqlDbType.NVarChar,50)};
			parameters[0].Value=m_Promotions.Id;
			parameters[1].Value=m_Promotions.Promoname;
			parameters[2].Value=m_Promotions.Promostart;
			parameters[3].Value=m_Promotions.Promoend;
			parameters[4].Value=m_Promotions.Pricetop;
			parameters[5].Value=m_Promotions.Priceend;
			parameters[6].Value=m_Promotions.AddUser;
			parameters[7].Value=m_Promotions.Integral;
			parameters[8].Value=m_Promotions.GetPresent;
			parameters[9].Value=m_Promotions.Presentmoney;
			parameters[10].Value=m_Promotions.IntegralTure;
			parameters[11].Value=m_Promotions.PromoProlist;
			parameters[12].Value=m_Promotions.Addtime;
			parameters[13].Value = m_Promotions.TureUser;
			return parameters;
		}
	}
}
