/*
 * Reads and writes M_CartPro rows of the ZL_CartPro table, mixing PR_CartPro_* stored procedures,
 * parameterised text SQL, and SQL text assembled from method arguments. Rows are mapped by two
 * reader helpers. GetInfoFromReader fills ProSeller and Type. GetProjectInfoFromReader leaves
 * those two at their defaults. Two parameter builders feed the writes: GetParameters serves Add
 * and GetInsert, and the shorter GetParameterss serves Update. Single-row lookups return a new
 * empty M_CartPro instead of null when no row matches.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
	/// <summary>
	/// 数据访问类:M_CartPro
	/// </summary>
	public class SD_CartPro : ID_CartPro
	{
		public SD_CartPro()
		{}
		
		/// <summary>
		/// 根据传入的sql和param获取实体
		/// </summary>
		public M_CartPro GetSelectBySqlParams(string sql, SqlParameter[] param)
		{
			// The caller's SQL runs as plain text with the caller's parameters; only the first row
			// is mapped, and an empty result yields a default entity.
			using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text,sql,param))
			{
				if (rdr.Read())
				{
					return GetInfoFromReader(rdr);
				}
				else
				{
					return new M_CartPro();
				}
			}
		}
		
		/// <summary>
		/// The result must contain every column named here, including ProSeller, city and type;
		/// reading a missing column name from SqlDataReader throws IndexOutOfRangeException.
		/// </summary>
		private static M_CartPro GetInfoFromReader(SqlDataReader rdr)
		{
			M_CartPro cartpro=new M_CartPro();
			cartpro.id=DataConverter.CLng(rdr["ID"].ToString());
		                                cartpro.Orderlistid=DataConverter.CLng(rdr["Orderlistid"].ToString());
		                                cartpro.CartID=DataConverter.CLng(rdr["CartID"].ToString());
		                                cartpro.ProID=DataConverter.CLng(rdr["ProID"].ToString());
		                                cartpro.Pronum=DataConverter.CLng(rdr["Pronum"].ToString());
		                                cartpro.Username=rdr["Username"].ToString();
		                                cartpro.Proname=rdr["Proname"].ToString();
		                                cartpro.Danwei=rdr["Danwei"].ToString();
		                                cartpro.Shijia=DataConverter.CDouble(rdr["Shijia"].ToString());
		                                cartpro.AllMoney=DataConverter.CDouble(rdr["AllMoney"].ToString());
		                                // Addtime is converted from its string form by
		                                // DataConverter.CDate, as the money columns are through
		                                // CDouble.
		                                cartpro.Addtime=DataConverter.CDate(rdr["Addtime"].ToString());
		                                cartpro.Bindpro=rdr["Bindpro"].ToString();
		                                cartpro.ProSeller=rdr["ProSeller"].ToString();
		                                cartpro.PerID=rdr["PerID"].ToString();
		                                cartpro.City=rdr["city"].ToString();
		                                cartpro.Type=DataConverter.CLng(rdr["type"].ToString());
		                                cartpro.Attribute=rdr["Attribute"].ToString();
		
			// The reader is closed here, so the callers return right after this call and read
			// nothing more from it.
			rdr.Close();
            rdr.Dispose();
			return cartpro;
		}
		
		/// <summary>
		/// 根据传入的sql和param获取DataTable
		/// </summary>
		public DataTable GetSelectTableBySql(string sql, SqlParameter[] param)
		{
			return SqlHelper.ExecuteTable(CommandType.Text,sql,param);
		}
		
		#region  OldMethod
		/// <summary>
		/// Add sends the same seventeen parameters as GetInsert but leaves the insert to the stored
		/// procedure and returns only a bool.
		/// </summary>
		public bool Add(M_CartPro m_CartPro)
		{
			string proc = "PR_CartPro_Add";
			SqlParameter[] parameters = GetParameters(m_CartPro);
			return SqlHelper.ExecuteProc(proc, parameters);
		}
		public int GetInsert(M_CartPro cartpro)
		{
            // The INSERT names sixteen columns and leaves out id. GetParameters also supplies @id,
            // which the statement never references. SCOPE_IDENTITY returns the identity value of
            // the new row, which SqlHelper.ObjectToInt32 turns into the returned int.
            string sql = @"INSERT INTO [dbo].[ZL_CartPro] ([Orderlistid],[CartID],[ProID],[Pronum],[Username],[Proname],[Danwei],[Shijia],[AllMoney],[Addtime],[Bindpro],[ProSeller],[PerID],[city],[type],[Attribute]) VALUES (@Orderlistid,@CartID,@ProID,@Pronum,@Username,@Proname,@Danwei,@Shijia,@AllMoney,@Addtime,@Bindpro,@ProSeller,@PerID,@city,@type,@Attribute);select SCOPE_IDENTITY()";
            SqlParameter[] parameters = GetParameters(cartpro);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, parameters));
		}
		public bool DeleteByID(int CartProId)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@ID", SqlDbType.Int, 4)			};
			parameters[0].Value = CartProId;

			return SqlHelper.ExecuteProc("PR_CartPro_Del", parameters);
		}
		public bool DeleteByPreID(int CartProId)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@ID", SqlDbType.Int, 4)			};
			parameters[0].Value = CartProId;

			return SqlHelper.ExecuteProc("PR_CartPro_DelPre", parameters);
		}
		public bool Update(M_CartPro m_CartPro)
		{
			// GetParameterss supplies twelve parameters, leaving out PerID, city, type,
			// OrderListid and ProSeller, so Update sends no values for those fields.
			SqlParameter[] parameters=GetParameterss(m_CartPro);
			return SqlHelper.ExecuteProc("PR_CartPro_Update", parameters);
		}
		private SqlParameter[] GetParameters(M_CartPro m_CartPro)
		{
			// Array order need not match the INSERT column order, because binding is by name; the
			// index assignments below must still match positions in this array.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int),
					new SqlParameter("@CartID", SqlDbType.Int),
					new SqlParameter("@ProID", SqlDbType.Int),
					new SqlParameter("@Pronum", SqlDbType.Int),
					new SqlParameter("@Username", SqlDbType.NVarChar,255),
					new SqlParameter("@Proname", SqlDbType.NVarChar,255),
					new SqlParameter("@Danwei", SqlDbType.NVarChar,50),
					new SqlParameter("@Shijia", SqlDbType.Money),
					new SqlParameter("@AllMoney", SqlDbType.Money),
					new SqlParameter("@Addtime", SqlDbType.DateTime, 8),
					new SqlParameter("@Bindpro", SqlDbType.NVarChar,255),
					new SqlParameter("@PerID", SqlDbType.NVarChar,50),
					new SqlParameter("@city", SqlDbType.NVarChar,50),
					new SqlParameter("@type", SqlDbType.Int),
					new SqlParameter("@Attribute", SqlDbType.NVarChar),
                    new SqlParameter("@OrderListid", SqlDbType.Int),
					new SqlParameter("@ProSeller", SqlDbType.VarChar, 255)};
			// Each index must stay aligned with the declaration above; for example, index 15 is
			// @OrderListid and receives Orderlistid, and index 16 is @ProSeller.
			parameters[0].Value = m_CartPro.id;
			parameters[1].Value = m_CartPro.CartID;
			parameters[2].Value = m_CartPro.ProID;
			parameters[3].Value = m_CartPro.Pronum;
			parameters[4].Value = m_CartPro.Username;
			parameters[5].Value = m_CartPro.Proname;
			parameters[6].Value = m_CartPro.Danwei;
			parameters[7].Value = m_CartPro.Shijia;
			parameters[8].Value = m_CartPro.AllMoney;
			parameters[9].Value = m_CartPro.Addtime;
			parameters[10].Value = m_CartPro.Bindpro;
			parameters[11].Value = m_CartPro.PerID;
			parameters[12].Value = m_CartPro.City;
			parameters[13].Value = m_CartPro.Type;
			parameters[14].Value = m_CartPro.Attribute;
			parameters[15].Value = m_CartPro.Orderlistid;
			parameters[16].Value = m_CartPro.ProSeller;
			return parameters;
		}
		private SqlParameter[] GetParameterss(M_CartPro m_CartPro)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int),
					new SqlParameter("@CartID", SqlDbType.Int),
					new SqlParameter("@ProID", SqlDbType.Int),
					new SqlParameter("@Pronum", SqlDbType.Int),
					new SqlParameter("@Username", SqlDbType.NVarChar,255),
					new SqlParameter("@Proname", SqlDbType.NVarChar,255),
					new SqlParameter("@Danwei", SqlDbType.NVarChar,50),
					new SqlParameter("@Shijia", SqlDbType.Money),
					new SqlParameter("@AllMoney", SqlDbType.Money),
					new SqlParameter("@Addtime", SqlDbType.DateTime, 8),
					new SqlParameter("@Bindpro", SqlDbType.NVarChar,255),
					new SqlParameter("@Attribute", SqlDbType.NVarChar)};
			parameters[0].Value = m_CartPro.id;
			parameters[1].Value = m_CartPro.CartID;
			parameters[2].Value = m_CartPro.ProID;
			parameters[3].Value = m_CartPro.Pronum;
			parameters[4].Value = m_CartPro.Username;
			parameters[5].Value = m_CartPro.Proname;
			parameters[6].Value = m_CartPro.Danwei;
			parameters[7].Value = m_CartPro.Shijia;
			parameters[8].Value = m_CartPro.AllMoney;
			parameters[9].Value = m_CartPro.Addtime;
			parameters[10].Value = m_CartPro.Bindpro;
			parameters[11].Value = m_CartPro.Attribute;
			return parameters;
		}
        public DataTable GetCartProAll()
        {
            // Returns every row, newest id first.
            string sql = "select * from ZL_CartPro order by(id) desc";
            return SqlHelper.ExecuteTable(CommandType.Text, sql);
        }

         public bool UpCartProorcode(int id, int cproid)
        {
            // Links every row of one cart to an order. With id 12 and cproid 5 the text becomes
            // "update ZL_CartPro set Orderlistid = 12 where CartID=5", which changes all rows with
            // CartID 5.
            string sql = "update ZL_CartPro set Orderlistid = "+id+" where CartID="+cproid+"";
            return SqlHelper.ExecuteSql(sql);
        }
		public M_CartPro GetCartProByid(int CartProId)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@id", SqlDbType.Int, 4)				};
			parameters[0].Value = CartProId;
			
			// The first row is mapped by GetProjectInfoFromReader, so ProSeller and Type of the
			// result keep their default values.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_CartPro_GetById",parameters))
			{
				if(reader.Read())
				{
					return GetProjectInfoFromReader(reader);
				}
				else
				{
					return new M_CartPro();
				}
			}
		}
		/// <summary>
		/// The column list here does not read ProSeller or type, and GetCartProByid depends on this
		/// narrower mapping.
		/// </summary>
		private M_CartPro GetProjectInfoFromReader(SqlDataReader reader)
		{
			M_CartPro model = new M_CartPro();
			model.id = DataConverter.CLng(reader["id"].ToString());
			model.CartID = DataConverter.CLng(reader["CartID"].ToString());
			model.ProID = DataConverter.CLng(reader["ProID"].ToString());
			model.Pronum = DataConverter.CLng(reader["Pronum"].ToString());
			model.Username = reader["Username"].ToString();
			model.Proname = reader["Proname"].ToString();
			model.Danwei = reader["Danwei"].ToString();
			model.Shijia = DataConverter.CDouble(reader["Shijia"].ToString());
			model.AllMoney = DataConverter.CDouble(reader["AllMoney"].ToString());
			model.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
			model.Bindpro = reader["Bindpro"].ToString();
		    model.Orderlistid = DataConverter.CLng(reader["Orderlistid"].ToString());
			model.PerID = reader["PerID"].ToString();
			model.City = reader["city"].ToString();
			model.Attribute = reader["Attribute"].ToString();
			reader.Close();
            reader.Dispose();
			return model;
		}
		/// <summary>
		/// Calls the same procedure as GetCartProByid but returns all of its rows as a DataTable
		/// rather than one mapped entity.
		/// </summary>
		public DataTable GetM_CartProByUid(int id)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@id", SqlDbType.Int, 4)			};
			parameters[0].Value = id;
			return SqlHelper.ExecuteTable(CommandType.StoredProcedure,"PR_CartPro_GetById",parameters);
		}
		public DataTable GetCartProCartID(int CartID)
		{
			// The int is written straight into the text, for example CartID 7 gives "where CartID
			// = 7"; rows come back newest first.
			string sql = "select * from ZL_CartPro where CartID = " + CartID + " order by(id) desc";
			return SqlHelper.ExecuteTable(CommandType.Text,sql);
		}
		public DataTable GetCartProOrderID(int Orderid)
		{
			// Each cart row is joined to its ZL_Commodities row through ProID = b.ID. Every column
			// of both tables is selected, and Proinfo and ProCode are selected a second time.
			string sql = "select a.*,b.*,b.Proinfo,b.ProCode from ZL_CartPro a,ZL_Commodities b where a.Orderlistid = " + Orderid + " and a.ProID=b.ID order by(a.id) desc";
			return SqlHelper.ExecuteTable(CommandType.Text,sql);
		}
		public DataTable GetCartProOrderIDW(int Orderid)
		{
			// Joins on the same ProID = b.ID condition but takes only Proinfo, Procontent and
			// proclass from the product table.
			string sql = "select a.*,b.Proinfo,b.Procontent,b.proclass from ZL_CartPro a,ZL_Commodities b where a.ProID=b.ID and Orderlistid = " + Orderid + " order by(a.id) desc";
			return SqlHelper.ExecuteTable(CommandType.Text,sql);
		}
		
		public bool Upsended(int ID)
		{
			SqlParameter[] parameters ={
			new SqlParameter("@ID", SqlDbType.Int, 4)
			};
			parameters[0].Value=ID;
            // Sets the sended column to 1 for the single row whose ID is bound through @ID; the
            // bool comes from SqlHelper.ExecuteSql.
            string strSql = "update ZL_CartPro set sended =1 where ID=@ID";
            return SqlHelper.ExecuteSql(strSql, parameters);
		}
		#endregion
        public DataTable GetSelect(string select, string where, string order)
        {
            // The column list is inserted as given, and the where and order clauses are appended
            // only when non-empty. For example, "*", "CartID=3" and "id desc" give "select * from
            // ZL_CartPro where CartID=3 order by id desc".
            string sql = "select " + select + " from ZL_CartPro ";
            if (!string.IsNullOrEmpty(where))
            {
                sql = sql + "where " + where;
            }
            if (!string.IsNullOrEmpty(order))
            {
                sql = sql + " order by " + order;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, sql);
        }
        public M_CartPro GetSelect(int proid, int cartid)
        {
            // Both values are bound as parameters; only the first matching row is mapped, through
            // GetInfoFromReader, and no match yields a default entity.
            string sql = @"SELECT * FROM ZL_CartPro WHERE ProID=@ProID AND CartID=@CartID";
            SqlParameter[] paras = new SqlParameter[2] {
                new SqlParameter("@ProID",proid),new SqlParameter("@CartID",cartid)
            };
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, paras))
            {
                if (rdr.Read()) { return GetInfoFromReader(rdr); }
                else { return new M_CartPro(); }
            }
        }
	}
}
