/*
 * Moves call-note records between the M_CallNote model and the PR_CallNote_* stored procedures, as
 * the ID_CallNote implementation. The two writes build SqlParameter arrays and return the bool
 * from SqlHelper.ExecuteProc: GetInsert gets its array from GetParameters, and GetUpdate builds a
 * small one inline. The reads pass a procedure name, with or without parameters, to
 * SqlHelper.ExecuteTable or ExecuteDataSet and hand back the raw result unchanged. The class keeps
 * no fields, so calls share no state and may come in any order. The two private Get-Info helpers
 * turn a row back into an M_CallNote, reading every column as text and converting numeric, bool
 * and date columns through Common.DataConverter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace EvreTix.SQLDAL
{
    public class SD_CallNote : IDAL.ID_CallNote
    {


        #region 构造函数
        public SD_CallNote()
        { }
        #endregion



        /// <summary>
        /// Sends all eighteen model values, ID included, to PR_CallNote_GetInsert; how ID is used
        /// is decided by the procedure, and the caller only learns the bool that ExecuteProc
        /// reports.
        /// </summary>
        public bool GetInsert(Model.M_CallNote callNote)
        {
            string proc = "PR_CallNote_GetInsert";
            SqlParameter[] parameters = GetParameters(callNote);
            return SqlHelper.ExecuteProc(proc, parameters);
        }

        public bool GetUpdate(string md5,string username)
        {
            string proc = "PR_CallNote_GetUpdate";
            SqlParameter[] parameters ={
                    new SqlParameter("@UserName",username),
                    new SqlParameter("@SessionMD5",md5)
            };
           
            return SqlHelper.ExecuteProc(proc, parameters);
        }

        public DataTable Select_Where(string strSQL, string Orderby)
        {

            string proc = "PR_CallNote_Select_Where";
            SqlParameter[] parameters = {
					new SqlParameter("@WhereCondition", SqlDbType.NVarChar,500),
					new SqlParameter("@Outcome", SqlDbType.NVarChar,250)
					};
            // The sized constructors take no value, so values are set afterwards by index; index 0
            // must stay the where clause and 1 the ordering.
            parameters[0].Value = strSQL;
            parameters[1].Value = Orderby;

            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, parameters);
        }

        public DataTable Select_All()
        {
            string proc = "PR_CallNote_Select_All";
            // Casting null to SqlParameter[] makes the compiler choose the parameter-array
            // overload of ExecuteTable and sends the procedure with no parameters.
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proc, (SqlParameter[])null);
        }

        /// <summary>
        /// Calls PR_CallNote_Select_List and returns the whole DataSet, leaving the caller to pick
        /// the table it needs.
        /// </summary>
        public DataSet Select_Count()
        {
            string proc = "PR_CallNote_Select_List";
            return SqlHelper.ExecuteDataSet(CommandType.StoredProcedure, proc, (SqlParameter[])null);
        }


        /// <summary>
        /// Create the parameters
        /// </summary>
        private static SqlParameter[] GetParameters(Model.M_CallNote CallNoteinfo)
        {
            // Values below are assigned by array position, so adding or removing a parameter in
            // the middle shifts every later index and must be mirrored in the assignments.
            SqlParameter[] parameters = 
			{
					new SqlParameter("@ID", SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NChar),
					new SqlParameter("@CallSession", SqlDbType.NChar),
					new SqlParameter("@SessionMD5", SqlDbType.NChar),
					new SqlParameter("@IP", SqlDbType.NChar),
					new SqlParameter("@CallArea", SqlDbType.Bit),
					new SqlParameter("@CallTime", SqlDbType.DateTime,8),
					new SqlParameter("@CallSystem", SqlDbType.NChar),
					new SqlParameter("@CallBrowser", SqlDbType.NChar),
					new SqlParameter("@CallScreen", SqlDbType.NChar),
					new SqlParameter("@CallScreenColor", SqlDbType.NChar),
					new SqlParameter("@CallYear", SqlDbType.Int,4),
					new SqlParameter("@CallMonth", SqlDbType.Int,4),
					new SqlParameter("@CallDay", SqlDbType.Int,4),
					new SqlParameter("@CallWeek", SqlDbType.Int,4),
					new SqlParameter("@CallHour", SqlDbType.Int,4),
					new SqlParameter("@CallLike", SqlDbType.NChar),
					new SqlParameter("@CallNode", SqlDbType.Int,4)
                   
			};

            parameters[0].Value = CallNoteinfo.ID;
            parameters[1].Value = CallNoteinfo.UserName;
            parameters[2].Value = CallNoteinfo.CallSession;
            parameters[3].Value = CallNoteinfo.SessionMD5;
            parameters[4].Value = CallNoteinfo.IP;
            parameters[5].Value = CallNoteinfo.CallArea;
            parameters[6].Value = CallNoteinfo.CallTime;
            parameters[7].Value = CallNoteinfo.CallSystem;
            parameters[8].Value = CallNoteinfo.CallBrowser;
            parameters[9].Value = CallNoteinfo.CallScreen;
            parameters[10].Value = CallNoteinfo.CallScreenColor;
            parameters[11].Value = CallNoteinfo.CallYear;
            parameters[12].Value = CallNoteinfo.CallMonth;
            parameters[13].Value = CallNoteinfo.CallDay;
            parameters[14].Value = CallNoteinfo.CallWeek;
            parameters[15].Value = CallNoteinfo.CallHour;
            parameters[16].Value = CallNoteinfo.CallLike;
            parameters[17].Value = CallNoteinfo.CallNode;

            return parameters;
        }

        /// <summary>
        /// Create the Entity
        /// </summary>
        private static Model.M_CallNote GetInfoFromReader(SqlDataReader rdr)
        {
            // Reads only the row the reader is on, so the caller must call Read first; the reader
            // is left open. Each column goes through ToString, so a DBNull becomes an empty string
            // before DataConverter sees it.
            Model.M_CallNote CallNoteinfo = new Model.M_CallNote();


            // ID, the date-part columns and CallNode are converted with CLng; CallArea goes
            // through CBool and CallTime through CDate.
            CallNoteinfo.ID = Common.DataConverter.CLng(rdr["ID"].ToString());
            CallNoteinfo.UserName = rdr["UserName"].ToString();
            CallNoteinfo.CallSession = rdr["CallSession"].ToString();
            CallNoteinfo.SessionMD5 = rdr["SessionMD5"].ToString();
            CallNoteinfo.IP = rdr["IP"].ToString();
            CallNoteinfo.CallArea = Common.DataConverter.CBool(rdr["CallArea"].ToString());
            CallNoteinfo.CallTime = Common.DataConverter.CDate(rdr["CallTime"].ToString());
            CallNoteinfo.CallSystem = rdr["CallSystem"].ToString();
            CallNoteinfo.CallBrowser = rdr["CallBrowser"].ToString();
            CallNoteinfo.CallScreen = rdr["CallScreen"].ToString();
            CallNoteinfo.CallScreenColor = rdr["CallScreenColor"].ToString();
            CallNoteinfo.CallYear = Common.DataConverter.CLng(rdr["CallYear"].ToString());
            CallNoteinfo.CallMonth = Common.DataConverter.CLng(rdr["CallMonth"].ToString());
            CallNoteinfo.CallDay = Common.DataConverter.CLng(rdr["CallDay"].ToString());
            CallNoteinfo.CallWeek = Common.DataConverter.CLng(rdr["CallWeek"].ToString());
            CallNoteinfo.CallHour = Common.DataConverter.CLng(rdr["CallHour"].ToString());
            CallNoteinfo.CallLike = rdr["CallLike"].ToString();
            CallNoteinfo.CallNode = Common.DataConverter.CLng(rdr["CallNode"].ToString());



            return CallNoteinfo;
        }
        /// <summary>
        /// Create the Entity
        /// </summary>
        private static Model.M_CallNote GetInfoFromDataTable(DataTable Rowsinfo)
        {
            Model.M_CallNote CallNoteinfo = new Model.M_CallNote();
            // Only the first row is used; for an empty table the model comes back with its default
            // values rather than null.
            if (Rowsinfo.Rows.Count > 0)
            {

                CallNoteinfo.ID = Common.DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString().ToString());
                CallNoteinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString().ToString();
                CallNoteinfo.CallSession = Rowsinfo.Rows[0]["CallSession"].ToString().ToString();
                CallNoteinfo.SessionMD5 = Rowsinfo.Rows[0]["SessionMD5"].ToString().ToString();
                CallNoteinfo.IP = Rowsinfo.Rows[0]["IP"].ToString().ToString();
                CallNoteinfo.CallArea = Common.DataConverter.CBool(Rowsinfo.Rows[0]["CallArea"].ToString().ToString());
                CallNoteinfo.CallTime = Common.DataConverter.CDate(Rowsinfo.Rows[0]["CallTime"].ToString().ToString());
                CallNoteinfo.CallSystem = Rowsinfo.Rows[0]["CallSystem"].ToString().ToString();
                CallNoteinfo.CallBrowser = Rowsinfo.Rows[0]["CallBrowser"].ToString().ToString();
                CallNoteinfo.CallScreen = Rowsinfo.Rows[0]["CallScreen"].ToString().ToString();
                CallNoteinfo.CallScreenColor = Rowsinfo.Rows[0]["CallScreenColor"].ToString().ToString();
                CallNoteinfo.CallYear = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallYear"].ToString().ToString());
                CallNoteinfo.CallMonth = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallMonth"].ToString().ToString());
                CallNoteinfo.CallDay = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallDay"].ToString().ToString());
                CallNoteinfo.CallWeek = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallWeek"].ToString().ToString());
                CallNoteinfo.CallHour = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallHour"].ToString().ToString());
                CallNoteinfo.CallLike = Rowsinfo.Rows[0]["CallLike"].ToString().ToString();
                CallNoteinfo.CallNode = Common.DataConverter.CLng(Rowsinfo.Rows[0]["CallNode"].ToString().ToString());

            }

            return CallNoteinfo;
        }

    }
}
