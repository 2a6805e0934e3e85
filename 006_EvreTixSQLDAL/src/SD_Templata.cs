/*
 * Maps page-template records between the database and M_Templata objects through SqlHelper. Write
 * calls (Add, Update) turn a model into a positional parameter array with getparameter and run a
 * stored procedure. Delete and most reads also call stored procedures, while Getinputinfo runs a
 * text query filtered on a caller-chosen column. Getbyid reads one row into a model with
 * readtemplateinfo. The class keeps no state, so every call builds its own parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Implements ID_Templata with no fields, so one instance can serve any number of calls.
    /// </summary>
    public class SD_Templata : ID_Templata
    {
        public SD_Templata() { }


        /// <summary>
        /// Sends all 25 values from getparameter, including TemplateID, to the add procedure and
        /// returns whatever SqlHelper.ExecuteProc reports.
        /// </summary>
        public bool Add(M_Templata CData)
        {
            string procName = "PR_PageTemplate_Add";

            SqlParameter[] parameters = this.getparameter(CData);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// Passes the ID as a single 4-byte int parameter to the delete procedure.
        /// </summary>
        public bool Delete(int TemplateID)
        {
            string procName = "PR_PageTemplate_Del";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@TemplateID",SqlDbType.Int,4)};
            parameters[0].Value = TemplateID;
            return SqlHelper.ExecuteProc(procName, parameters);
        }
        /// <summary>
        /// Shares getparameter with Add, so both procedures receive the same names in the same
        /// order; a field added to getparameter reaches both procedures.
        /// </summary>
        public bool Update(M_Templata Cdata)
        {
            string procName = "PR_PageTemplate_Update";

            SqlParameter[] parameters = this.getparameter(Cdata);
            return SqlHelper.ExecuteProc(procName, parameters);
        }

        /// <summary>
        /// Passes null for the parameter list because the procedure takes no arguments.
        /// </summary>
        public DataTable Readall()
        {
            string procName = "PR_PageTemplate_Getall";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, null);
        }

        public DataTable ReadParentID(int ParentID)
        {
            string procName = "PR_PageTemplate_GetParentID";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ParentID",SqlDbType.Int)};
            parameters[0].Value = ParentID;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }

        public DataTable ReadSysParentID(int ParentID)
        {
            string procName = "PR_PageTemplate_GetSysall";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ParentID",SqlDbType.Int)};
            parameters[0].Value = ParentID;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }

        public DataTable ReadUserall(int ParentID, int Userid, int UserGroup)
        {
            string procName = "PR_PageTemplate_GetUserall";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@ParentID",SqlDbType.Int), 
            new SqlParameter("@Userid",SqlDbType.Int), 
            new SqlParameter("@UserGroup",SqlDbType.Int)};
            parameters[0].Value = ParentID;
            parameters[1].Value = Userid;
            parameters[2].Value = UserGroup;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// Only the first returned row is read. When there is no row, a new M_Templata with default
        /// property values comes back instead of null, so callers cannot test for a missing
        /// template with a null check.
        /// </summary>
        public M_Templata Getbyid(int TemplateID)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@TemplateID",SqlDbType.Int,4)};
            parameters[0].Value = TemplateID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_PageTemplate_GetById", parameters))
            {
                if (reader.Read()) { return this.readtemplateinfo(reader); }
                else { return new M_Templata(); }
            }
        }

        public DataTable Getinputinfo(string datefiles, string datavalue)
        {
            // The column name is joined into the SQL text, so only names made of letters, digits
            // and underscores that do not start with a digit get through. For example,
            // "TemplateType" passes, while "Template Type", "a;b" or null return an empty
            // DataTable without touching the database.
            if (datefiles == null || !Regex.IsMatch(datefiles, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return new DataTable();
            }
            // Only the checked column name is in the text; the value travels as @datavalue. Rows
            // come back with the largest orderid first.
            string procName = "select * from ZL_PageTemplate where " + datefiles + "=@datavalue order by orderid desc";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@datavalue",SqlDbType.NVarChar,4000)};
            // A null value is sent as DBNull. Under standard SQL null comparison, "column = NULL"
            // matches no rows, so a null datavalue yields an empty result.
            parameters[0].Value = (object)datavalue ?? DBNull.Value;
            return SqlHelper.ExecuteTable(CommandType.Text, procName, parameters);
        }

        public DataTable GetByUserinfo(string datefiles, string datavalue)
        {
            string procName = "PR_PageTemplate_GetByUser";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@Inputstr",SqlDbType.NVarChar,255),
            new SqlParameter("@TemplateID",SqlDbType.NVarChar,255)};
            parameters[0].Value = datefiles;
            parameters[1].Value = datavalue;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// Copies the current row by column name. Numeric columns are read as text and converted
        /// with DataConverter.CLng, and Addtime with DataConverter.CDate. The reader must already
        /// be on a row, since no Read call happens here.
        /// </summary>
        public M_Templata readtemplateinfo(SqlDataReader reader)
        {
            M_Templata templateinfo = new M_Templata();
            templateinfo.TemplateID = DataConverter.CLng(reader["TemplateID"].ToString());
            templateinfo.TemplateName = reader["TemplateName"].ToString();
            templateinfo.TemplateUrl = reader["TemplateUrl"].ToString();
            templateinfo.TemplateType = DataConverter.CLng(reader["TemplateType"].ToString());
            templateinfo.UserGroup = reader["UserGroup"].ToString();
            templateinfo.Addtime = DataConverter.CDate(reader["Addtime"].ToString());
            templateinfo.IsTrue = DataConverter.CLng(reader["IsTrue"].ToString());
            // The column is named Userid while the model property is UserID.
            templateinfo.UserID = DataConverter.CLng(reader["Userid"].ToString());
            templateinfo.ParentID = DataConverter.CLng(reader["ParentID"].ToString());
            templateinfo.OrderID = DataConverter.CLng(reader["OrderID"].ToString());
            templateinfo.OpenType = reader["OpenType"].ToString();
            templateinfo.Modelinfo = reader["Modelinfo"].ToString();
            templateinfo.Identifiers = reader["identifiers"].ToString();
            templateinfo.NodeFileEx = reader["nodeFileEx"].ToString();
            templateinfo.ContentFileEx = reader["contentFileEx"].ToString();
            templateinfo.Nodeimgurl = reader["nodeimgurl"].ToString();
            templateinfo.Nodeimgtext = reader["nodeimgtext"].ToString();
            templateinfo.Pagecontent = reader["pagecontent"].ToString();
            templateinfo.PageMetakeyword = reader["pageMetakeyword"].ToString();
            templateinfo.PageMetakeyinfo = reader["pageMetakeyinfo"].ToString();
            templateinfo.Linkurl = reader["linkurl"].ToString();
            templateinfo.Linkimg = reader["linkimg"].ToString();
            templateinfo.Linktxt = reader["linktxt"].ToString();
            templateinfo.Username = reader["Username"].ToString();
            templateinfo.ParentNode = DataConverter.CLng(reader["ParentNode"].ToString());
            // The reader is closed and disposed after one row, so the caller cannot read further
            // rows. In Getbyid the using block disposes it again on exit.
            reader.Close();
            reader.Dispose();
            return templateinfo;
        }

        public SqlParameter[] getparameter(M_Templata templata)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@TemplateID",SqlDbType.Int,4),
            new SqlParameter("@TemplateName",SqlDbType.VarChar,50),
            new SqlParameter("@TemplateUrl",SqlDbType.VarChar,50),
            new SqlParameter("@TemplateType",SqlDbType.Int,4),
            new SqlParameter("@UserGroup",SqlDbType.VarChar,50),
            new SqlParameter("@Addtime",SqlDbType.DateTime),
            new SqlParameter("@IsTrue",SqlDbType.Int,4),
            new SqlParameter("@Userid",SqlDbType.Int,4),
            new SqlParameter("@ParentID",SqlDbType.Int,4),
            new SqlParameter("@OrderID",SqlDbType.Int,4),
            new SqlParameter("@OpenType",SqlDbType.VarChar,50), 
			new SqlParameter("@Modelinfo", SqlDbType.NText), 
			new SqlParameter("@identifiers ",SqlDbType.VarChar,255),
			new SqlParameter("@nodeFileEx ", SqlDbType.VarChar,50),
			new SqlParameter("@contentFileEx ", SqlDbType.VarChar,50),
			new SqlParameter("@nodeimgurl ", SqlDbType.VarChar,255),
			new SqlParameter("@nodeimgtext ", SqlDbType.VarChar,255),
			new SqlParameter("@pagecontent ", SqlDbType.Text),
			new SqlParameter("@pageMetakeyword ",SqlDbType.VarChar,255),
			new SqlParameter("@pageMetakeyinfo ", SqlDbType.VarChar,255),
			new SqlParameter("@linkurl ",SqlDbType.VarChar,255),
			new SqlParameter("@linkimg ", SqlDbType.VarChar,255),
			new SqlParameter("@linktxt ", SqlDbType.VarChar,255),
			new SqlParameter("@Username ", SqlDbType.VarChar,255),
			new SqlParameter("@ParentNode",SqlDbType.Int)};

            // Each index matches the parameter declared at that position above. Inserting a
            // parameter mid-array shifts every later index and would put values into the wrong
            // parameters.
            parameters[0].Value = templata.TemplateID;
            parameters[1].Value = templata.TemplateName;
            parameters[2].Value = templata.TemplateUrl;
            parameters[3].Value = templata.TemplateType;
            parameters[4].Value = templata.UserGroup;
            parameters[5].Value = templata.Addtime;
            parameters[6].Value = templata.IsTrue;
            parameters[7].Value = templata.UserID;
            parameters[8].Value = templata.ParentID;
            parameters[9].Value = templata.OrderID;
            parameters[10].Value = templata.OpenType;
            // Modelinfo maps to an NText parameter and Pagecontent, at index 17, to a Text
            // parameter, so neither has the 50 or 255 length limit the varchar parameters declare.
            parameters[11].Value = templata.Modelinfo;
            parameters[12].Value = templata.Identifiers;
            parameters[13].Value = templata.NodeFileEx;
            parameters[14].Value = templata.ContentFileEx;
            parameters[15].Value = templata.Nodeimgurl;
            parameters[16].Value = templata.Nodeimgtext;
            parameters[17].Value = templata.Pagecontent;
            parameters[18].Value = templata.PageMetakeyword;
            parameters[19].Value = templata.PageMetakeyinfo;
            parameters[20].Value = templata.Linkurl;
            parameters[21].Value = templata.Linkimg;
            parameters[22].Value = templata.Linktxt;
            parameters[23].Value = templata.Username;
            parameters[24].Value = templata.ParentNode;
            return parameters;
        }
    }
}
