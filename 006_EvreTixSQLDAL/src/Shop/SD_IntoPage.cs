/*
 * Reads, totals, inserts, updates and deletes rows of the ZL_IntoPage table for the shop layer,
 * turning rows into M_IntoPage objects, DataTables, counts or summed DicnameSale values. Most
 * queries filter on a GroupID value and on State=1, and several pick their WHERE column (Dicname,
 * Shi, Xian or XianB) from a switch on the group number. Every call goes through SqlHelper with
 * its own SQL text and shares no state between calls, so the methods can be called in any order.
 * Text values are either sent as SqlParameters or spliced into the SQL after passing through
 * EscapeSql; integer arguments are concatenated directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvreTix.Model;
using EvreTix.Model.Shop;
using System.Data.SqlClient;
namespace EvreTix.SQLDAL.Shop
{
public class SD_IntoPage : ID_IntoPage
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil becomes
    /// O''Neil; null becomes the empty string. The % and _ characters are left as they are, so in
    /// the LIKE queries below they keep their wildcard meaning.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    /// <summary>
    /// Builds all twelve column parameters in a fixed order, with parameter index 0 to 11 following
    /// the listed columns. The string columns are sized to 50 characters and DicnameSale is typed
    /// as Money, so the model values are sent with those declared types.
    /// </summary>
    public SqlParameter[] GetParameter(M_IntoPage m)
    {
        SqlParameter[] sqlParams = new SqlParameter[12];
        sqlParams[0] = new SqlParameter("@ID", SqlDbType.Int);
        sqlParams[0].Value =m.ID;
        sqlParams[1] = new SqlParameter("@UserID", SqlDbType.Int);
        sqlParams[1].Value =m.UserID;
        sqlParams[2] = new SqlParameter("@GroupID", SqlDbType.Int);
        sqlParams[2].Value =m.GroupID;
        sqlParams[3] = new SqlParameter("@Time", SqlDbType.DateTime);
        sqlParams[3].Value =m.Time;
        sqlParams[4] = new SqlParameter("@Dicname", SqlDbType.NVarChar,50);
        sqlParams[4].Value =m.Dicname;
        sqlParams[5] = new SqlParameter("@Shi", SqlDbType.NVarChar,50);
        sqlParams[5].Value =m.Shi;
        sqlParams[6] = new SqlParameter("@Xian", SqlDbType.NVarChar,50);
        sqlParams[6].Value =m.Xian;
        sqlParams[7] = new SqlParameter("@XianB", SqlDbType.NVarChar,50);
        sqlParams[7].Value =m.XianB;
        sqlParams[8] = new SqlParameter("@DicnameSale", SqlDbType.Money);
        sqlParams[8].Value =m.DicnameSale;
        sqlParams[9] = new SqlParameter("@Ratio", SqlDbType.Float);
        sqlParams[9].Value =m.Ratio;
        sqlParams[10] = new SqlParameter("@State", SqlDbType.Int);
        sqlParams[10].Value =m.State;
        sqlParams[11] = new SqlParameter("@lastDivideTime", SqlDbType.DateTime);
        sqlParams[11].Value =m.lastDivideTime;
        return sqlParams;
    }
    /// <summary>
    /// Returns every active row in group 7, with all columns because of select *.
    /// </summary>
    public DataTable GetInpageNull()
    {
        string strSql = "select * from ZL_IntoPage where State=1 and groupid=7";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    }
    /// <summary>
    /// Returns the active rows whose Time has been set; the update methods below are the ones in
    /// this class that write Time.
    /// </summary>
    public DataTable GetNull()
    {
        string strSql = "select * from ZL_IntoPage where State=1 and Time is not null";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    }
    /// <summary>
    /// Returns every active row of any group.
    /// </summary>
    public DataTable GetIntoPageAll()
    {
        string strSql = "select * from ZL_IntoPage where State=1";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    }
    /// <summary>
    /// Returns the rows with State 0, the inverse of the State=1 filter used by most other queries
    /// here.
    /// </summary>
    public DataTable GetInpageState()
    {
        string strSql = "select * from ZL_IntoPage where State=0";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql);
    }
    /// <summary>
    /// Matches Dicname exactly against the shi argument within one group. The ?? "" keeps the
    /// parameter value non-null, because SqlClient treats a parameter whose Value is null as not
    /// supplied and the command then fails.
    /// </summary>
    public DataTable GetInpageShi(string shi,int groupID)
    {
        string strSql = "select * from ZL_IntoPage where Dicname=@Dicname and GroupID=" + groupID + " and State=1";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql, new SqlParameter("@Dicname", shi ?? ""));
    }

    /// <summary>
    /// The group number chooses both the column matched against the name and the groups searched.
    /// For example, groupID 5 matches Shi in groups 5 and 8, while groupID 15 matches Xian in group
    /// 15 only.
    /// </summary>
    public DataTable GetInpageXian(string shi, int groupID)
    {
        string strSql = string.Empty;
        switch (groupID)
        {
            case 5:
                strSql = "select * from ZL_IntoPage where Shi=@Name and State=1 and (GroupID=" + groupID + " or GroupID=8)";
                break;
            case 15:
                strSql = "select * from ZL_IntoPage where Xian=@Name and GroupID=" + groupID + " and State=1";
                break;
        }
        return SqlHelper.ExecuteTable(CommandType.Text, strSql, new SqlParameter("@Name", shi ?? ""));
    }
    public DataTable GetInpage(string dicname)
    {
        string strSql = "select * from ZL_IntoPage where Dicname like @Dicname + '%' and GroupID=7 and State=1";
        return SqlHelper.ExecuteTable(CommandType.Text, strSql, new SqlParameter("@Dicname", dicname ?? ""));
    }
    /// <summary>
    /// Returns only the first active row in group id whose Dicname starts with the argument. When
    /// nothing matches, it returns a new M_IntoPage with default values, so callers check the
    /// fields rather than testing for null. A NULL ID, Ratio or State in the row makes the Convert
    /// call throw.
    /// </summary>
    public M_IntoPage GetDicname(string dicname,int id)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = "select * from ZL_IntoPage where Dicname like '" + EscapeSql(dicname) + "%' and GroupID=" + id + " and State=1";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.Dicname = dr["Dicname"].ToString();
                mi.Shi = dr["Shi"].ToString();
                mi.Xian = dr["Xian"].ToString();
                mi.Ratio = Convert.ToDouble(dr["Ratio"]);
                mi.State = Convert.ToInt32(dr["State"]);
            }
        }
        return mi;
    }
    /// <summary>
    /// The id selects the match rule. 1 means an exact Dicname in any group, 5 an exact Shi, 6 a
    /// Dicname prefix, 15 a Xian prefix and 8 an exact Xian, each limited to group id except case
    /// 1. All matched active rows are returned; Ratio is not read into the list items.
    /// </summary>
    public IList<M_IntoPage> GetListDicname(string dicname, int id)
    {
        string strSql = string.Empty;
        IList<M_IntoPage> mlist = new List<M_IntoPage>();
        switch (id)
        {
            case 1:
                strSql = "select * from ZL_IntoPage where Dicname='" + EscapeSql(dicname) + "' and State=1";
                break;
            case 5:
                strSql = "select * from ZL_IntoPage where Shi='" + EscapeSql(dicname) + "' and GroupID=" + id + " and State=1";
                break;
            case 6:
                strSql = "select * from ZL_IntoPage where Dicname like '" + EscapeSql(dicname) + "%' and GroupID=" + id + " and State=1";
                break;
            case 15:
                strSql = "select * from ZL_IntoPage where Xian like '" + EscapeSql(dicname) + "%' and GroupID=" + id + " and State=1";
                break;
            case 8:
                strSql = "select * from ZL_IntoPage where Xian='" + EscapeSql(dicname) + "' and GroupID=" + id + " and State=1";
                break;
        }

        // Each row gets its own M_IntoPage so the list entries stay independent. An empty result
        // returns an empty list, not null.
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            while (dr.Read())
            {
                M_IntoPage mi = new M_IntoPage();
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.Dicname = dr["Dicname"].ToString();
                mi.Shi = dr["Shi"].ToString();
                mi.Xian = dr["Xian"].ToString();
                mi.XianB = dr["XianB"].ToString();
                mi.State = Convert.ToInt32(dr["State"]);
                mlist.Add(mi);
            }
        }
        return mlist;
    }
    /// <summary>
    /// Takes the first active row in group id whose Shi starts with the argument. Only ID, Shi,
    /// Ratio and State are filled; the other fields keep their defaults.
    /// </summary>
    public M_IntoPage GetShi(string dicname, int id)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = "select * from ZL_IntoPage where Shi like '" + EscapeSql(dicname) + "%' and GroupID=" + id + " and State=1";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.Shi = dr["Shi"].ToString();
                mi.Ratio = Convert.ToDouble(dr["Ratio"]);
                mi.State = Convert.ToInt32(dr["State"]);
            }
        }
        return mi;
    }
    /// <summary>
    /// Looks up a row by ID only while its State is 0, so a row that has been set active (State 1)
    /// returns an empty model here.
    /// </summary>
    public M_IntoPage GetImage(int id)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = "select * from ZL_IntoPage where ID=" + id + " and State=0";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.Dicname = dr["Dicname"].ToString();
                mi.Shi = dr["Shi"].ToString();
                mi.Xian = dr["Xian"].ToString();
                mi.State = Convert.ToInt32(dr["State"]);
                mi.Image = dr["Image"].ToString();
            }
        }
        return mi;
    }
    /// <summary>
    /// Groups 5 and 8 match the exact Xian value, while group 15 matches XianB instead. Only the
    /// first matching active row is read, and it fills Xian, XianB, Ratio and State.
    /// </summary>
    public M_IntoPage GetXian(string dicname,int id)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = string.Empty;
        switch (id)
        {
            case 5:
                strSql = "select * from ZL_IntoPage where Xian='" + EscapeSql(dicname) + "' and GroupID=" + id + " and State=1";
                break;
            case 8:
                strSql = "select * from ZL_IntoPage where Xian='" + EscapeSql(dicname) + "' and GroupID=" + id + " and State=1";
                break;
            case 15:
                strSql = "select * from ZL_IntoPage where XianB='" + EscapeSql(dicname) + "' and GroupID=" + id + " and State=1";
                break;
        }
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.Xian = dr["Xian"].ToString();
                mi.XianB = dr["XianB"].ToString();
                mi.Ratio = Convert.ToDouble(dr["Ratio"]);
                mi.State = Convert.ToInt32(dr["State"]);
            }
        }
        return mi;
    }
    /// <summary>
    /// SUM over zero matching rows yields NULL, not 0. The DBNull check turns that case into 0, so
    /// a Dicname with no active rows totals 0.
    /// </summary>
    public double SumShen(string Shengfen)
    {
        double sumsh = 0;
        string strSql = "select sum(DicnameSale) as a from ZL_IntoPage where Dicname='"  + EscapeSql(Shengfen) + "' and State=1";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                if (dr["a"] != DBNull.Value)
                    sumsh = Convert.ToDouble(dr["a"]);
            }
        }
        return sumsh;
    }
    /// <summary>
    /// Sets Ratio and State on the group-7 rows whose Dicname equals the argument, whatever their
    /// current State. The bool result is whatever SqlHelper.ExecuteSql reports for the statement.
    /// </summary>
    public bool UpdateMf(M_IntoPage mi,string dicname)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where Dicname=@Dicname AND [GroupID]=7";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State),
                                    new SqlParameter("@Dicname",dicname ?? "")
                                  }; 
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Writes Time and DicnameSale to every row with this Dicname, with no GroupID or State filter,
    /// so rows in several groups sharing the name are all changed.
    /// </summary>
    public bool UpdateFenCShen(M_IntoPage mi, string shen)
    {
        string strSql = "update ZL_IntoPage set Time=@Time,DicnameSale=@DicnameSale where Dicname=@Dicname";
        SqlParameter[] sqlParams = {
                                       new SqlParameter("@Time",mi.Time),
                                       new SqlParameter("@DicnameSale",mi.DicnameSale),
                                       new SqlParameter("@Dicname",shen ?? "")
                                   };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Same as UpdateFenCShen but matches on Shi, again across every group and state.
    /// </summary>
    public bool UpdateFenCShi(M_IntoPage mi, string shi)
    {
        string strSql = "update ZL_IntoPage set Time=@Time,DicnameSale=@DicnameSale where Shi=@Shi";
        SqlParameter[] sqlParams = {
                                       new SqlParameter("@Time",mi.Time),
                                       new SqlParameter("@DicnameSale",mi.DicnameSale),
                                       new SqlParameter("@Shi",shi ?? "")
                                   };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }

    /// <summary>
    /// Same pattern, matching on Xian across every group and state.
    /// </summary>
    public bool UpdateFenCXian(M_IntoPage mi, string Xian)
    {
        string strSql = "update ZL_IntoPage set Time=@Time,DicnameSale=@DicnameSale where Xian=@Xian";
        SqlParameter[] sqlParams ={
                                       new SqlParameter("@Time",mi.Time),
                                       new SqlParameter("@DicnameSale",mi.DicnameSale),
                                       new SqlParameter("@Xian",Xian ?? "")
                                   };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Sets Ratio and State on group-6 rows with the given Shi.
    /// </summary>
    public bool UpdateShi(M_IntoPage mi, string shi)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where Shi=@Shi AND [GroupID]=6";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State),
                                    new SqlParameter("@Shi",shi ?? "")
                                  }; 
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// The gid argument is the XianB value matched, not a group number; the group is fixed at 15.
    /// </summary>
    public bool UpdateXianB(M_IntoPage mi, string gid)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where XianB=@XianB AND [GroupID]=15";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State),
                                    new SqlParameter("@XianB",gid ?? "")
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// The match value comes from mi.Xian, not from a separate argument. gid picks group 5 or 8 and
    /// is concatenated into the text as an integer.
    /// </summary>
    public bool UpdateXian(M_IntoPage mi, int gid)
    {
        string strSql = string.Empty;
        switch (gid)
        {
            case 5:
                strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where Xian=@Xian AND [GroupID]=" + gid;
                break;
            case 8:
                strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where Xian=@Xian AND [GroupID]=" + gid;
                break;
           
        }
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State),
                                    new SqlParameter("@Xian",mi.Xian ?? "")
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Sets Ratio and State on a single row chosen by mi.ID; the ID is concatenated as an integer
    /// rather than passed as a parameter.
    /// </summary>
    public bool UpdateID(M_IntoPage mi)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio,State=@State where ID=" + mi.ID;
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State)
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Changes only Ratio on the row with mi.ID, leaving State untouched.
    /// </summary>
    public bool UpdateQXian(M_IntoPage mi)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio where ID=" + mi.ID;
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State)
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Writes one Ratio to every group-6 row at once, whatever their Shi or State.
    /// </summary>
    public bool UpdateQShi(M_IntoPage mi)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio where [GroupID]=6";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State)
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Writes one Ratio to every group-7 row at once.
    /// </summary>
    public bool UpdateQMf(M_IntoPage mi)
    {
        string strSql = "update ZL_IntoPage set Ratio=@Ratio where [GroupID]=7";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@Ratio",mi.Ratio),
                                    new SqlParameter("@State",mi.State)
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Finds the first active row for a user within one group and fills the model from every read
    /// column. DicnameSale, Ratio and the integer columns go through Convert, so a NULL in any of
    /// them throws instead of defaulting. With no match, the empty model is returned.
    /// </summary>
    public M_IntoPage GetMF(int id,int gid)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = "select * from ZL_IntoPage where UserID=" + id + "and GroupID=" +gid+ " and State=1";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read())
            {
                mi.ID = Convert.ToInt32(dr["ID"]);
                mi.UserID = Convert.ToInt32(dr["UserID"]);
                mi.GroupID = Convert.ToInt32(dr["GroupID"]);
                mi.Dicname = dr["Dicname"].ToString();
                mi.Shi = dr["Shi"].ToString();
                mi.Xian = dr["Xian"].ToString();
                mi.XianB = dr["XianB"].ToString();
                mi.DicnameSale = Convert.ToDouble(dr["DicnameSale"]);
                mi.Ratio = Convert.ToDouble(dr["Ratio"]);
                mi.State = Convert.ToInt32(dr["State"]);
                mi.Image = dr["Image"].ToString();
            }
        }
        return mi;
    }
    public double sum(int groupID)
    {
        string strSql = "select sum(DicnameSale) as a from ZL_IntoPage where GroupID=" + groupID + " and State=1";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read() == true)
            {
                try { return Convert.ToDouble(dr["a"]); }
                catch { return 0; }
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Sums DicnameSale where the Dicname column equals the shi argument within one group. An empty
    /// match gives NULL, which the catch maps to 0.
    /// </summary>
    public double sumShi(string shi, int groupID)
    {
        string strSql = "select sum(DicnameSale) as a from ZL_IntoPage where Dicname='" + EscapeSql(shi) + "' and GroupID=" + groupID + " and State=1 and DicnameSale is not NULL";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read() == true)
            {
                try { return Convert.ToDouble(dr["a"]); }
                catch { return 0; }
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Sums DicnameSale where the Shi column equals the shi argument. With no matching rows, the
    /// result is 0 through the same catch path.
    /// </summary>
    public double sumXian(string shi, int groupID)
    {
        string strSql = "select sum(DicnameSale) as a from ZL_IntoPage where Shi='" + EscapeSql(shi) + "' and GroupID=" + groupID + " and State=1 and DicnameSale is not NULL";
        using (SqlDataReader dr = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (dr.Read() == true)
            {
                try { return Convert.ToDouble(dr["a"]); }
                catch { return 0; }
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Hands the work to the stored procedure PR_IntoPage_Update. If ExecuteProc throws, the
    /// exception propagates; otherwise the method reports true.
    /// </summary>
    public bool UpSales()
    {
        SqlHelper.ExecuteProc("PR_IntoPage_Update");
        return true;
    }
    public bool Up_Divide()
    {
        return false;
    }

    /// <summary>
    /// Inserts only six columns, so Time, DicnameSale, Ratio, State, XianB and lastDivideTime take
    /// whatever the table gives unspecified columns. The string fields are passed without ?? "", so
    /// a null there reaches SqlClient as a parameter with no value.
    /// </summary>
    public bool AddDaiLiResult(M_IntoPage mi)
    {
        string strSql = " insert into ZL_IntoPage(UserID,GroupID,Dicname,Shi,Xian,Image) values(@UserID,@GroupID,@Dicname,@Shi,@Xian,@Image)";
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@UserID",mi.UserID),
                                    new SqlParameter("@GroupID",mi.GroupID),
                                    new SqlParameter("@Dicname",mi.Dicname),
                                    new SqlParameter("@Shi",mi.Shi),
                                    new SqlParameter("@Xian",mi.Xian),
                                    new SqlParameter("@Image",mi.Image)
                                   };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Counts all rows for the user in any group and state; 0 means the user has no row.
    /// </summary>
    public int userid(int userid)
    { 
        string strSql = "select count(*) from ZL_IntoPage where UserID="+userid;
        int userTY = Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
        return userTY;
    }
    /// <summary>
    /// Counts active rows in group gid whose Dicname, Shi and Xian all equal the arguments exactly.
    /// A result above 0 means such an entry already exists. Null arguments become empty strings
    /// through EscapeSql.
    /// </summary>
    public int getid(int gid, string Dicname, string Shi, string Xian)
    { 
        string strSql = "select count(*) from ZL_IntoPage where GroupID="+gid+" and Dicname='"+EscapeSql(Dicname)+"' and Shi='"+EscapeSql(Shi)+"' and Xian='"+EscapeSql(Xian)+"' and State=1";
        int id = Convert.ToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql));
        return id;
    }
    /// <summary>
    /// Reads the row by ID with a while loop, so if several rows came back, the last one's values
    /// would remain in the model. No row leaves the defaults. Ratio, DicnameSale and Image are not
    /// loaded.
    /// </summary>
    public M_IntoPage GetIntopage(int id)
    {
        M_IntoPage mi = new M_IntoPage();
        string strSql = "select * from ZL_IntoPage where ID=" + id;
        using (SqlDataReader rd = SqlHelper.ExecuteReader(CommandType.Text,strSql))
        {
            while (rd.Read())
            {
                mi.ID = Convert.ToInt32(rd["ID"]);
                mi.UserID = Convert.ToInt32(rd["UserID"]);
                mi.GroupID = Convert.ToInt32(rd["GroupID"]);
                mi.Dicname = rd["Dicname"].ToString();
                mi.Shi = rd["Shi"].ToString();
                mi.Xian = rd["Xian"].ToString();
                mi.State = Convert.ToInt32(rd["State"]);
            }
        }
        return mi;
    }
    /// <summary>
    /// 用UID获取此会员所属的G
    /// </summary>
    public int GetGroupID(int uid)
    {
        // The default 0 is returned when the user has no row. With several rows, only the first
        // one the reader returns counts, and State is not checked.
        int gid = 0;
        string strSql = "select * from ZL_IntoPage where UserID=" + uid;
        using (SqlDataReader rd = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (rd.Read())
            {
                gid = Convert.ToInt32(rd["GroupID"]);
            }
        }
        return gid;
    }
    /// <summary>
    /// Returns the UserID of the row with this ID, or 0 when none exists.
    /// </summary>
    public int GetUserID(int id)
    {
        int uid = 0;
        string strSql = "select * from ZL_IntoPage where ID=" + id;
        using (SqlDataReader rd = SqlHelper.ExecuteReader(CommandType.Text, strSql))
        {
            if (rd.Read())
            {
                uid = Convert.ToInt32(rd["UserID"]);
            }
        }
        return uid;
    }
    /// <summary>
    /// Only State is parameterized; the row ID is concatenated as an integer.
    /// </summary>
    public bool updatestate(int state, int id)
    {
        string strSql = "update ZL_IntoPage set State=@State where ID=" + id;
        SqlParameter[] sqlParams ={
                                    new SqlParameter("@State",state)
                                  };
        return SqlHelper.ExecuteSql(strSql, sqlParams);
    }
    /// <summary>
    /// Removes the row whose ID column equals the argument, using the ExecuteSql overload that
    /// takes no parameters.
    /// </summary>
    public bool DeleteIDByUserID(int id)
    {
        string strSql = "delete from ZL_IntoPage where ID=" + id;
        return SqlHelper.ExecuteSql(strSql);
    }
}
}
