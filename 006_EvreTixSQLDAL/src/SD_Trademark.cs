/*
 * Manages trademark rows in ZL_Trademark. Listings, bulk delete and flag switches use plain SQL
 * text, while add, update, delete by id and single lookup use stored procedures. Add and Update
 * share GetParameters, which maps all ten M_Trademark fields to named parameters. GetTrademarkByid
 * reads one row and maps it through GetTrademarkFromReader. Listings come back as DataTables with
 * the newest id first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Common;


namespace EvreTix.SQLDAL
{
	public class SD_Trademark : ID_Trademark
    {
		public SD_Trademark()
		{ }
		/// <summary>
		/// 读取得到全部数据(商标查询)
		/// </summary>
		/// <returns></returns>
        public DataTable GetTrademarkAll()
        {
			string strSelect="select * from ZL_Trademark order by(id) desc";
			return SqlHelper.ExecuteTable(CommandType.Text,strSelect, null);
        }
		/// <summary>
		/// 读取得到全部数据 供应商
		/// </summary>
		/// <returns></returns>
		public DataTable GetTrademarkproducter(Int32 Producer)
		{
			// Returns only rows from the given producer whose Isuse flag is 1, newest id first.
			// Producer is an Int32, so the concatenated text is always a plain number.
			string strSelect="select * from ZL_Trademark where Producer="+Producer+" and Isuse=1 order by(id) desc";
			return SqlHelper.ExecuteTable(CommandType.Text,strSelect, null);
		}
		/// <summary>
		/// 新增加商标
		/// </summary>
		/// <param name="m_trademark"></param>
		/// <returns></returns>
		public bool Add(EvreTix.Model.M_Trademark m_trademark)
		{
			string sql="PR_Trademark_Add";
			SqlParameter[] sqlparams=GetParameters(m_trademark);
			return SqlHelper.ExecuteProc(sql,sqlparams);
		}
		/// <summary>
		/// 删除数据ByID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool DeleteByID(Int32 id)
		{
			SqlParameter[] sqlparams=new SqlParameter[]{new SqlParameter("@id",SqlDbType.Int,4)};
			sqlparams[0].Value=id;
			return SqlHelper.ExecuteProc("PR_Trademark_Del",sqlparams);
		}
		/// <summary>
		/// 在列表的删除数据
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public bool DeleteByList(string str)
		{
			// Null input is treated as empty text. Each comma-separated piece is trimmed and
			// round-tripped through DataConverter.CLng, so for "3, 5" the list becomes "3,5" and
			// the statement reads delete from ZL_Trademark where (id in (3,5)).
			string[] idlist=(str ?? "").Split(',');
			for(int i=0;i<idlist.Length;i++)
				idlist[i]=DataConverter.CLng(idlist[i].Trim()).ToString();
			string strsql="delete from ZL_Trademark where (id in ("+string.Join(",",idlist)+"))";
			return SqlHelper.ExecuteSql(strsql,null);
		}
		/// <summary>
		/// 更新数据(Autonum=true)
		/// </summary>
		/// <param name="m_trademark"></param>
		/// <returns></returns>
		public bool Update(EvreTix.Model.M_Trademark m_trademark)
		{
			// Sends the same ten parameters as Add, including @id, to PR_Trademark_Update.
			SqlParameter[] sqlparams=GetParameters(m_trademark);
			return SqlHelper.ExecuteProc("PR_Trademark_Update",sqlparams);
		}
		/// <summary>
		/// 更新数据其它的参数
		/// </summary>
		/// <param name="str"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Upotherdata(string str,string id)
		{
			// The id arrives as text and is converted to an int before it is placed in the
			// statement.
			int ids=DataConverter.CLng(id);
			string strsql="";
			// Codes 1 and 4 clear and set Isuse, 2 and 5 set and clear Istop, and 3 and 6 set and
			// clear Isbest. For example, str = "5" with id = "12" runs update ZL_Trademark set
			// Istop=0 where id=12.
			switch(str)
			{
				case "1":
					strsql="update ZL_Trademark set Isuse=0 where id="+ids;
					break;
				case "2":
					strsql="update ZL_Trademark set Istop=1 where id="+ids;
					break;
				case "3":
					strsql="update ZL_Trademark set Isbest=1 where id="+ids;
					break;
				case "4":
					strsql="update ZL_Trademark set Isuse=1 where id="+ids;
					break;
				case "5":
					strsql="update ZL_Trademark set Istop=0 where id="+ids;
					break;
				case "6":
					strsql="update ZL_Trademark set Isbest=0 where id="+ids;
					break;
				// Any other code assigns Producername to itself, so the statement still runs
				// against the row but changes no column value.
				default:
					strsql="update ZL_Trademark set Producername=Producername where id="+ids;
					break;
			}
			return SqlHelper.ExecuteSql(strsql,null);
		}
		#region 基础数据
		/// <summary>
		/// 为表加入一个参数
		/// </summary>
		/// <param name="m_trademark">商标信息</param>
		/// <returns>sqlparamster</returns>
		private SqlParameter[] GetParameters(EvreTix.Model.M_Trademark m_trademark)
		{
			// The names must match those of PR_Trademark_Add and PR_Trademark_Update. Values are
			// assigned by index, so this order and the ten assignments below must stay in step.
			// TrContent is NText and is given no length here.
			SqlParameter[] parameters=new SqlParameter[]{
				new SqlParameter("@id",SqlDbType.Int,4),
				new SqlParameter("@Addtime",SqlDbType.DateTime),
				new SqlParameter("@Trname",SqlDbType.VarChar,255),
				new SqlParameter("@Producer",SqlDbType.Int,4),
				new SqlParameter("@TrClass",SqlDbType.VarChar,50),
				new SqlParameter("@Isuse",SqlDbType.Int,4),
                new SqlParameter("@Istop",SqlDbType.Int,4),
                new SqlParameter("@Isbest",SqlDbType.Int,4),
                    new SqlParameter("@TrPhoto", SqlDbType.VarChar, 50),
                    new SqlParameter("@TrContent", SqlDbType.NText)
                                        };
			parameters[0].Value = m_trademark.id;			
			parameters[1].Value = m_trademark.Addtime;			
			parameters[2].Value = m_trademark.Trname;			
			parameters[3].Value = m_trademark.Producer;			
			parameters[4].Value = m_trademark.TrClass;			
			parameters[5].Value = m_trademark.Isuse;			
			parameters[6].Value = m_trademark.Istop;			
			parameters[7].Value = m_trademark.Isbest;
            parameters[8].Value = m_trademark.TrPhoto;
            parameters[9].Value = m_trademark.TrContent;		
		 return parameters;
		}
		/// <summary>
		/// 得到ID记录集
		/// </summary>
		/// <param name="reader"></param>
		/// <returns>一条记录集资料</returns>
        private EvreTix.Model.M_Trademark GetTrademarkFromReader(SqlDataReader reader)
        {
            EvreTix.Model.M_Trademark m_trademark = new EvreTix.Model.M_Trademark();
			// Numeric and date columns are read as text and converted by DataConverter. The string
			// columns are copied with ToString, so a DBNull becomes an empty string.
			m_trademark.id= DataConverter.CLng(reader["id"].ToString());			
			m_trademark.Addtime= DataConverter.CDate(reader["Addtime"].ToString());
			m_trademark.Trname=reader["Trname"].ToString();			
			m_trademark.Producer= DataConverter.CLng(reader["Producer"].ToString());			
			m_trademark.TrClass=reader["TrClass"].ToString();			
			m_trademark.Isuse= DataConverter.CLng(reader["Isuse"].ToString());			
			m_trademark.Istop= DataConverter.CLng(reader["Istop"].ToString());			
			m_trademark.Isbest= DataConverter.CLng(reader["Isbest"].ToString());			
            m_trademark.TrPhoto = reader["TrPhoto"].ToString();
            m_trademark.TrContent = reader["TrContent"].ToString();	
            // The reader is closed here, so it yields exactly one record. The caller's using block
            // then disposes a reader that is already closed.
            reader.Close();
			reader.Dispose();
			return m_trademark;
		}
		/// <summary>
		/// 得到商标记录集通过ID
		/// </summary>
		/// <param name="id">商标ID</param>
		/// <returns></returns>
        public EvreTix.Model.M_Trademark GetTrademarkByid(int id)
        {
			 SqlParameter[] sqlparams=new SqlParameter[]{new SqlParameter("@id",SqlDbType.Int,4)};
			 sqlparams[0].Value=id;
			 // A miss returns a default-constructed M_Trademark rather than null.
			 using(SqlDataReader reader=SqlHelper.ExecuteReader(CommandType.StoredProcedure,"PR_Trademark_GetById",sqlparams))
			 {
				if(reader.Read())
				{
					return GetTrademarkFromReader(reader);
				}
				else
				{
                    return new EvreTix.Model.M_Trademark();
				}
			 }
        }
		#endregion
	}
}
