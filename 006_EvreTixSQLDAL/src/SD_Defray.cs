/*
 * Moves Defray records between the M_Defray model and the database, as the ID_Defray
 * implementation. Most calls go to PR_Defray_* stored procedures, but GetDelete sends inline SQL.
 * GetParameters builds the seven-parameter array that the insert, update and insert-or-update
 * calls share. GetSelect reads one row through GetInfoFromReader, and the Select methods return
 * DataTables straight from SqlHelper.
 */
using System.Data;
using System.Data.SqlClient;
namespace EvreTix.SQLDAL
{
    public class SD_Defray : IDAL.ID_Defray
    {


        #region 构造函数
        public SD_Defray()
        { }
        #endregion



	public int GetInsert(Model.M_Defray defray)
	{
		string proc = "PR_Defray_GetInsert";
		SqlParameter[] parameters = GetParameters(defray);
		SqlParameter pp=new SqlParameter("@Client_id",SqlDbType.Int);
		pp.Direction=ParameterDirection.Output;
		return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(proc,parameters, pp));
	}





	public bool GetUpdate(Model.M_Defray defray)
	{
		string proc = "PR_Defray_GetUpdate";
		SqlParameter[] parameters = GetParameters(defray);
		return SqlHelper.ExecuteProc(proc,parameters);
	}

	/// <summary>
	/// Sends the same seven parameters as GetUpdate, but to PR_Defray_InsertUpdate.
	/// </summary>
	public bool InsertUpdate(Model.M_Defray defray)
	{
		string proc="PR_Defray_InsertUpdate";

		SqlParameter[] parameters = GetParameters(defray);
		return SqlHelper.ExecuteProc(proc, parameters);
    }
	

	public bool GetDelete(int DefrayID)
	{
		string proc= "DELETE FROM ZL_Defray WHERE Client_id=@Client_id";
		SqlParameter[] parameters = {
					new SqlParameter("@Client_id", SqlDbType.Int,4) };
		parameters[0].Value = DefrayID;
		return SqlHelper.ExecuteSql(proc, parameters);
    }

	/// <summary>
	/// The caller supplies the where text, limited to 500 characters by the parameter size.
	/// </summary>
	public bool Delete_Where(string strSQL)
	{
		string proc = "PR_Defray_Delete_Where";
		SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500)
					};
		parameters[0].Value = strSQL;//where语句


		return SqlHelper.ExecuteProc(proc, parameters);
    }

	public Model.M_Defray GetSelect(int flow)
    {
        SqlParameter[] parameters ={
					new SqlParameter("@Client_id", SqlDbType.Int,4)};
        parameters[0].Value = flow;
        using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Defray_GetSelect", parameters))
        {
            if (rdr.Read())
            {
                Model.M_Defray defray = GetInfoFromReader(rdr);
                rdr.Close();
                return defray;
            }
            else
            {
                return new Model.M_Defray();
            }
        }
    }


	/// <summary>
	/// The where, select and order-by texts map to three NVarChar parameters sized 500, 500 and
	/// 250, set afterwards by index in that order.
	/// </summary>
	public DataTable Select_Where(string strSQL,string strSelect,string Orderby)
	{
		
		string proc = "PR_Defray_Select_Where";
		SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@SelectCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@OrderByExpression", SqlDbType.NVarChar,250)
					};
		parameters[0].Value = strSQL;
		parameters[1].Value = strSelect;
		parameters[2].Value = Orderby;


        return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, parameters);
    }

	public DataTable Select_All()
	{
		
		string proc = "PR_Defray_Select_All";
        return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc,(SqlParameter[])null);
    }

   
	/// <summary>
	/// Create the parameters
	/// </summary>
	private static SqlParameter[] GetParameters(Model.M_Defray Defrayinfo)
	{
		// Client_id is sent as VarChar(50), since the model keeps it as a string. Values are
		// assigned by position, so the order of this array and the assignments must match.
		SqlParameter[] parameters = 
			{
					
					new SqlParameter("@flow", SqlDbType.Int,4),
					new SqlParameter("@Pay_name", SqlDbType.VarChar,100),
					new SqlParameter("@Pay_intf", SqlDbType.VarChar,100),
					new SqlParameter("@Client_id", SqlDbType.VarChar,50),
					new SqlParameter("@Title", SqlDbType.VarChar,100),
					new SqlParameter("@money_code", SqlDbType.VarChar,100),
					new SqlParameter("@number", SqlDbType.VarChar,50)
			};
	
			parameters[0].Value = Defrayinfo.flow;
			parameters[1].Value = Defrayinfo.Pay_name;
			parameters[2].Value = Defrayinfo.Pay_intf;
			parameters[3].Value = Defrayinfo.Client_id;
			parameters[4].Value = Defrayinfo.Title;
			parameters[5].Value = Defrayinfo.money_code;
			parameters[6].Value = Defrayinfo.number;

			return parameters;
	}

    /// <summary>
    /// Create the Entity
    /// </summary>
	private static Model.M_Defray GetInfoFromReader(SqlDataReader rdr)
	{
		// Maps only the current row, then closes and disposes the reader, so the caller can read
		// no further rows from it.
		Model.M_Defray Defrayinfo = new Model.M_Defray();
		
						
		Defrayinfo.flow =Common.DataConverter.CLng(rdr["flow"].ToString());
		Defrayinfo.Pay_name=rdr["Pay_name"].ToString();
		Defrayinfo.Pay_intf=rdr["Pay_intf"].ToString();
		Defrayinfo.Client_id=rdr["Client_id"].ToString();
		Defrayinfo.Title=rdr["Title"].ToString();
		Defrayinfo.money_code=rdr["money_code"].ToString();
		Defrayinfo.number=rdr["number"].ToString();
		
	
		rdr.Close();
		rdr.Dispose();
		

		return Defrayinfo;
	}
    /// <summary>
    /// Create the Entity
    /// </summary>
	private static Model.M_Defray GetInfoFromDataTable(DataTable Rowsinfo)
	{
		Model.M_Defray Defrayinfo = new Model.M_Defray();
		// Only the first row is copied; an empty table yields a model with default values.
		if(Rowsinfo.Rows.Count>0)
		{
						
		Defrayinfo.flow =Common.DataConverter.CLng(Rowsinfo.Rows[0]["flow"].ToString());
		Defrayinfo.Pay_name=Rowsinfo.Rows[0]["Pay_name"].ToString();
		Defrayinfo.Pay_intf=Rowsinfo.Rows[0]["Pay_intf"].ToString();
		Defrayinfo.Client_id=Rowsinfo.Rows[0]["Client_id"].ToString();
		Defrayinfo.Title=Rowsinfo.Rows[0]["Title"].ToString();
		Defrayinfo.money_code=Rowsinfo.Rows[0]["money_code"].ToString();
		Defrayinfo.number=Rowsinfo.Rows[0]["number"].ToString();
		
		}

		return Defrayinfo;
	}

}
}
