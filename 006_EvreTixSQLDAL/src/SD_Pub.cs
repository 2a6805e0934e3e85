/*
 * Reads and writes publication definitions in the ZL_Pub table, and rows of the per-publication
 * data tables whose names are stored in that table's PubTableName column. Definition records go to
 * stored procedures with the parameter set from GetParameters. They come back as M_Pub objects
 * through GetInfoFromReader, which also closes the reader it is given. The other methods take a
 * table name from the caller or from ZL_Pub and build SQL text around it; they bind user names and
 * ids as parameters in some queries and append them to the text in others. All database work goes
 * through SqlHelper, and the class keeps no state between calls.
 */
namespace EvreTix.SQLDAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using EvreTix.Common;
    using EvreTix.IDAL;
    using EvreTix.Model;

    /// <summary>
    /// Implements ID_Pub with no fields, so every method depends only on its arguments and the
    /// database.
    /// </summary>
    public class SD_Pub : ID_Pub
    {
        public SD_Pub()
        {
        }

        public int GetInsert(M_Pub pub)
        {
            string cmdText = "PR_Pub_GetInsert";
            SqlParameter[] parameters = GetParameters(pub);
            // This output parameter is not in the parameters array; it is passed to Getprretrun on
            // its own.
            SqlParameter parameter = new SqlParameter("@Pubid", SqlDbType.Int);
            parameter.Direction = ParameterDirection.Output;
            return SqlHelper.ObjectToInt32(SqlHelper.Getprretrun(cmdText, parameters, parameter));
        }

        /// <summary>
        /// Passes the same 32-parameter set as GetInsert to PR_Pub_GetUpdate. The returned bool is
        /// whatever SqlHelper.ExecuteProc reports for the call.
        /// </summary>
        public bool GetUpdate(M_Pub pub)
        {
            string cmdText = "PR_Pub_GetUpdate";
            SqlParameter[] parameters = GetParameters(pub);
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// Same parameter set again, sent to PR_Pub_InsertUpdate; only the procedure name differs
        /// from GetUpdate.
        /// </summary>
        public bool InsertUpdate(M_Pub pub)
        {
            string cmdText = "PR_Pub_InsertUpdate";
            SqlParameter[] parameters = GetParameters(pub);
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// Binds only the id, declared as a 4-byte int, for PR_Pub_GetDelete.
        /// </summary>
        public bool GetDelete(int PubID)
        {
            string cmdText = "PR_Pub_GetDelete";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Pubid", SqlDbType.Int, 4) };
            parameters[0].Value = PubID;
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// Looks up a definition by PubModelID, with the integer appended straight into the SQL
        /// text. Only the first row read is mapped. When no row matches, a fresh M_Pub with default
        /// values comes back instead of null, so a miss cannot be detected with a null check.
        /// </summary>
        public M_Pub GetPubModel(int Model)
        {
            string cmdText = "select * from ZL_Pub where PubModelID=" + Model;
            // The parameter list is null because the only value is already part of the text.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, null))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes rdr itself; the using block then
                    // disposes it a second time, which a data reader allows.
                    return GetInfoFromReader(rdr);
                }
                return new M_Pub();
            }
        }

        /// <summary>
        /// Same as GetPubModel but matched on Pubid, with the same empty-M_Pub result when nothing
        /// matches.
        /// </summary>
        public M_Pub GetPubModelById(int Model)
        {
            string cmdText = "select * from ZL_Pub where Pubid=" + Model;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, null))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Pub();
            }
        }

        /// <summary>
        /// Empty text is skipped without touching the database; any other text runs as a plain
        /// non-query.
        /// </summary>
        private static void Execute(string sqlStr)
        {
            if (sqlStr != "")
            {
                SqlHelper.ExecuteNonQuery(CommandType.Text, sqlStr, null, true);
            }
        }

        /// <summary>
        /// The caller's condition text goes to PR_Pub_Delete_Where as a parameter value declared at
        /// 500 characters. How that text selects rows is decided inside the procedure.
        /// </summary>
        public bool Delete_Where(string strSQL)
        {
            string cmdText = "PR_Pub_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500) };
            parameters[0].Value = strSQL;
            return SqlHelper.ExecuteProc(cmdText, parameters);
        }

        /// <summary>
        /// Same lookup by id as GetPubModelById, but through PR_Pub_GetSelect with the id bound as
        /// a parameter. A miss again yields a default M_Pub.
        /// </summary>
        public M_Pub GetSelect(int PubID)
        {
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@Pubid", SqlDbType.Int, 4) };
            sp[0].Value = PubID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_Pub_GetSelect", sp))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Pub();
            }
        }

        /// <summary>
        /// PubNodeID holds a comma-separated list, and the four LIKE tests match nodeid only as a
        /// whole item in it. With nodeid "12": "3,12,7" matches the first test, "12,7" the second,
        /// "3,12" the third and "12" the fourth. "3,112" matches none, because the commas bound the
        /// item. Only the first matching row is mapped.
        /// </summary>
        public M_Pub GetSelectNode(string nodeid)
        {
            // Declared at 255 characters; nodeid is bound rather than appended, and the LIKE
            // patterns are assembled in SQL around it.
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@nodeid", SqlDbType.NVarChar, 0xff) };
            sp[0].Value = nodeid;
            string cmdText = "select * from ZL_pub where pubnodeid like '%,'+@nodeid+',%' or  pubnodeid like @nodeid+',%' or  pubnodeid like '%,'+@nodeid or pubnodeid=@nodeid";
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, sp))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_Pub();
            }
        }

        /// <summary>
        /// The three caller strings become the where, select and order-by parts handed to
        /// PR_Pub_Select_Where, declared at 500, 500 and 250 characters. How they are combined is
        /// up to the procedure.
        /// </summary>
        public DataTable Select_Where(string strSQL, string strSelect, string Orderby)
        {
            string cmdText = "PR_Pub_Select_Where";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@WhereCondition", SqlDbType.NVarChar, 500), new SqlParameter("@SelectCondition", SqlDbType.NVarChar, 500), new SqlParameter("@OrderByExpression", SqlDbType.NVarChar, 250) };
            parameters[0].Value = strSQL;
            parameters[1].Value = strSelect;
            parameters[2].Value = Orderby;
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, cmdText, parameters);
        }

        /// <summary>
        /// All definitions with the given Pubclass, in ascending pubid order, as a DataTable that
        /// is empty when none match.
        /// </summary>
        public DataTable SelectNode(int Pubclass)
        {
            string cmdText = "select * from zl_pub where Pubclass=@Pubclass order by pubid";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Pubclass", SqlDbType.Int, 4) };
            parameters[0].Value = Pubclass;
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }

        public bool UpdateModel(SqlParameter[] sqlpara, string tablename, string @where)
        {
            // A null sqlpara throws here on Length before any SQL is built.
            if ((sqlpara.Length > 0) && (!(tablename == "") && !(@where == "")))
            {
                string str = "";
                string str2 = "";
                string str3 = "";
                foreach (SqlParameter parameter in sqlpara)
                {
                    if (str == "")
                    {
                        str = parameter.ParameterName;
                    }
                    else
                    {
                        str = str + "," + parameter.ParameterName;
                    }
                    // The comma is added only once the list is non-empty, so the set clause has no
                    // leading or trailing comma.
                    if (str2 == "")
                    {
                        str2 = parameter.ParameterName + "=@" + parameter.ParameterName;
                    }
                    else
                    {
                        str2 = str2 + "," + parameter.ParameterName + "=@" + parameter.ParameterName;
                    }
                }
                // The where text is used verbatim, so it must already be valid SQL for the named
                // table.
                str3 = "update " + tablename + " set " + str2 + " where " + @where;
                return SqlHelper.ExecuteSql(str3, sqlpara);
            }
            return false;
        }

        public bool InsertModel(SqlParameter[] sqlpara, string tablename)
        {
            if ((sqlpara.Length > 0) && (tablename != ""))
            {
                string str = "";
                string str2 = "";
                string str3 = "";
                foreach (SqlParameter parameter in sqlpara)
                {
                    // The string comparison is ordinal and case-sensitive, so a parameter named
                    // Pubid or PUBID is not skipped and lands in the column list.
                    if (parameter.ParameterName != "PubID")
                    {
                        if (str == "")
                        {
                            str = parameter.ParameterName;
                        }
                        else
                        {
                            str = str + "," + parameter.ParameterName;
                        }
                        if (str2 == "")
                        {
                            str2 = "@" + parameter.ParameterName;
                        }
                        else
                        {
                            str2 = str2 + ",@" + parameter.ParameterName;
                        }
                    }
                }
                // Column list and values list come from the same loop in the same order, so the
                // nth column always pairs with the nth placeholder.
                str3 = "Insert into " + tablename + " (" + str + ") values (" + str2 + ")";
                return SqlHelper.ExecuteSql(str3, sqlpara);
            }
            return false;
        }

        /// <summary>
        /// Joins table name and condition with no check of either, so the condition text alone
        /// limits which rows are deleted.
        /// </summary>
        public bool DeleteModel(string tablename, string @where)
        {
            string cmdText = "";
            cmdText = "delete from " + tablename + " where " + @where;
            return SqlHelper.ExecuteSql(cmdText, null);
        }

        /// <summary>
        /// Every definition row, through PR_Pub_Select_All with no parameters.
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "PR_Pub_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, cmdText, null);
        }

        /// <summary>
        /// Rows of TableName whose Parentid equals id, which is appended into the text, and whose
        /// PubUserName equals name. A null name is bound as "", so it matches rows with an empty
        /// user name but not rows where PubUserName is NULL.
        /// </summary>
        public DataTable GetPubModelParentName(int id, string name, string TableName)
        {
            object[] parameters = new object[] { "select * from ", TableName, " where Parentid=", id, " and PubUserName=@PubUserName" };
            string cmdText = string.Concat(parameters);
            SqlParameter[] sP = new SqlParameter[] { new SqlParameter("@PubUserName", name ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, sP);
        }

        /// <summary>
        /// The select text is used as the column list, for example "*" or "id,PubTitle". Only the
        /// user id is bound as an int parameter.
        /// </summary>
        public DataTable GetPubByUserID(int uid, string TableName, string select)
        {
            object[] parameters = new object[] { "select ", select, " from ", TableName, " where  PubUserID=@UserID" };
            string cmdText = string.Concat(parameters);
            SqlParameter[] parArray2 = new SqlParameter[1];
            SqlParameter parameter = new SqlParameter("@UserID", SqlDbType.Int);
            parameter.Value = uid;
            parArray2[0] = parameter;
            SqlParameter[] sP = parArray2;
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, sP);
        }

        /// <summary>
        /// Public is bracketed because PUBLIC is a reserved word in T-SQL; only rows with the value
        /// 1 are returned.
        /// </summary>
        public DataTable GetPubModelPublic()
        {
            string cmdText = "select * from ZL_Pub where [Public]=1";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// Rows that are themselves parents (their id appears as some row's Parentid), belong to
        /// the named user and have Pubupid equal to id. Example: if row 9 has Parentid 4, then row
        /// 4 qualifies when its user name and Pubupid also match. A null name is bound as "".
        /// </summary>
        public DataTable GetModelPubuPIdAll(int id, string name, string Table)
        {
            object[] parameters = new object[] { "select * from ", Table, " where id  in (select  Parentid from  ", Table, " ) and PubUserName=@PubUserName and Pubupid=", id };
            string cmdText = string.Concat(parameters);
            SqlParameter[] sP = new SqlParameter[] { new SqlParameter("@PubUserName", name ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, sP);
        }

        /// <summary>
        /// Rows under parent id for content pcid, with both integers appended into the text; this
        /// overload applies no user-name filter.
        /// </summary>
        public DataTable GetModelPubuPIdAll(int id, int pcid, string Table)
        {
            object[] parameters = new object[] { "select * from ", Table, " where Parentid=", id, " and PubContentid=", pcid };
            string cmdText = string.Concat(parameters);
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// Same filter as the previous overload plus the user name, with all three values bound as
        /// parameters and only the table name appended.
        /// </summary>
        public DataTable GetModelPubuUserName(int id, int pcid, string username, string table)
        {
            string cmdText = "select * from " + table + " where Parentid=@Parentid and PubContentid=@PubContentid and PubUserName=@PubUserName";
            SqlParameter[] sP = new SqlParameter[] { new SqlParameter("@Parentid", id), new SqlParameter("@PubContentid", pcid), new SqlParameter("@PubUserName", username) };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, sP);
        }

        /// <summary>
        /// Every row of Table for one content id, regardless of parent or user.
        /// </summary>
        public DataTable GetModelPubuPIdAll(int pcid, string Table)
        {
            string cmdText = "select * from " + Table + " where  PubContentid=@PubContentid ";
            SqlParameter[] sP = new SqlParameter[] { new SqlParameter("@PubContentid", SqlDbType.Int) };
            sP[0].Value = pcid;
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, sP);
        }

        /// <summary>
        /// The row whose ID equals id, returned as a table that has no rows when the id is absent.
        /// </summary>
        public DataTable GetPubModeById(int id, string TableName)
        {
            object[] parameters = new object[] { "select * from ", TableName, " where ID=", id };
            string cmdText = string.Concat(parameters);
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// The TableName argument picks the table, but the row is always the one with ID 1.
        /// </summary>
        public DataTable GePubModelByPubID(string TableName)
        {
            string cmdText = "select * from " + TableName + " where ID=1";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// Children of parent id, excluding the single ID that the "select top 1 ID" subquery
        /// returns over the whole table.
        /// </summary>
        public DataTable GetPubModelPubAll(string TableName, int id)
        {
            object[] parameters = new object[] { "select * from ", TableName, " where id  not in(select  top 1 ID from ", TableName, ") and  Parentid=", id };
            string cmdText = string.Concat(parameters);
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// Writes Optimal=1 on the one row with the given ID; the bool is what ExecuteSql reports.
        /// </summary>
        public bool UpdatePubModelById(string TableName, int id)
        {
            object[] parameters = new object[] { "update ", TableName, " set Optimal=1 where ID=", id };
            string sql = string.Concat(parameters);
            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// Writes Optimal=-1 on the one row with the given ID.
        /// </summary>
        public bool Getnodb(string TableName, int id)
        {
            object[] parameters = new object[] { "update ", TableName, " set Optimal=-1 where ID=", id };
            string sql = string.Concat(parameters);
            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// Resets Optimal to 0 on every row except the given ID, but only when that row currently
        /// has Optimal=1. Example: if row 5 has Optimal 1, all other rows become 0 and row 5 keeps
        /// 1. If row 5 has any other value, the subquery is empty, NOT IN excludes nothing, and
        /// every row including 5 becomes 0.
        /// </summary>
        public bool UpdatePubModelByOptimal(string TableName, int id)
        {
            object[] parameters = new object[] { "update ", TableName, " set Optimal=0 where ID not in(select ID from ", TableName, " where ID=", id, " and Optimal=1)" };
            string sql = string.Concat(parameters);
            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// Writes Optimal=0 on the one row with the given ID only, unlike UpdatePubModelByOptimal,
        /// which touches the other rows.
        /// </summary>
        public bool UpdatePubModelOptimal(string TableName, int id)
        {
            object[] parameters = new object[] { "update ", TableName, " set Optimal=0 where ID=", id };
            string sql = string.Concat(parameters);
            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// Writes Optimal=2 on the one row with the given ID.
        /// </summary>
        public bool Getdb(string TableName, int id)
        {
            object[] parameters = new object[] { "update ", TableName, " set Optimal=2 where ID=", id };
            string sql = string.Concat(parameters);
            return SqlHelper.ExecuteSql(sql);
        }

        /// <summary>
        /// Inserts one row with twelve fixed columns and their typed parameters, plus one extra
        /// column per dt row. Each extra row supplies FieldName, FieldType and FieldValue. The
        /// extra parameters are built by ContentPara at indices 12 onward, so the fixed twelve must
        /// keep positions 0 to 11.
        /// </summary>
        public bool AddPubModelCustom(DataTable dt, string TableNam, int Pubupid, string PubUserName, int PubUserID, int PubContentid, int Parentid, string PubIP, int Pubnum, int Pubstart, string PubTitle, string PubContent, DateTime PubAddTime, int Optimal)
        {
            string str2;
            string str = "";
            string str3 = "";
            SqlParameter[] sp = null;
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each extra name gets a leading comma because the list is appended after the
                    // fixed Optimal column; for example, rows Phone and Age add ",Phone,Age" and
                    // ",@Phone,@Age".
                    str = str + "," + dt.Rows[i]["FieldName"];
                    str3 = str3 + ",@" + dt.Rows[i]["FieldName"];
                }
                // Twelve fixed slots plus one per row: two extra rows give an array of 14, filled
                // at indices 12 and 13.
                sp = new SqlParameter[dt.Rows.Count + 12];
            }
            else
            {
                // With null or empty dt the array holds only the fixed twelve.
                sp = new SqlParameter[12];
            }
            // Fixed columns and placeholders are listed in the same order as sp[0] to sp[11]
            // below, and the extra names follow Optimal in both lists.
            str2 = string.Concat(new object[] { "insert into ", TableNam, " (Pubupid,PubUserName,PubUserID,PubContentid,Parentid,PubIP,Pubnum,Pubstart,PubTitle,PubContent,PubAddTime,Optimal", str, ")values(@Pubupid,@PubUserName,@PubUserID,@PubContentid,@Parentid,@PubIP,@Pubnum,@Pubstart,@PubTitle,@PubContent,@PubAddTime,@Optimal", str3, ")" });
            sp[0] = new SqlParameter("@Pubupid", SqlDbType.Int);
            sp[1] = new SqlParameter("@PubUserName", SqlDbType.NVarChar);
            sp[2] = new SqlParameter("@PubUserID", SqlDbType.Int);
            sp[3] = new SqlParameter("@PubContentid", SqlDbType.Int);
            sp[4] = new SqlParameter("@Parentid", SqlDbType.Int);
            sp[5] = new SqlParameter("@PubIP", SqlDbType.NVarChar);
            sp[6] = new SqlParameter("@Pubnum", SqlDbType.Int);
            sp[7] = new SqlParameter("@Pubstart", SqlDbType.Int);
            sp[8] = new SqlParameter("@PubTitle", SqlDbType.NVarChar);
            sp[9] = new SqlParameter("@PubContent", SqlDbType.NVarChar);
            sp[10] = new SqlParameter("@PubAddTime", SqlDbType.DateTime);
            sp[11] = new SqlParameter("@Optimal", SqlDbType.Int);
            sp[0].Value = Pubupid;
            sp[1].Value = PubUserName;
            sp[2].Value = PubUserID;
            sp[3].Value = PubContentid;
            sp[4].Value = Parentid;
            sp[5].Value = PubIP;
            sp[6].Value = Pubnum;
            sp[7].Value = Pubstart;
            sp[8].Value = PubTitle;
            sp[9].Value = PubContent;
            sp[10].Value = PubAddTime;
            sp[11].Value = Optimal;
            // A non-null but empty dt still reaches ContentPara, whose loop then runs zero times.
            if (dt != null)
            {
                this.ContentPara(sp, dt);
            }
            return SqlHelper.ExecuteSql(str2, sp);
        }

        /// <summary>
        /// Fills sp from index 12, one parameter per DTContent row, in the same row order
        /// AddPubModelCustom used for the column list. Names therefore line up with the
        /// placeholders. sp needs at least 12 plus the row count slots, or the assignment throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void ContentPara(SqlParameter[] sp, DataTable DTContent)
        {
            int num = 12;
            foreach (DataRow row in DTContent.Rows)
            {
                sp[num] = this.GetPara(row);
                num++;
            }
        }

        /// <summary>
        /// Maps a row's FieldType to a typed parameter named "@" plus FieldName, with FieldValue
        /// read as a string. Short text kinds become NVarChar(255) and long text kinds NText.
        /// DateType converts through DataConverter.CDate, int through CLng, and MoneyType, NumType,
        /// float and money through CFloat. BoolType places the raw string on a Bit parameter.
        /// </summary>
        private SqlParameter GetPara(DataRow dr)
        {
            string str = dr["FieldType"].ToString();
            // This unnamed parameter is what comes back when FieldType matches none of the cases
            // below.
            SqlParameter parameter = new SqlParameter();
            string str2 = str;
            switch (str2)
            {
                case "TextType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "OptionType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "GradeOptionType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "ListBoxType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NText);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "DateType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.DateTime);
                    parameter.Value = DataConverter.CDate(dr["FieldValue"].ToString());
                    break;
                case "MultipleHtmlType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NText);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "MultipleTextType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NText);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "FileType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NText);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "PicType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "SmallFileType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "FileSize":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "ThumbField":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "MultiPicType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NText);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "OperatingType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "SuperLinkType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "MoneyType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Money);
                    parameter.Value = DataConverter.CFloat(dr["FieldValue"].ToString());
                    break;
                case "BoolType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Bit, 1);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "ColorType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.NVarChar, 0xff);
                    parameter.Value = dr["FieldValue"].ToString();
                    break;
                case "int":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Int);
                    parameter.Value = DataConverter.CLng(dr["FieldValue"].ToString());
                    break;
                case "NumType":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Float);
                    parameter.Value = DataConverter.CFloat(dr["FieldValue"].ToString());
                    break;
                case "float":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Float);
                    parameter.Value = DataConverter.CFloat(dr["FieldValue"].ToString());
                    break;
                case "money":
                    parameter = new SqlParameter("@" + dr["FieldName"].ToString(), SqlDbType.Money);
                    parameter.Value = DataConverter.CFloat(dr["FieldValue"].ToString());
                    break;
            }
            return parameter;
        }

        /// <summary>
        /// Reads the table names of all ZL_Pub rows with PubType 6 and, in each table, selects the
        /// user's newest row by highest id. The results are merged into one table. A null user name
        /// is bound as "".
        /// </summary>
        public DataTable GetBidsTable(string PubUserName)
        {
            string cmdText = "select PubTableName from ZL_Pub where PubType=6";
            DataTable table = SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
            DataTable table2 = new DataTable();
            // Starts as an empty copy of the one-column name table, so the Rows.Count test below
            // picks the first non-empty result as the base.
            table2 = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                // The inner query keeps only one user's rows, so GROUP BY yields a single group
                // and max(id) picks that user's latest row in this table.
                object[] parameters = new object[] { "SELECT * FROM ", row[0], " WHERE id IN (SELECT max(id) FROM ", row[0], " where PubUserName=@PubUserName GROUP BY PubUserName)" };
                cmdText = string.Concat(parameters);
                SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@PubUserName", PubUserName ?? "") };
                DataTable table3 = SqlHelper.ExecuteTable(CommandType.Text, cmdText, sp);
                // The base is replaced while it is still empty. Example: if tables A, B and C
                // return 0, 2 and 1 rows, table2 is A's empty result, then B's two rows, then C's
                // row is imported, giving 3 rows with B's columns. If no table returns rows, the
                // result is the last empty result, or the name-table copy when ZL_Pub lists none.
                if (table2.Rows.Count == 0)
                {
                    table2 = table3;
                }
                else
                {
                    foreach (DataRow row2 in table3.Rows)
                    {
                        // ImportRow matches values by column name, so columns of this table that
                        // are missing from the base table are dropped.
                        table2.ImportRow(row2);
                    }
                }
            }
            return table2;
        }

        /// <summary>
        /// For each PubType 6 table, collects the user's rows with Parentid 0, merged exactly as in
        /// GetBidsTable. All such rows are kept, not just the newest.
        /// </summary>
        public DataTable GetMyBidsTable(string PubUserName)
        {
            string cmdText = "select PubTableName from ZL_Pub where PubType=6";
            DataTable table = SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
            DataTable table2 = new DataTable();
            table2 = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                // Only the user name is bound; the table name comes from ZL_Pub.
                object[] parameters = new object[] { "select * from ", row[0], " where Parentid=0 and PubUserName=@PubUserName" };
                cmdText = string.Concat(parameters);
                SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@PubUserName", PubUserName ?? "") };
                DataTable table3 = SqlHelper.ExecuteTable(CommandType.Text, cmdText, sp);
                if (table2.Rows.Count == 0)
                {
                    table2 = table3;
                }
                else
                {
                    foreach (DataRow row2 in table3.Rows)
                    {
                        table2.ImportRow(row2);
                    }
                }
            }
            return table2;
        }

        /// <summary>
        /// Like GetBidsTable, but max(id) is taken only among the user's rows with Optimal=1. The
        /// result is the newest such row per table, not the newest row overall.
        /// </summary>
        public DataTable GetSuccessful(string PubUserName)
        {
            string cmdText = "select PubTableName from ZL_Pub where PubType=6";
            DataTable table = SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
            DataTable table2 = new DataTable();
            table2 = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                object[] parameters = new object[] { "SELECT * FROM ", row[0], " WHERE id IN (SELECT max(id) FROM ", row[0], " where Optimal=1 and PubUserName=@PubUserName GROUP BY PubUserName)" };
                cmdText = string.Concat(parameters);
                SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@PubUserName", PubUserName ?? "") };
                DataTable table3 = SqlHelper.ExecuteTable(CommandType.Text, cmdText, sp);
                if (table2.Rows.Count == 0)
                {
                    table2 = table3;
                }
                else
                {
                    foreach (DataRow row2 in table3.Rows)
                    {
                        table2.ImportRow(row2);
                    }
                }
            }
            return table2;
        }

        /// <summary>
        /// Two steps: finds the data table named by the definition with this pubid, then counts
        /// distinct PubUserName values among its rows whose pubupid equals the same id. Example:
        /// rows by user A, user A and user B give 2.
        /// </summary>
        public int GetPubCount(int pubid)
        {
            string cmdText = "select PubTableName from ZL_Pub where Pubid=" + pubid;
            // ExecuteScalar's single value is taken as the table name and appended into the second
            // query.
            string str2 = SqlHelper.ExecuteScalar(CommandType.Text, cmdText, null).ToString();
            cmdText = "select Count(distinct PubUserName) from " + str2 + " where pubupid=@pubupid";
            SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@pubupid", pubid) };
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, sp));
        }

        /// <summary>
        /// Same as GetSuccessful but filtered on Optimal=2, merged across the PubType 6 tables in
        /// the same way.
        /// </summary>
        public DataTable GetCompliance(string PubUserName)
        {
            string cmdText = "select PubTableName from ZL_Pub where PubType=6";
            DataTable table = SqlHelper.ExecuteTable(CommandType.Text, cmdText, null);
            DataTable table2 = new DataTable();
            table2 = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                object[] parameters = new object[] { "SELECT * FROM ", row[0], " WHERE id IN (SELECT max(id) FROM ", row[0], " where Optimal=2 and PubUserName=@PubUserName GROUP BY PubUserName)" };
                cmdText = string.Concat(parameters);
                SqlParameter[] sp = new SqlParameter[] { new SqlParameter("@PubUserName", PubUserName ?? "") };
                DataTable table3 = SqlHelper.ExecuteTable(CommandType.Text, cmdText, sp);
                if (table2.Rows.Count == 0)
                {
                    table2 = table3;
                }
                else
                {
                    foreach (DataRow row2 in table3.Rows)
                    {
                        table2.ImportRow(row2);
                    }
                }
            }
            return table2;
        }

        private static SqlParameter[] GetParameters(M_Pub Pubinfo)
        {
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Pubid", SqlDbType.Int, 4), new SqlParameter("@PubName", SqlDbType.NVarChar, 0xff), new SqlParameter("@PubClass", SqlDbType.Int, 4), new SqlParameter("@PubTableName", SqlDbType.NVarChar, 0xff), new SqlParameter("@PubType", SqlDbType.Int, 4), new SqlParameter("@PubOneOrMore", SqlDbType.Int, 4), new SqlParameter("@PubIPOneOrMore", SqlDbType.Int, 4), new SqlParameter("@PubTemplate", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubLoadstr", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubModelID", SqlDbType.Int, 4), new SqlParameter("@PubNodeID", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubTemplateID", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@Pubinfo", SqlDbType.NText), new SqlParameter("@PubIsTrue", SqlDbType.Int, 4), new SqlParameter("@PubCode", SqlDbType.Int, 4), new SqlParameter("@PubLogin", SqlDbType.Int, 4), new SqlParameter("@PubAddnum", SqlDbType.Int, 4), new SqlParameter("@PubBindPub", SqlDbType.Int, 4), new SqlParameter("@PubShowType", SqlDbType.Int, 4), new SqlParameter("@PubInputTM", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubInputLoadStr", SqlDbType.NVarChar, 0xff), new SqlParameter("@PubCreateTime", SqlDbType.DateTime, 8), new SqlParameter("@PubLoginUrl", SqlDbType.NVarChar, 0xff), new SqlParameter("@PubOpenComment", SqlDbType.Int, 4), new SqlParameter("@PubEndTime", SqlDbType.DateTime, 8), new SqlParameter("@PubIsDel", SqlDbType.Int, 4), new SqlParameter("@PubTimeSlot", SqlDbType.Int, 4), new SqlParameter("@Pubkeep", SqlDbType.Int, 4), new SqlParameter("@Puberrmsg", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubGourl", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@PubSiteID", SqlDbType.Int, 4), new SqlParameter("@Public", SqlDbType.Int, 4) };
            parameters[0].Value = Pubinfo.Pubid;
            parameters[1].Value = Pubinfo.PubName;
            parameters[2].Value = Pubinfo.PubClass;
            parameters[3].Value = Pubinfo.PubTableName;
            parameters[4].Value = Pubinfo.PubType;
            parameters[5].Value = Pubinfo.PubOneOrMore;
            parameters[6].Value = Pubinfo.PubIPOneOrMore;
            parameters[7].Value = Pubinfo.PubTemplate;
            parameters[8].Value = Pubinfo.PubLoadstr;
            parameters[9].Value = Pubinfo.PubModelID;
            parameters[10].Value = Pubinfo.PubNodeID;
            parameters[11].Value = Pubinfo.PubTemplateID;
            parameters[12].Value = Pubinfo.Pubinfo;
            parameters[13].Value = Pubinfo.PubIsTrue;
            parameters[14].Value = Pubinfo.PubCode;
            parameters[15].Value = Pubinfo.PubLogin;
            parameters[0x10].Value = Pubinfo.PubAddnum;
            parameters[0x11].Value = Pubinfo.PubBindPub;
            parameters[0x12].Value = Pubinfo.PubShowType;
            parameters[0x13].Value = Pubinfo.PubInputTM;
            parameters[20].Value = Pubinfo.PubInputLoadStr;
            parameters[0x15].Value = Pubinfo.PubCreateTime;
            parameters[0x16].Value = Pubinfo.PubLoginUrl;
            parameters[0x17].Value = Pubinfo.PubOpenComment;
            parameters[0x18].Value = Pubinfo.PubEndTime;
            parameters[0x19].Value = Pubinfo.PubIsDel;
            parameters[0x1a].Value = Pubinfo.PubTimeSlot;
            parameters[0x1b].Value = Pubinfo.Pubkeep;
            parameters[0x1c].Value = Pubinfo.Puberrmsg;
            parameters[0x1d].Value = Pubinfo.PubGourl;
            parameters[30].Value = Pubinfo.PubSiteID;
            parameters[0x1f].Value = Pubinfo.Public;
            return parameters;
        }

        /// <summary>
        /// Maps the reader's current row into a new M_Pub. Whole numbers go through
        /// DataConverter.CLng on the value's string form and dates through CDate. Public is the
        /// exception and is passed to CLng as the raw value. The reader is closed and disposed
        /// before returning, so a caller can read only this one row from it.
        /// </summary>
        private static M_Pub GetInfoFromReader(SqlDataReader rdr)
        {
            M_Pub pub = new M_Pub();
            pub.Pubid = DataConverter.CLng(rdr["Pubid"].ToString());
            pub.PubName = rdr["PubName"].ToString();
            pub.PubClass = DataConverter.CLng(rdr["PubClass"].ToString());
            pub.PubTableName = rdr["PubTableName"].ToString();
            pub.PubType = DataConverter.CLng(rdr["PubType"].ToString());
            pub.PubOneOrMore = DataConverter.CLng(rdr["PubOneOrMore"].ToString());
            pub.PubIPOneOrMore = DataConverter.CLng(rdr["PubIPOneOrMore"].ToString());
            pub.PubTemplate = rdr["PubTemplate"].ToString();
            pub.PubLoadstr = rdr["PubLoadstr"].ToString();
            pub.PubModelID = DataConverter.CLng(rdr["PubModelID"].ToString());
            pub.PubNodeID = rdr["PubNodeID"].ToString();
            pub.PubTemplateID = rdr["PubTemplateID"].ToString();
            pub.Pubinfo = rdr["Pubinfo"].ToString();
            pub.PubIsTrue = DataConverter.CLng(rdr["PubIsTrue"].ToString());
            pub.PubCode = DataConverter.CLng(rdr["PubCode"].ToString());
            pub.PubLogin = DataConverter.CLng(rdr["PubLogin"].ToString());
            pub.PubAddnum = DataConverter.CLng(rdr["PubAddnum"].ToString());
            pub.PubBindPub = DataConverter.CLng(rdr["PubBindPub"].ToString());
            pub.PubShowType = DataConverter.CLng(rdr["PubShowType"].ToString());
            pub.PubInputTM = rdr["PubInputTM"].ToString();
            pub.PubInputLoadStr = rdr["PubInputLoadStr"].ToString();
            pub.PubCreateTime = DataConverter.CDate(rdr["PubCreateTime"].ToString());
            pub.PubLoginUrl = rdr["PubLoginUrl"].ToString();
            pub.PubOpenComment = DataConverter.CLng(rdr["PubOpenComment"].ToString());
            pub.PubEndTime = DataConverter.CDate(rdr["PubEndTime"].ToString());
            pub.PubIsDel = DataConverter.CLng(rdr["PubIsDel"].ToString());
            pub.PubTimeSlot = DataConverter.CLng(rdr["PubTimeSlot"].ToString());
            pub.Pubkeep = DataConverter.CLng(rdr["Pubkeep"].ToString());
            pub.Puberrmsg = rdr["Puberrmsg"].ToString();
            pub.PubGourl = rdr["PubGourl"].ToString();
            pub.PubSiteID = DataConverter.CLng(rdr["PubSiteID"].ToString());
            pub.Public = DataConverter.CLng(rdr["Public"]);
            // Closing here is why every caller returns right after this call instead of calling
            // Read again.
            rdr.Close();
            rdr.Dispose();
            return pub;
        }

        /// <summary>
        /// Maps only the first row of the table; an empty table yields a default M_Pub. Public is
        /// not assigned here, so it keeps whatever default M_Pub gives it.
        /// </summary>
        private static M_Pub GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Pub pub = new M_Pub();
            if (Rowsinfo.Rows.Count > 0)
            {
                pub.Pubid = DataConverter.CLng(Rowsinfo.Rows[0]["Pubid"].ToString());
                pub.PubName = Rowsinfo.Rows[0]["PubName"].ToString();
                pub.PubClass = DataConverter.CLng(Rowsinfo.Rows[0]["PubClass"].ToString());
                pub.PubTableName = Rowsinfo.Rows[0]["PubTableName"].ToString();
                pub.PubType = DataConverter.CLng(Rowsinfo.Rows[0]["PubType"].ToString());
                pub.PubOneOrMore = DataConverter.CLng(Rowsinfo.Rows[0]["PubOneOrMore"].ToString());
                pub.PubIPOneOrMore = DataConverter.CLng(Rowsinfo.Rows[0]["PubIPOneOrMore"].ToString());
                pub.PubTemplate = Rowsinfo.Rows[0]["PubTemplate"].ToString();
                pub.PubLoadstr = Rowsinfo.Rows[0]["PubLoadstr"].ToString();
                pub.PubModelID = DataConverter.CLng(Rowsinfo.Rows[0]["PubModelID"].ToString());
                pub.PubNodeID = Rowsinfo.Rows[0]["PubNodeID"].ToString();
                pub.PubTemplateID = Rowsinfo.Rows[0]["PubTemplateID"].ToString();
                pub.Pubinfo = Rowsinfo.Rows[0]["Pubinfo"].ToString();
                pub.PubIsTrue = DataConverter.CLng(Rowsinfo.Rows[0]["PubIsTrue"].ToString());
                pub.PubCode = DataConverter.CLng(Rowsinfo.Rows[0]["PubCode"].ToString());
                pub.PubLogin = DataConverter.CLng(Rowsinfo.Rows[0]["PubLogin"].ToString());
                pub.PubAddnum = DataConverter.CLng(Rowsinfo.Rows[0]["PubAddnum"].ToString());
                pub.PubBindPub = DataConverter.CLng(Rowsinfo.Rows[0]["PubBindPub"].ToString());
                pub.PubShowType = DataConverter.CLng(Rowsinfo.Rows[0]["PubShowType"].ToString());
                pub.PubInputTM = Rowsinfo.Rows[0]["PubInputTM"].ToString();
                pub.PubInputLoadStr = Rowsinfo.Rows[0]["PubInputLoadStr"].ToString();
                pub.PubCreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["PubCreateTime"].ToString());
                pub.PubLoginUrl = Rowsinfo.Rows[0]["PubLoginUrl"].ToString();
                pub.PubOpenComment = DataConverter.CLng(Rowsinfo.Rows[0]["PubOpenComment"].ToString());
                pub.PubEndTime = DataConverter.CDate(Rowsinfo.Rows[0]["PubEndTime"].ToString());
                pub.PubIsDel = DataConverter.CLng(Rowsinfo.Rows[0]["PubIsDel"].ToString());
                pub.PubTimeSlot = DataConverter.CLng(Rowsinfo.Rows[0]["PubTimeSlot"].ToString());
                pub.Pubkeep = DataConverter.CLng(Rowsinfo.Rows[0]["Pubkeep"].ToString());
                pub.Puberrmsg = Rowsinfo.Rows[0]["Puberrmsg"].ToString();
                pub.PubGourl = Rowsinfo.Rows[0]["PubGourl"].ToString();
                pub.PubSiteID = DataConverter.CLng(Rowsinfo.Rows[0]["PubSiteID"].ToString());
            }
            return pub;
        }
    }
}
