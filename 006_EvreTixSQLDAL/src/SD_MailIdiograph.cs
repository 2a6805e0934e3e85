/*
 * Reads and writes M_MailIdiograph records only through stored procedures named
 * PR_MailIdiograph_*, building the parameters here and handing execution to SqlHelper. Insert,
 * update and insert-or-update share the five-parameter array from GetParameters, so each of those
 * procedures receives @ID, @Name, @AddTime, @State and @Context in the same form. The
 * single-record lookup reads through a data reader and maps the first row with GetInfoFromReader.
 * The condition query and the full listing come back as DataTables without mapping.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    public class SD_MailIdiograph : ID_MailIdiograph
    {

    #region 增、删、改

    /// <summary>
    /// 添加信息
    /// </summary>
    /// <param name="mailIdiograph">信息模型</param>
    /// <returns></returns>
    public bool GetInsert(M_MailIdiograph mailIdiograph)
    {
        string storedProcName = "PR_MailIdiograph_GetInsert";
        // The same GetParameters array goes to GetUpdate and InsertUpdate, so @ID is sent here as
        // well; the bool from SqlHelper.ExecuteProc is handed back unchanged.
        SqlParameter[] parameters = GetParameters(mailIdiograph);
        bool Content = SqlHelper.ExecuteProc(storedProcName, parameters);
        return Content;
    }

    /// <summary>
    /// 修改信息
    /// </summary>
    /// <param name="mailIdiograph">信息模型</param>
    /// <returns></returns>
    public bool GetUpdate(M_MailIdiograph mailIdiograph)
    {
        string storedProcName = "PR_MailIdiograph_GetUpdate";
        SqlParameter[] parameters = GetParameters(mailIdiograph);
        bool Content = SqlHelper.ExecuteProc(storedProcName, parameters);
        return Content;
    }

    /// <summary>
    /// 添加或修改信息
    /// </summary>
    /// <param name="mailIdiograph">信息模型</param>
    /// <returns></returns>
    public bool InsertUpdate(M_MailIdiograph mailIdiograph)
    {
        // This differs from GetInsert and GetUpdate only in the procedure name, so the choice
        // between adding and changing a row is not made in this code but left to
        // PR_MailIdiograph_InsertUpdate.
        string storedProcName = "PR_MailIdiograph_InsertUpdate";
        SqlParameter[] parameters = GetParameters(mailIdiograph);
        bool Content = SqlHelper.ExecuteProc(storedProcName, parameters);
        return Content;
    }

     /// <summary>
    /// 根据ID删除
    /// </summary>
    /// <param name="MailIdiographID"></param>
    /// <returns></returns>
    public  bool GetDelete(int MailIdiographID)
    {
        string storedProcName = "PR_MailIdiograph_GetDelete";
        SqlParameter[] parameters = new SqlParameter[1];
        // @ID is declared Int with size 4 here, in GetSelect and in GetParameters, so every
        // procedure sees the identifier with the same name and type.
        parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
        parameters[0].Value = MailIdiographID;        
        bool Content = SqlHelper.ExecuteProc(storedProcName, parameters);
        return Content;
    }

    /// <summary>
    /// 根据条件删除
    /// </summary>
    /// <param name="strSQL">strWhere</param>
    /// <returns></returns>
    public  bool Delete_Where(string strSQL)
    {
        string storedProcName = "PR_MailIdiograph_Delete_Where";
        SqlParameter[] parameters = new SqlParameter[1];
        // The caller's condition text travels as an NVarChar(500) parameter value, and a
        // SqlParameter with a declared size sends at most that many characters, so a longer
        // condition is cut off before it reaches the procedure.
        parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
        parameters[0].Value = strSQL;
        bool Content = SqlHelper.ExecuteProc(storedProcName, parameters);
        return Content;
    }
#endregion

    /// <summary>
    /// 根据编号查询信息
    /// </summary>
    /// <param name="MailIdiographID">编号</param>
    /// <returns></returns>
    public  M_MailIdiograph GetSelect(int MailIdiographID)
    {
        SqlParameter[] parameters = new SqlParameter[1];
        parameters[0] = new SqlParameter("@ID", SqlDbType.Int, 4);
        parameters[0].Value = MailIdiographID;
        using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_MailIdiograph_GetSelect", parameters))
        {
            // Only the first row is used. With no match, a new M_MailIdiograph is returned rather
            // than null, so callers must detect a missing record from its field values, not with a
            // null check.
            if (rdr.Read())
            {
                // GetInfoFromReader closes and disposes the reader itself after mapping, and the
                // using block then disposes it again on exit.
                return GetInfoFromReader(rdr);
            }
            else
            {
                return new M_MailIdiograph();
            }
        }

    }

    /// <summary>
    /// 根据条件查询信息
    /// </summary>
    /// <param name="strSQL">strWhere</param>
    /// <param name="strSelect">字段选择</param>
    /// <param name="Orderby">排序</param>
    /// <returns></returns>
    public  DataTable Select_Where(string strSQL, string strSelect, string Orderby)
    {
        string storedProcName = "PR_MailIdiograph_Select_Where";
        SqlParameter[] parameters = new SqlParameter[3];
        // By the declared sizes, the where and select texts are limited to 500 characters and the
        // order-by text to 250; all three are passed as plain strings for
        // PR_MailIdiograph_Select_Where to use.
        parameters[0] = new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500);
        parameters[0].Value = strSQL;
        parameters[1] = new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500);
        parameters[1].Value = strSelect;
        parameters[2] = new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250);
        parameters[2].Value = Orderby;
        DataTable Content = SqlHelper.ExecuteTable(CommandType.StoredProcedure, storedProcName, parameters);
        return Content;
    }

    /// <summary>
    /// 查询信息返回 DataTable
    /// </summary>
    /// <returns></returns>
    public  DataTable Select_All()
    {
        string storedProcName = "PR_MailIdiograph_Select_All";       
        // This call takes no parameters, and the procedure's whole result is returned as a
        // DataTable with no model mapping.
        DataTable Content = SqlHelper.ExecuteTable(CommandType.StoredProcedure, storedProcName);
        return Content;
    }

    #region   私有成员

    private static SqlParameter[] GetParameters(M_MailIdiograph MailIdiographinfo)
    {
        // The array is built in a fixed order (ID, Name, AddTime, State, Context), and the Value
        // assignments below address it by index, so a new field needs both a declaration here and
        // a matching index.
        SqlParameter[] parameters = new SqlParameter[]{
                                    new SqlParameter("@ID", SqlDbType.Int,4),
                                    new SqlParameter("@Name", SqlDbType.NVarChar,50),
                                    new SqlParameter("@AddTime",SqlDbType.DateTime,8),
                                    new SqlParameter("@State", SqlDbType.Bit),
                                    new SqlParameter("@Context", SqlDbType.NVarChar,100)};

        parameters[0].Value = MailIdiographinfo.ID;
        parameters[1].Value = MailIdiographinfo.Name;
        parameters[2].Value = MailIdiographinfo.AddTime;
        parameters[3].Value = MailIdiographinfo.State;
        parameters[4].Value = MailIdiographinfo.Context;

        return parameters;
    }
    //----------------------------从数据库中读取数据存入Model-----------------
    private static M_MailIdiograph GetInfoFromReader(SqlDataReader rdr)
    {
        // This maps the reader's current row, so the caller must already have called Read() and
        // had it return true. Each cell is turned into text first, and the numeric, date and bool
        // fields are parsed back by DataConverter.
        M_MailIdiograph MailIdiographinfo = new M_MailIdiograph();

        MailIdiographinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
        MailIdiographinfo.Name = rdr["Name"].ToString();
        MailIdiographinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
        MailIdiographinfo.State = DataConverter.CBool(rdr["State"].ToString());
        MailIdiographinfo.Context = rdr["Context"].ToString();

        // Closing here ends the reader, so this helper maps only one row per call and cannot be
        // used inside a loop over several rows.
        rdr.Close();
        rdr.Dispose();
        return MailIdiographinfo;
    }

    private static M_MailIdiograph GetInfoFromDataTable(DataTable Rowsinfo)
    {
        M_MailIdiograph MailIdiographinfo = new M_MailIdiograph();
        if (Rowsinfo.Rows.Count > 0)
        {
            MailIdiographinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
            MailIdiographinfo.Name = Rowsinfo.Rows[0]["Name"].ToString();
            MailIdiographinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
            MailIdiographinfo.State = DataConverter.CBool(Rowsinfo.Rows[0]["State"].ToString());
            MailIdiographinfo.Context = Rowsinfo.Rows[0]["Context"].ToString();
        }
        return MailIdiographinfo;
    }
    #endregion
    }
}
