/*
 * Maps the M_ClassRoom model to the ZL_ClassRoom table, almost entirely through stored procedures
 * called via SqlHelper. Insert, update and insert-or-update all build the same fourteen parameters
 * in GetParameters, so those three procedures must declare matching names. Single-row reads go
 * through GetInfoFromReader, while multi-row reads return DataTables directly. Where-clause and
 * order-by text are handed to procedures as plain string parameters. No state is kept between
 * calls.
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
    /// Implements ID_ClassRoom; the constructor does nothing, and every helper is static.
    /// </summary>
    public class SD_ClassRoom : ID_ClassRoom
    {
        public SD_ClassRoom()
        {
        }

        #region 其他方法

        /// <summary>
        /// 增加一条数据 返回ID
        /// </summary>
        /// <param name="classRoom"></param>
        public int GetInsert(M_ClassRoom classRoom)
        {
            string proName = "PR_ClassRoom_GetInsert";
            SqlParameter[] parameters = GetParameters(classRoom);
            // The bool from ExecuteProc is discarded, so the returned number does not show whether
            // the insert succeeded.
            SqlHelper.ExecuteProc(proName, parameters);
            // The returned ID is the largest RoomID in the table, read by a separate GetMaxId call
            // rather than output by the procedure.
            return SqlHelper.GetMaxId("ZL_ClassRoom", "RoomID");
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="classRoom"></param>
        public bool GetUpdate(M_ClassRoom classRoom)
        {
            string proName = "PR_ClassRoom_GetUpdate";
            SqlParameter[] parameters = GetParameters(classRoom);
            return SqlHelper.ExecuteProc(proName, parameters);
        }
        /// <summary>
        /// 更新或插入一条记录（自动判断）
        /// </summary>
        /// <param name="classRoom"></param>
        /// <returns></returns>
        public bool InsertUpdate(M_ClassRoom classRoom)
        {
            // The procedure chooses between insert and update, and it receives RoomID along with
            // the other fields, as the other two writes do.
            string proName = "PR_ClassRoom_InsertUpdate";
            SqlParameter[] parameters = GetParameters(classRoom);
            return SqlHelper.ExecuteProc(proName, parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="ClassRoomID"></param>
        public bool GetDelete(int ClassRoomID)
        {
            // Deletes by RoomID and returns the ExecuteProc result unchanged.
            string proName = "PR_ClassRoom_GetDelete";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@RoomID",SqlDbType.Int,4)};
            parameters[0].Value = ClassRoomID;


            return SqlHelper.ExecuteProc(proName, parameters);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="strSQL">条件 slqstr</param>
        /// <returns></returns>
        public bool Delete_Where(string strSQL)
        {
            string proName = "PR_ClassRoom_Delete_Where";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500)};
            // The condition text goes to the procedure as @WhereCondition with a 500-character
            // size, so longer text is cut at that length when sent.
            parameters[0].Value = strSQL;


            return SqlHelper.ExecuteProc(proName, parameters);
        }

        /// <summary>
        /// 获取一条数据
        /// </summary>
        /// <param name="ClassRoomID"></param>
        public M_ClassRoom GetSelect(int ClassRoomID)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@RoomID",SqlDbType.Int,4)};
            parameters[0].Value = ClassRoomID;

            // A missing RoomID returns a default M_ClassRoom, not null. GetInfoFromReader closes
            // the reader itself after the first row.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.StoredProcedure, "PR_ClassRoom_GetSelect", parameters))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new M_ClassRoom();
            }
        }
        /// <summary>
        /// 查询多条记录
        /// </summary>
        /// <param name="strSQL">条件</param>
        /// <param name="Orderby">排序</param>
        /// <returns></returns>
        public DataTable Select_Where(string strSQL, string Orderby)
        {

            string proName = "PR_ClassRoom_Select_Where";
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@WhereCondition",SqlDbType.NVarChar,500),
            new SqlParameter("@OrderByExpression",SqlDbType.NVarChar,250)};
            // Both strings are passed unchanged, limited to 500 characters for the condition and
            // 250 for the order-by expression.
            parameters[0].Value = strSQL;
            parameters[1].Value = Orderby;


            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, parameters);
        }

        /// <summary>
        /// 查询记录所有记录
        /// </summary>
        public DataTable Select_All()
        {
            string proName = "PR_ClassRoom_Select_All";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, null);

        }
        /// <summary>
        /// 查询所有记录，自动分页
        /// </summary>
        public DataTable Select_Paged()
        {
            // No page index or page size is sent, so which rows come back depends only on the
            // procedure.
            string proName = "PR_ClassRoom_Select_Paged";
            return SqlHelper.ExecuteTable(CommandType.StoredProcedure, proName, null);
        }

        #endregion 其他增加、修改、删除方法

        #region 根据SqlDataReader对象，填充一个ClassRoom对象


        /// <summary>
        /// Parameter order follows the M_ClassRoom fields. Room is limited to 10 characters,
        /// Classinfo goes as NText with no length, and Grade and IsTrue go as Int.
        /// </summary>
        private static SqlParameter[] GetParameters(M_ClassRoom ClassRoominfo)
        {
            SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@RoomID",SqlDbType.Int,4),
            new SqlParameter("@RoomName",SqlDbType.NVarChar,255),
            new SqlParameter("@SchoolID",SqlDbType.Int,4),
            new SqlParameter("@ClassName",SqlDbType.NVarChar,50),
            new SqlParameter("@Room",SqlDbType.NVarChar,10),
            new SqlParameter("@Teacher",SqlDbType.NVarChar,255),
            new SqlParameter("@Adviser",SqlDbType.NVarChar,255),
            new SqlParameter("@Monitor",SqlDbType.NVarChar,255),
            new SqlParameter("@Creation", SqlDbType.DateTime, 8),
            new SqlParameter("@CreateUser",SqlDbType.Int,4),
            new SqlParameter("@Integral",SqlDbType.Int,4),
            new SqlParameter("@Classinfo",SqlDbType.NText),
            new SqlParameter("@Grade",SqlDbType.Int,4),
            new SqlParameter("@IsTrue",SqlDbType.Int,4)};
            parameters[0].Value = ClassRoominfo.RoomID;
            parameters[1].Value = ClassRoominfo.RoomName;
            parameters[2].Value = ClassRoominfo.SchoolID;
            parameters[3].Value = ClassRoominfo.ClassName;
            parameters[4].Value = ClassRoominfo.Room;
            parameters[5].Value = ClassRoominfo.Teacher;
            parameters[6].Value = ClassRoominfo.Adviser;
            parameters[7].Value = ClassRoominfo.Monitor;
            parameters[8].Value = ClassRoominfo.Creation;
            parameters[9].Value = ClassRoominfo.CreateUser;
            parameters[10].Value = ClassRoominfo.Integral;
            parameters[11].Value = ClassRoominfo.Classinfo;
            parameters[12].Value = ClassRoominfo.Grade;
            parameters[13].Value = ClassRoominfo.IsTrue;

            return parameters;
        }
        /// <summary>
        /// Maps one reader row by column name, and a NULL column becomes an empty string before
        /// DataConverter converts numeric and date fields. It closes and disposes the reader, so it
        /// fits single-row reads such as GetSelect.
        /// </summary>
        private static M_ClassRoom GetInfoFromReader(SqlDataReader rdr)
        {
            M_ClassRoom ClassRoominfo = new M_ClassRoom();
            ClassRoominfo.RoomID = DataConverter.CLng(rdr["RoomID"].ToString());
            ClassRoominfo.RoomName = rdr["RoomName"].ToString();
            ClassRoominfo.SchoolID = DataConverter.CLng(rdr["SchoolID"].ToString());
            ClassRoominfo.ClassName = rdr["ClassName"].ToString();
            ClassRoominfo.Room = rdr["Room"].ToString();
            ClassRoominfo.Teacher = rdr["Teacher"].ToString();
            ClassRoominfo.Adviser = rdr["Adviser"].ToString();
            ClassRoominfo.Monitor = rdr["Monitor"].ToString();
            ClassRoominfo.Creation = DataConverter.CDate(rdr["Creation"].ToString());
            ClassRoominfo.CreateUser = DataConverter.CLng(rdr["CreateUser"].ToString());
            ClassRoominfo.Integral = DataConverter.CLng(rdr["Integral"].ToString());
            ClassRoominfo.Classinfo = rdr["Classinfo"].ToString();
            ClassRoominfo.Grade = DataConverter.CLng(rdr["Grade"].ToString());
            ClassRoominfo.IsTrue = DataConverter.CLng(rdr["IsTrue"].ToString());
            rdr.Close();
            rdr.Dispose();
            return ClassRoominfo;
        }
        /// <summary>
        /// Uses the same column mapping as GetInfoFromReader but reads from a table's first row.
        /// Extra rows are ignored, and an empty table yields a default M_ClassRoom.
        /// </summary>
        private static M_ClassRoom GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_ClassRoom ClassRoominfo = new M_ClassRoom();

            if (Rowsinfo.Rows.Count > 0)
            {
                ClassRoominfo.RoomID = DataConverter.CLng(Rowsinfo.Rows[0]["RoomID"].ToString());
                ClassRoominfo.RoomName = Rowsinfo.Rows[0]["RoomName"].ToString();
                ClassRoominfo.SchoolID = DataConverter.CLng(Rowsinfo.Rows[0]["SchoolID"].ToString());
                ClassRoominfo.ClassName = Rowsinfo.Rows[0]["ClassName"].ToString();
                ClassRoominfo.Room = Rowsinfo.Rows[0]["Room"].ToString();
                ClassRoominfo.Teacher = Rowsinfo.Rows[0]["Teacher"].ToString();
                ClassRoominfo.Adviser = Rowsinfo.Rows[0]["Adviser"].ToString();
                ClassRoominfo.Monitor = Rowsinfo.Rows[0]["Monitor"].ToString();
                ClassRoominfo.Creation = DataConverter.CDate(Rowsinfo.Rows[0]["Creation"].ToString());
                ClassRoominfo.CreateUser = DataConverter.CLng(Rowsinfo.Rows[0]["CreateUser"].ToString());
                ClassRoominfo.Integral = DataConverter.CLng(Rowsinfo.Rows[0]["Integral"].ToString());
                ClassRoominfo.Classinfo = Rowsinfo.Rows[0]["Classinfo"].ToString();
                ClassRoominfo.Grade = DataConverter.CLng(Rowsinfo.Rows[0]["Grade"].ToString());
                ClassRoominfo.IsTrue = DataConverter.CLng(Rowsinfo.Rows[0]["IsTrue"].ToString());
            }
            return ClassRoominfo;
        }
        #endregion

    }
}
