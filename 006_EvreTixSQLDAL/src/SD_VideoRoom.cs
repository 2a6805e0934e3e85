/*
 * Maps rows of ZL_VideoRoom to M_VideoRoom entities, running each statement through SqlHelper.
 * Rooms belong to a hall through VideoHallID. Besides access by primary key, the code therefore
 * deletes and lists rooms by hall and finds the highest OrderNum within a hall. Insert and update
 * both take their nineteen parameters from GetParameters, whose array order is tied to its index
 * assignments. Reads use SELECT * and map by column name, from a reader through GetInfoFromReader
 * or from a table's first row through GetInfoFromDataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.IDAL;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// Keeps no fields, so nothing carries over between calls.
    /// </summary>
    public class SD_VideoRoom : ID_VideoRoom
    {
        #region 数据操作

        public int GetInsert(M_VideoRoom m_VideoRoom)
        {
            string cmdText = "INSERT INTO [dbo].[ZL_VideoRoom] ([RoomNum],[RoomName],[AddUserOrAdmin],[IsUserAdmin],[UserGradeID],[AddDateTime],[MaxPerson],[MaxFootfall],[Score],[VideoServer],[VideoHallID],[Remark], [OrderNum], [RoomFace], [IsSuo], [RoomUpUser],[IsPassword],[Password])" +
                            "VALUES (@RoomNum,@RoomName,@AddUserOrAdmin,@IsUserAdmin,@UserGradeID,@AddDateTime,@MaxPerson,@MaxFootfall,@Score,@VideoServer,@VideoHallID,@Remark, @OrderNum, @RoomFace, @IsSuo,@RoomUpUser,@IsPassword,@Password);select @@IDENTITY";

            SqlParameter[] param = GetParameters(m_VideoRoom);

            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, cmdText, param));
        }

        /// <summary>
        /// Rewrites every column of the row whose ID matches, including Password and AddDateTime. A
        /// partly filled entity therefore overwrites the stored values with whatever defaults it
        /// carries.
        /// </summary>
        public bool GetUpdate(M_VideoRoom m_VideoRoom)
        {
            string cmdText = "UPDATE [dbo].[ZL_VideoRoom] SET [RoomNum]=@RoomNum,[RoomName]=@RoomName,[AddUserOrAdmin]=@AddUserOrAdmin,[IsUserAdmin]=@IsUserAdmin,[UserGradeID]=@UserGradeID,[AddDateTime]=@AddDateTime,[MaxPerson]=@MaxPerson,[MaxFootfall]=@MaxFootfall,[Score]=@Score,[VideoServer]=@VideoServer,[VideoHallID]=@VideoHallID,[Remark]=@Remark,[OrderNum]=@OrderNum,[RoomFace]=@RoomFace,[IsSuo]=@IsSuo,[RoomUpUser]=@RoomUpUser,[IsPassword]=@IsPassword,[Password]=@Password WHERE [ID] = @ID";

            SqlParameter[] param = GetParameters(m_VideoRoom);

            return SqlHelper.ExecuteSql(cmdText, param);
        }

        /// <summary>
        /// Deletes one room by its primary key.
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string cmdText = "DELETE FROM [dbo].[ZL_VideoRoom] WHERE [id] = @id";
            SqlParameter[] param = { 
                                    new SqlParameter("@ID", SqlDbType.Int, 4)              
                                   };
            param[0].Value = ID;

            return SqlHelper.ExecuteSql(cmdText, param);
        }

        /// <summary>
        /// 根据视频会议大厅ID删除视频房间信息
        /// </summary>
        /// <param name="VideoHallID">视频会议大厅ID</param>
        public bool DeleteByVideoHallID(int VideoHallID)
        {
            // Removes every room of the hall in one statement, however many there are.
            string cmdText = "DELETE FROM [dbo].[ZL_VideoRoom] WHERE [VideoHallID] = @VideoHallID";
            SqlParameter[] param = { 
                                    new SqlParameter("@VideoHallID", SqlDbType.Int, 4)              
                                   };
            param[0].Value = VideoHallID;

            return SqlHelper.ExecuteSql(cmdText, param);
        }

        /// <summary>
        /// Returns the largest OrderNum among the rooms of hall hid. The int is concatenated
        /// straight into the SQL text instead of being passed as a parameter.
        /// </summary>
        public int GetMaxRoomOrderNum(int hid)
        {
            string sql = "select max(OrderNum) FROM [dbo].[ZL_VideoRoom] where VideoHallID=" + hid;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, null);

            // An aggregate without GROUP BY always returns one row, even for a hall with no rooms.
            // The else branch therefore covers only a null or empty table from ExecuteTable.
            if (dt != null && dt.Rows.Count > 0)
            {
                return DataConverter.CLng(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        #region GetSelectBySqlParams

        #region GetSelect - 得到一个对象实体
        /// <summary>
        /// SELECT * works here because GetInfoFromReader reads columns by name; a miss returns a
        /// default M_VideoRoom.
        /// </summary>
        public M_VideoRoom GetSelect(int ID)
        {
            string cmdText = "SELECT * FROM [dbo].[ZL_VideoRoom] WHERE [ID] = @ID";

            SqlParameter[] param ={
                                new SqlParameter("@ID", SqlDbType.Int, 4)              
                                   };
            param[0].Value = ID;


            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, cmdText, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_VideoRoom();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the full table as a DataTable, with no ordering applied.
        /// </summary>
        public DataTable Select_All()
        {
            string cmdText = "SELECT * FROM [dbo].[ZL_VideoRoom]";
            return SqlHelper.ExecuteTable(CommandType.Text, cmdText,null);
        }

        /// <summary>
        /// Lists a hall's rooms as a DataTable. There is no ORDER BY, so the row order is left to
        /// the database and does not follow OrderNum.
        /// </summary>
        public DataTable SelectRoomByHallID(int HallID)
        {
            string cmdText = "SELECT * FROM [dbo].[ZL_VideoRoom] Where VideoHallID=@VideoHallID";

            SqlParameter[] param ={
                                new SqlParameter("@VideoHallID", SqlDbType.Int, 4)     
                                   };
            param[0].Value = HallID;

            return SqlHelper.ExecuteTable(CommandType.Text, cmdText, param);
        }

        #endregion

        #region 获取参数与数据库对应

        /// <summary>
        /// Each param[i] below must match the i-th array entry. Adding a column means editing the
        /// array, the value list, both SQL statements and both mappers. IsSuo and IsPassword are
        /// sent as Int rather than Bit and are read back with CLng.
        /// </summary>
        private static SqlParameter[] GetParameters(M_VideoRoom m_VideoRoom)
        {
            SqlParameter[] param = {
			new SqlParameter("@ID", SqlDbType.Int, 4),
			new SqlParameter("@RoomNum", SqlDbType.VarChar, 50),
			new SqlParameter("@RoomName", SqlDbType.NVarChar, 100),
			new SqlParameter("@AddUserOrAdmin", SqlDbType.Int, 4),
			new SqlParameter("@IsUserAdmin", SqlDbType.Bit),
			new SqlParameter("@UserGradeID", SqlDbType.Int, 4),
			new SqlParameter("@AddDateTime", SqlDbType.DateTime),
			new SqlParameter("@MaxPerson", SqlDbType.Int, 4),
			new SqlParameter("@MaxFootfall", SqlDbType.Int, 4),
			new SqlParameter("@Score", SqlDbType.Int, 4),
			new SqlParameter("@VideoServer", SqlDbType.VarChar, 255),
			new SqlParameter("@VideoHallID", SqlDbType.Int, 4),
			new SqlParameter("@Remark", SqlDbType.NVarChar, 255),
			new SqlParameter("@OrderNum", SqlDbType.Int, 4),
			new SqlParameter("@RoomFace", SqlDbType.NVarChar, 255),
			new SqlParameter("@IsSuo", SqlDbType.Int, 4),
			new SqlParameter("@RoomUpUser", SqlDbType.Int, 4),
			new SqlParameter("@IsPassword", SqlDbType.Int, 4),
			new SqlParameter("@Password", SqlDbType.NVarChar, 255)
            };

            param[0].Value = m_VideoRoom.ID;
            param[1].Value = m_VideoRoom.RoomNum;
            param[2].Value = m_VideoRoom.RoomName;
            param[3].Value = m_VideoRoom.AddUserOrAdmin;
            param[4].Value = m_VideoRoom.IsUserAdmin;
            param[5].Value = m_VideoRoom.UserGradeID;
            param[6].Value = m_VideoRoom.AddDateTime;
            param[7].Value = m_VideoRoom.MaxPerson;
            param[8].Value = m_VideoRoom.MaxFootfall;
            param[9].Value = m_VideoRoom.Score;
            param[10].Value = m_VideoRoom.VideoServer;
            param[11].Value = m_VideoRoom.VideoHallID;
            param[12].Value = m_VideoRoom.Remark;
            param[13].Value = m_VideoRoom.OrderNum;
            param[14].Value = m_VideoRoom.RoomFace;
            param[15].Value = m_VideoRoom.IsSuo;
            param[16].Value = m_VideoRoom.RoomUpUser;
            param[17].Value = m_VideoRoom.IsPassword;
            param[18].Value = m_VideoRoom.Password;
            return param;
        }
        #endregion

        #region GetInfoFromReader - 将Reader对象返回给实体对象 /GetInfoFromDataTable - 将Sql查询到的DataTable返回为实体对象
        /// <summary>
        /// Requires a prior Read. Text columns are stored from ToString, and AddDateTime goes
        /// through DataConverter.CDate on its string form. The reader is closed and disposed at the
        /// end, so only the current row is consumed.
        /// </summary>
        private static M_VideoRoom GetInfoFromReader(SqlDataReader rdr)
        {
            M_VideoRoom info = new M_VideoRoom();

            info.ID = DataConverter.CLng(rdr["ID"].ToString());
            info.RoomNum = rdr["RoomNum"].ToString();
            info.RoomName = rdr["RoomName"].ToString();
            info.AddUserOrAdmin = DataConverter.CLng(rdr["AddUserOrAdmin"].ToString());
            info.IsUserAdmin = DataConverter.CBool(rdr["IsUserAdmin"].ToString());
            info.UserGradeID = DataConverter.CLng(rdr["UserGradeID"].ToString());
            info.AddDateTime = DataConverter.CDate(rdr["AddDateTime"].ToString());
            info.MaxPerson = DataConverter.CLng(rdr["MaxPerson"].ToString());
            info.MaxFootfall = DataConverter.CLng(rdr["MaxFootfall"].ToString());
            info.Score = DataConverter.CLng(rdr["Score"].ToString());
            info.VideoServer = rdr["VideoServer"].ToString();
            info.VideoHallID = DataConverter.CLng(rdr["VideoHallID"].ToString());
            info.Remark = rdr["Remark"].ToString();
            info.OrderNum = DataConverter.CLng(rdr["OrderNum"].ToString());
            info.RoomFace = rdr["RoomFace"].ToString();
            info.IsSuo = DataConverter.CLng(rdr["IsSuo"].ToString());
            info.RoomUpUser = DataConverter.CLng(rdr["RoomUpUser"].ToString());
            info.IsPassword = DataConverter.CLng(rdr["IsPassword"].ToString());
            info.Password = rdr["Password"].ToString();

            rdr.Close();
            rdr.Dispose();

            return info;
        }
        /// <summary>
        /// Applies the same mapping to the first DataRow only; an empty table returns a default
        /// entity and further rows are ignored.
        /// </summary>
        private static M_VideoRoom GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VideoRoom info = new M_VideoRoom();
            if (Rowsinfo.Rows.Count > 0)
            {
                info.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                info.RoomNum = Rowsinfo.Rows[0]["RoomNum"].ToString();
                info.RoomName = Rowsinfo.Rows[0]["RoomName"].ToString();
                info.AddUserOrAdmin = DataConverter.CLng(Rowsinfo.Rows[0]["AddUserOrAdmin"].ToString());
                info.IsUserAdmin = DataConverter.CBool(Rowsinfo.Rows[0]["IsUserAdmin"].ToString());
                info.UserGradeID = DataConverter.CLng(Rowsinfo.Rows[0]["UserGradeID"].ToString());
                info.AddDateTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddDateTime"].ToString());
                info.MaxPerson = DataConverter.CLng(Rowsinfo.Rows[0]["MaxPerson"].ToString());
                info.MaxFootfall = DataConverter.CLng(Rowsinfo.Rows[0]["MaxFootfall"].ToString());
                info.Score = DataConverter.CLng(Rowsinfo.Rows[0]["Score"].ToString());
                info.VideoServer = Rowsinfo.Rows[0]["VideoServer"].ToString();
                info.VideoHallID = DataConverter.CLng(Rowsinfo.Rows[0]["VideoHallID"].ToString());
                info.Remark = Rowsinfo.Rows[0]["Remark"].ToString();
                info.OrderNum = DataConverter.CLng(Rowsinfo.Rows[0]["OrderNum"].ToString());
                info.RoomFace = Rowsinfo.Rows[0]["RoomFace"].ToString();
                info.IsSuo = DataConverter.CLng(Rowsinfo.Rows[0]["IsSuo"].ToString());
                info.RoomUpUser = DataConverter.CLng(Rowsinfo.Rows[0]["RoomUpUser"].ToString());
                info.IsPassword = DataConverter.CLng(Rowsinfo.Rows[0]["IsPassword"].ToString());
                info.Password = Rowsinfo.Rows[0]["Password"].ToString();
            }
            return info;
        }
        #endregion

        #endregion
    }
}
