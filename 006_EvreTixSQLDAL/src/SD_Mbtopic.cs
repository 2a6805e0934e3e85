/*
 * Reads and writes rows of the ZL_Mbtopic table through SqlHelper, offering an insert, whole-row
 * and single-column updates, a delete and many filtered lists returned as DataTables. Whole-row
 * writes take their values from an M_Mbtopic through GetParameters, and single-row reads map the
 * first reader row back into an M_Mbtopic through GetInfoFromReader, giving an empty model when
 * nothing matches. Free-text values are sent as SQL parameters, comma-separated id lists are first
 * rebuilt by SafeIdList, and integer filters are written straight into the SQL text. No state is
 * kept between calls, and each public method builds and runs one command.
 */
namespace EvreTix.SQLDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using EvreTix.Common;
    using EvreTix.IDAL;
    using EvreTix.Model;

    /// <summary>
    /// Implements ID_Mbtopic over SQL Server. Callers choose filters through sentinel arguments,
    /// where -1 or an empty string usually means "do not filter on this".
    /// </summary>
    public class SD_Mbtopic : ID_Mbtopic
    {
        public SD_Mbtopic()
        {
        }

        public int GetInsert(M_Mbtopic mbtopic)
        {
            string str = "INSERT INTO [dbo].[ZL_Mbtopic] ([ClassID],[ParentID],[TopicClass],[Title],[Inputer],[Content],[Recommend],[Comment],[Sendto],[CreateTime],[ChangeTime],[CreateIP],[ChangeIP],[MbID],[Start],[SendType],[TopicType],[Elect],[ForId],[ForwardTID],[ImgUrl]) VALUES (@ClassID,@ParentID,@TopicClass,@Title,@Inputer,@Content,@Recommend,@Comment,@Sendto,@CreateTime,@ChangeTime,@CreateIP,@ChangeIP,@MbID,@Start,@SendType,@TopicType,@Elect,@ForId,@ForwardTID,@ImgUrl);select @@IDENTITY";
            // The same parameter set is used for update and insert. It also carries @id and
            // @isRead, which this INSERT text does not reference.
            SqlParameter[] parameters = GetParameters(mbtopic);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, str, parameters));
        }

        /// <summary>
        /// Overwrites every listed column of the row whose id equals mbtopic.id. isRead is not in
        /// the SET list, so an update never changes the read flag.
        /// </summary>
        public bool GetUpdate(M_Mbtopic mbtopic)
        {
            string cmdText = "UPDATE [dbo].[ZL_Mbtopic] SET [ClassID] = @ClassID,[ParentID] = @ParentID,[TopicClass] = @TopicClass,[Title] = @Title,[Inputer] = @Inputer,[Content] = @Content,[Recommend] = @Recommend,[Comment] = @Comment,[Sendto] = @Sendto,[CreateTime] = @CreateTime,[ChangeTime] = @ChangeTime,[CreateIP] = @CreateIP,[ChangeIP] = @ChangeIP,[MbID] = @MbID,[Start] = @Start,[SendType] = @SendType,[TopicType] = @TopicType,[Elect] = @Elect,[ForId]=@ForId,[ForwardTID]=@ForwardTID,[ImgUrl]=@ImgUrl WHERE [id] = @id";
            SqlParameter[] parameters = GetParameters(mbtopic);
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Sets Comment to an absolute value taken from num and converted by DataConverter.CLng.
        /// GetUpdate(int, string) adds to the value instead.
        /// </summary>
        public bool GetUpdateCom(int id, string num)
        {
            string cmdText = "UPDATE [dbo].[ZL_Mbtopic] SET [Comment] = @Comment WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", id), new SqlParameter("@Comment", DataConverter.CLng(num)) };
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Adds num to Comment and always adds one to Sendto, in one statement, so the change does
        /// not depend on a value read earlier. For example, num "3" on a row with Comment 10 and
        /// Sendto 4 gives 13 and 5.
        /// </summary>
        public bool GetUpdate(int id, string num)
        {
            int delta;
            // A failed parse leaves delta at 0. With num "abc", Comment stays the same but Sendto
            // still goes up by one.
            int.TryParse(num, out delta);
            string cmdText = "UPDATE [dbo].[ZL_Mbtopic] SET  [Sendto] =Sendto+1 ,[Comment] = Comment+@num WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", id), new SqlParameter("@num", delta) };
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Sets Sendto to an absolute value parsed from num, unlike the increment in GetUpdate(int,
        /// string).
        /// </summary>
        public bool GetUpdateSend(int id, string num)
        {
            string cmdText = "UPDATE [dbo].[ZL_Mbtopic] SET [Sendto] =@Sendto WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", id), new SqlParameter("@Sendto", DataConverter.CLng(num)) };
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Returns rows whose Content contains the given text anywhere, newest CreateTime first. A
        /// null content becomes "", and '%'+''+'%' matches every row with non-null Content.
        /// </summary>
        public DataTable GetSelByContent(string content)
        {
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@content", SqlDbType.NVarChar) };
            parameters[0].Value = content ?? "";
            string str = "SELECT";
            // The search text stays a parameter and is wrapped in % on the server side. Any % or _
            // inside content still acts as a LIKE wildcard.
            object obj = str + "  * FROM [dbo].[ZL_Mbtopic] WHERE Content like '%'+@content+'%'";
            str = string.Concat(new object[] { obj, " order by CreateTime desc" });
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// When type is 0, key is a comma-separated list of MbID values. Any other type treats key
        /// as text to find inside content.
        /// </summary>
        public DataTable GetSelectByUidOrCont(string key, int type)
        {
            string str = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE 1=1";
            if (type == 0)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // SafeIdList keeps only the integer parts of key. For example, "5,abc,7"
                    // becomes IN(5,7), and a key with no integers becomes IN(NULL), which matches
                    // no rows.
                    str = str + " AND MbID in(" + SafeIdList(key) + ")";
                }
            }
            else
            {
                str = str + " AND content LIKE '%'+@key+'%'";
            }
            str = str + "order by CreateTime desc";
            // The @key parameter is always supplied, even in the id-list branch where the SQL does
            // not use it. A null key becomes "" so the parameter has a value.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@key", key ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Joins topics to their author's ZL_UserBase row by MbID = UserID. It keeps only authors
        /// whose County equals Cityname and topics of TopicType 0 or 1, newest first.
        /// </summary>
        public DataTable SelectCity(string Cityname, int num)
        {
            string str = "";
            // Any num of 0 or more adds a TOP clause, so num 0 returns an empty table while -1
            // returns every match.
            if (num > -1)
            {
                str = "top " + num + " ";
            }
            string cmdText = "SELECT " + str + "ZL_Mbtopic.*, ZL_UserBase.County, ZL_UserBase.Province FROM ZL_UserBase INNER JOIN ZL_Mbtopic ON ZL_UserBase.UserID = ZL_Mbtopic.MbID WHERE ZL_UserBase.County = @cityname AND ZL_Mbtopic.TopicType in(0,1) order by ZL_Mbtopic.CreateTime desc ";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@cityname", SqlDbType.NVarChar) };
            parameters[0].Value = Cityname;
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }

        /// <summary>
        /// Deletes one topic by its primary id, whatever the method name says. It returns
        /// SqlHelper.ExecuteSql's result.
        /// </summary>
        public bool DeleteByGroupID(int id)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_Mbtopic] WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Loads one topic by id. A missing id gives a new, empty M_Mbtopic rather than null, so
        /// callers must check a field such as id.
        /// </summary>
        public M_Mbtopic GetSelect(int id)
        {
            string cmdText = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE [id] = @id";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            parameters[0].Value = id;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                return new M_Mbtopic();
            }
        }

        /// <summary>
        /// Lists topics newest id first. num above 0 limits the row count, parentid 0 or more
        /// filters on ParentID, and type is a comma-separated TopicType list.
        /// </summary>
        public DataTable Select_ParentID(int parentid, string type, int num)
        {
            string str = "SELECT";
            // Only positive num adds TOP. This differs from SelectCity, where num 0 already limits
            // the result to no rows.
            if (num > 0)
            {
                str = str + " top " + num;
            }
            str = str + " * FROM [dbo].[ZL_Mbtopic] WHERE  1=1";
            if (parentid >= 0)
            {
                str = str + "  AND ParentID =@ParentID";
            }
            if (!string.IsNullOrEmpty(type))
            {
                str = str + " AND TopicType in(" + SafeIdList(type) + ")";
            }
            str = str + " order by id desc";
            // @ParentID is always passed. When parentid is negative the SQL does not reference it.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ParentID", parentid) };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Builds the filter from integers written straight into the text: userid above 0 filters
        /// MbID, and parentid -1 or above filters ParentID. It runs with no parameters.
        /// </summary>
        public DataTable Select_User(int userid, int parentid, string type)
        {
            string str = "SELECT * FROM [ZL_Mbtopic] WHERE 1=1";
            if (userid > 0)
            {
                str = str + " AND MbID = " + userid + "";
            }
            if (parentid > -1)
            {
                str = str + " AND ParentID=" + parentid + "";
            }
            if (!string.IsNullOrEmpty(type))
            {
                // type goes through SafeIdList, so "0,1" becomes IN(0,1). A type made only of
                // non-integers becomes IN(NULL) and returns nothing.
                str = str + " AND TopicType in(" + SafeIdList(type) + ")";
            }
            str = str + " order by id desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        /// Same as the int overload, except userid is a comma-separated MbID list. An empty or null
        /// userid leaves authors unfiltered.
        /// </summary>
        public DataTable Select_User(string userid, int parentid, string type)
        {
            string str = "SELECT * FROM [ZL_Mbtopic] WHERE 1=1";
            if (!string.IsNullOrEmpty(userid))
            {
                str = str + " AND MbID in(" + SafeIdList(userid) + ")";
            }
            if (parentid > -1)
            {
                str = str + " AND ParentID=" + parentid + "";
            }
            if (!string.IsNullOrEmpty(type))
            {
                str = str + " AND TopicType in(" + SafeIdList(type) + ")";
            }
            str = str + " order by id desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        /// Filters by exact Inputer when name is given and by a single TopicType when type is -1 or
        /// above. Results are newest id first.
        /// </summary>
        public DataTable Select_Topic(string name, int type)
        {
            string str = "SELECT * FROM [ZL_Mbtopic] WHERE 1=1";
            if (!string.IsNullOrEmpty(name))
            {
                str = str + " AND Inputer = @Inputer";
            }
            if (type > -1)
            {
                str = str + " AND TopicType=" + type + "";
            }
            str = str + " order by id desc";
            // name ?? "" keeps the parameter value non-null even when the Inputer condition was
            // not added.
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@Inputer", name ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        public DataTable Select_All()
        {
            string str = "SELECT * FROM [dbo].[ZL_Mbtopic] order by id desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        /// num is written straight into TOP, so callers must pass a count the server accepts as a
        /// row limit.
        /// </summary>
        public DataTable Select_All(int num)
        {
            string str = "SELECT top " + num + " * FROM [dbo].[ZL_Mbtopic] order by id desc";
            return SqlHelper.ExecuteTable(CommandType.Text, str, null);
        }

        /// <summary>
        /// Returns a user's TopicType 3 topics, matched by MbID, newest first.
        /// </summary>
        public DataTable Select_UserTop(int userid)
        {
            string cmdText = "select * from ZL_Mbtopic where TopicType=3 AND MbID=@MbID ORDER BY ID DESC";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }

        /// <summary>
        /// Returns replies whose ForId points at any topic written by this user (MbID), plus
        /// TopicType 2 rows whose inputer text equals the user id.
        /// </summary>
        public DataTable Select_Dial(int userid)
        {
            // The integer id is compared with the inputer column as a quoted string, so a row
            // matches only when Inputer holds exactly those digits.
            string str = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE ForId in(select id from zl_mbtopic where MbID=@MbID) OR (inputer='" + userid + "' and topictype=2) order by id desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Returns only the second half of Select_Dial's filter: TopicType 2 rows whose inputer
        /// equals the user id as text.
        /// </summary>
        public DataTable Select_Com(int userid)
        {
            string str = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE inputer='" + userid + "' and topictype=2 order by id desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Lists rows that point through ForId at one of the user's own topics. reader 1 limits the
        /// list to rows not yet marked read.
        /// </summary>
        public DataTable Select_AttionMy(int userid, int reader)
        {
            string str = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE ForId in (select id from zl_mbtopic where MbID=@MbID)";
            if (reader == 1)
            {
                // isRead <> 1 also drops rows whose isRead is NULL, because a comparison with NULL
                // is never true in SQL.
                str = str + " AND isRead <> 1";
            }
            str = str + " order by id desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", userid) };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Lists a set of users' topics, leaving out TopicType 3. type 1 keeps TopicType 0, type 2
        /// keeps rows with a non-empty ImgUrl, type 3 keeps content holding an EMBED tag pair, and
        /// other values add no filter.
        /// </summary>
        public DataTable Select_UserBKey(string userid, string key, int type)
        {
            // userid must hold at least one integer. Otherwise SafeIdList yields IN (NULL) and the
            // method returns an empty table.
            string str = "SELECT * FROM [ZL_Mbtopic] WHERE MbID IN (" + SafeIdList(userid) + ") AND TopicType!=3";
            if (type == 1)
            {
                str = str + " AND TopicType=0";
            }
            if (type == 2)
            {
                str = str + " AND ImgUrl is NOT NULL AND ImgUrl <> '' ";
            }
            if (type == 3)
            {
                str = str + " AND content like '%<EMBED%' and content like '%></EMBED>%' ";
            }
            if (!string.IsNullOrEmpty(key))
            {
                // The key filter is added to, not instead of, the type filter. For example, type 2
                // with key "cat" returns image posts whose Content contains "cat".
                str = str + " AND Content LIKE '%'+@key+'%'";
            }
            str = str + " order by CreateTime desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@key", key ?? "") };
            return SqlHelper.ExecuteTable(CommandType.Text, str, parameters);
        }

        /// <summary>
        /// Marks as read every row that Select_AttionMy with reader 1 would return for this user,
        /// using the same ForId subquery.
        /// </summary>
        public bool UpdateTopicByisRead(int userid)
        {
            string cmdText = "UPDATE ZL_Mbtopic set isRead=1 WHERE ForId in (select id from zl_mbtopic where MbID=@MbID)";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", userid) };
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        /// <summary>
        /// Sets isRead to the given value on every TopicType 3 row whose Inputer matches. These are
        /// the rows that SelectLitter lists.
        /// </summary>
        public bool UpdateTopicByisRead(string Inputer, int isRead)
        {
            string cmdText = "UPDATE ZL_Mbtopic set isRead=@isRead where Inputer=@Inputer AND TopicType=3";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@isRead", SqlDbType.Int, 4), new SqlParameter("@Inputer", SqlDbType.NVarChar, 50) };
            parameters[0].Value = isRead;
            parameters[1].Value = Inputer;
            return SqlHelper.ExecuteSql(cmdText, parameters);
        }

        public DataTable Select_ForId(int forid)
        {
            string cmdText = "SELECT * FROM [dbo].[ZL_Mbtopic] WHERE ForId=@ForId order by id desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ForId", forid) };
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, parameters);
        }

        /// <summary>
        /// Returns the user's most recent topic by CreateTime among TopicType 0, 1 and 2, or an
        /// empty model when the user has none.
        /// </summary>
        public M_Mbtopic GetSelect_userid(int userid)
        {
            string cmdText = "SELECT top 1 * FROM [dbo].[ZL_Mbtopic] WHERE MbID=@MbID AND TopicType IN (0,1,2) order by CreateTime desc";
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@MbID", SqlDbType.Int, 4) };
            parameters[0].Value = userid;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(CommandType.Text, cmdText, parameters))
            {
                if (reader.Read())
                {
                    return GetInfoFromReader(reader);
                }
                return new M_Mbtopic();
            }
        }

        /// <summary>
        /// Lists TopicType 3 rows for the given Inputer. isReader -1 returns all of them, and 0 or
        /// above keeps only rows whose isRead equals that value.
        /// </summary>
        public DataTable SelectLitter(string input, int isReader)
        {
            string cmdText = "SELECT * FROM ZL_Mbtopic WHERE Inputer=@Inputer AND TopicType=3";
            if (isReader > -1)
            {
                cmdText = cmdText + " AND isRead=" + isReader;
            }
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, new SqlParameter[] { new SqlParameter("@Inputer", input) });
        }

        /// <summary>
        /// Rebuilds a comma-separated id list from its integer parts only, so the result can be
        /// placed inside IN(...). For example, " 4, x,09" gives "4,9".
        /// </summary>
        private static string SafeIdList(string ids)
        {
            List<string> list = new List<string>();
            // A null input is treated as "", which splits into one empty item that fails to parse.
            foreach (string item in (ids ?? "").Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value))
                {
                    list.Add(value.ToString());
                }
            }
            // "NULL" is returned when nothing parsed, so the SQL stays valid as IN(NULL) but
            // matches no rows.
            return list.Count > 0 ? string.Join(",", list) : "NULL";
        }

        /// <summary>
        /// Builds the full parameter set for one topic. Each array index must match the value
        /// assignment below it, so adding a column means adding it in both places at the same
        /// position.
        /// </summary>
        private static SqlParameter[] GetParameters(M_Mbtopic Mbtopicinfo)
        {
            // The fixed sizes shown here, such as 50 for Inputer and 20 for each IP column, are
            // the lengths of the parameters sent to the server.
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4), new SqlParameter("@ClassID", SqlDbType.Int, 4), new SqlParameter("@ParentID", SqlDbType.Int, 4), new SqlParameter("@TopicClass", SqlDbType.Int, 4), new SqlParameter("@Title", SqlDbType.NVarChar, 0x3e8), new SqlParameter("@Inputer", SqlDbType.NVarChar, 50), new SqlParameter("@Content", SqlDbType.NText), new SqlParameter("@Recommend", SqlDbType.Int, 4), new SqlParameter("@Comment", SqlDbType.Int, 4), new SqlParameter("@Sendto", SqlDbType.Int, 4), new SqlParameter("@CreateTime", SqlDbType.DateTime, 8), new SqlParameter("@ChangeTime", SqlDbType.DateTime, 8), new SqlParameter("@CreateIP", SqlDbType.NVarChar, 20), new SqlParameter("@ChangeIP", SqlDbType.NVarChar, 20), new SqlParameter("@MbID", SqlDbType.Int, 4), new SqlParameter("@Start", SqlDbType.Int, 4), new SqlParameter("@SendType", SqlDbType.Int, 4), new SqlParameter("@TopicType", SqlDbType.Int, 4), new SqlParameter("@Elect", SqlDbType.Int, 4), new SqlParameter("@ForId", SqlDbType.Int, 4), new SqlParameter("@ForwardTID", SqlDbType.Int, 4), new SqlParameter("@ImgUrl", SqlDbType.NVarChar, 500), new SqlParameter("@isRead", SqlDbType.Int) };
            parameterArray[0].Value = Mbtopicinfo.id;
            parameterArray[1].Value = Mbtopicinfo.ClassID;
            parameterArray[2].Value = Mbtopicinfo.ParentID;
            parameterArray[3].Value = Mbtopicinfo.TopicClass;
            parameterArray[4].Value = Mbtopicinfo.Title;
            parameterArray[5].Value = Mbtopicinfo.Inputer;
            parameterArray[6].Value = Mbtopicinfo.Content;
            parameterArray[7].Value = Mbtopicinfo.Recommend;
            parameterArray[8].Value = Mbtopicinfo.Comment;
            parameterArray[9].Value = Mbtopicinfo.Sendto;
            parameterArray[10].Value = Mbtopicinfo.CreateTime;
            parameterArray[11].Value = Mbtopicinfo.ChangeTime;
            parameterArray[12].Value = Mbtopicinfo.CreateIP;
            parameterArray[13].Value = Mbtopicinfo.ChangeIP;
            parameterArray[14].Value = Mbtopicinfo.MbID;
            parameterArray[15].Value = Mbtopicinfo.Start;
            // Indices 16 through 22 hold SendType, TopicType, Elect, ForId, ForwardTID, ImgUrl and
            // IsRead, in that order.
            parameterArray[0x10].Value = Mbtopicinfo.SendType;
            parameterArray[0x11].Value = Mbtopicinfo.TopicType;
            parameterArray[0x12].Value = Mbtopicinfo.Elect;
            parameterArray[0x13].Value = Mbtopicinfo.ForId;
            parameterArray[20].Value = Mbtopicinfo.ForwardTID;
            parameterArray[0x15].Value = Mbtopicinfo.ImgUrl;
            parameterArray[0x16].Value = Mbtopicinfo.IsRead;
            return parameterArray;
        }

        /// <summary>
        /// Copies the reader's current row into a new M_Mbtopic, converting numeric columns with
        /// DataConverter.CLng and the two time columns with CDate. The reader must already be
        /// positioned by Read.
        /// </summary>
        private static M_Mbtopic GetInfoFromReader(SqlDataReader rdr)
        {
            M_Mbtopic mbtopic = new M_Mbtopic();
            mbtopic.id = DataConverter.CLng(rdr["id"].ToString());
            mbtopic.ClassID = DataConverter.CLng(rdr["ClassID"].ToString());
            mbtopic.ParentID = DataConverter.CLng(rdr["ParentID"].ToString());
            mbtopic.TopicClass = DataConverter.CLng(rdr["TopicClass"].ToString());
            mbtopic.Title = rdr["Title"].ToString();
            mbtopic.Inputer = rdr["Inputer"].ToString();
            mbtopic.Content = rdr["Content"].ToString();
            mbtopic.Recommend = DataConverter.CLng(rdr["Recommend"].ToString());
            mbtopic.Comment = DataConverter.CLng(rdr["Comment"].ToString());
            mbtopic.Sendto = DataConverter.CLng(rdr["Sendto"].ToString());
            mbtopic.CreateTime = DataConverter.CDate(rdr["CreateTime"].ToString());
            mbtopic.ChangeTime = DataConverter.CDate(rdr["ChangeTime"].ToString());
            mbtopic.CreateIP = rdr["CreateIP"].ToString();
            mbtopic.ChangeIP = rdr["ChangeIP"].ToString();
            mbtopic.MbID = DataConverter.CLng(rdr["MbID"].ToString());
            mbtopic.Start = DataConverter.CLng(rdr["Start"].ToString());
            mbtopic.SendType = DataConverter.CLng(rdr["SendType"].ToString());
            mbtopic.TopicType = DataConverter.CLng(rdr["TopicType"].ToString());
            mbtopic.Elect = DataConverter.CLng(rdr["Elect"].ToString());
            // ForwardTID and isRead hand the raw column object to CLng, while the other numeric
            // columns pass through ToString first.
            mbtopic.ForwardTID = DataConverter.CLng(rdr["ForwardTID"]);
            mbtopic.ForId = DataConverter.CLng(rdr["ForId"].ToString());
            mbtopic.ImgUrl = rdr["ImgUrl"].ToString();
            mbtopic.IsRead = DataConverter.CLng(rdr["isRead"]);
            // The reader is closed and disposed here, before the caller's using block disposes it
            // again on exit.
            rdr.Close();
            rdr.Dispose();
            return mbtopic;
        }

        /// <summary>
        /// Maps only the first row of the table into a model. An empty table gives a default
        /// M_Mbtopic, matching the reader path when no row is found.
        /// </summary>
        private static M_Mbtopic GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_Mbtopic mbtopic = new M_Mbtopic();
            if (Rowsinfo.Rows.Count > 0)
            {
                mbtopic.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                mbtopic.ClassID = DataConverter.CLng(Rowsinfo.Rows[0]["ClassID"].ToString());
                mbtopic.ParentID = DataConverter.CLng(Rowsinfo.Rows[0]["ParentID"].ToString());
                mbtopic.TopicClass = DataConverter.CLng(Rowsinfo.Rows[0]["TopicClass"].ToString());
                mbtopic.Title = Rowsinfo.Rows[0]["Title"].ToString();
                mbtopic.Inputer = Rowsinfo.Rows[0]["Inputer"].ToString();
                mbtopic.Content = Rowsinfo.Rows[0]["Content"].ToString();
                mbtopic.Recommend = DataConverter.CLng(Rowsinfo.Rows[0]["Recommend"].ToString());
                mbtopic.Comment = DataConverter.CLng(Rowsinfo.Rows[0]["Comment"].ToString());
                mbtopic.Sendto = DataConverter.CLng(Rowsinfo.Rows[0]["Sendto"].ToString());
                mbtopic.CreateTime = DataConverter.CDate(Rowsinfo.Rows[0]["CreateTime"].ToString());
                mbtopic.ChangeTime = DataConverter.CDate(Rowsinfo.Rows[0]["ChangeTime"].ToString());
                mbtopic.CreateIP = Rowsinfo.Rows[0]["CreateIP"].ToString();
                mbtopic.ChangeIP = Rowsinfo.Rows[0]["ChangeIP"].ToString();
                mbtopic.MbID = DataConverter.CLng(Rowsinfo.Rows[0]["MbID"].ToString());
                mbtopic.Start = DataConverter.CLng(Rowsinfo.Rows[0]["Start"].ToString());
                mbtopic.SendType = DataConverter.CLng(Rowsinfo.Rows[0]["SendType"].ToString());
                mbtopic.TopicType = DataConverter.CLng(Rowsinfo.Rows[0]["TopicType"].ToString());
                mbtopic.Elect = DataConverter.CLng(Rowsinfo.Rows[0]["Elect"].ToString());
                mbtopic.ForId = DataConverter.CLng(Rowsinfo.Rows[0]["ForId"].ToString());
                mbtopic.ForwardTID = DataConverter.CLng(Rowsinfo.Rows[0]["ForwardTID"].ToString());
                mbtopic.ImgUrl = Rowsinfo.Rows[0]["ImgUrl"].ToString();
                mbtopic.IsRead = DataConverter.CLng(Rowsinfo.Rows[0]["isRead"]);
            }
            return mbtopic;
        }
    }
}
