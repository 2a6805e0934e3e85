/*
 * Persists chat messages for video rooms in the ZL_VideoMessage table behind the ID_VideoMessage
 * interface. Inserts and updates take their parameters from an M_VideoMessage through
 * GetParameters, and single-row reads map the current reader row through GetInfoFromReader. Two
 * GetSelectByRoomId overloads serve one user's view of a room's feed. They return messages sent by
 * others in that room that are either public or private to that user, in ascending id order,
 * starting from a time or after a known id. Callers may also run their own SQL through
 * GetSelectTableBySql and GetSelectBySqlParams.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvreTix.Common;
using EvreTix.IDAL;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    /// <summary>
    /// The class holds no fields, so calls on one instance share no state.
    /// </summary>
    public class SD_VideoMessage : ID_VideoMessage
    {
        public SD_VideoMessage()
        { }
        #region BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>		
        public int GetInsert(M_VideoMessage videomessage)
        {
            // Because the batch ends with select @@IDENTITY, the scalar result is the new row's
            // identity, which is converted to int and returned. The model's id is bound but not
            // used by the INSERT.
            string sql = "INSERT INTO [dbo].[ZL_VideoMessage] ([Content],[SendDatetime],[SendUserID],[MsgGrade],[IsPrivate],[AdmitUserId],[VideoRoomId]) VALUES (@Content,@SendDatetime,@SendUserID,@MsgGrade,@IsPrivate,@AdmitUserId,@VideoRoomId);select @@IDENTITY";
            SqlParameter[] prams = GetParameters(videomessage);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, sql, prams));
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>		
        public bool GetUpdate(M_VideoMessage videomessage)
        {
            // Every column except id is overwritten from the model, including SendDatetime and
            // IsPrivate. To change a single field, load the row first, modify it, then save it
            // back.
            string sql = "UPDATE [dbo].[ZL_VideoMessage] SET [Content] = @Content,[SendDatetime] = @SendDatetime,[SendUserID] = @SendUserID,[MsgGrade] = @MsgGrade,[IsPrivate] = @IsPrivate,[AdmitUserId] = @AdmitUserId,[VideoRoomId] = @VideoRoomId WHERE [id] = @id";
            SqlParameter[] prams = GetParameters(videomessage);
            return SqlHelper.ExecuteSql(sql, prams);
        }

        /// <summary>
        /// 根据指定SQL语句查询并返回DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetSelectTableBySql(string sql, SqlParameter[] param)
        {
            // Runs whatever statement and parameters the caller supplies. It adds no table or
            // columns of its own, so the shape of the returned DataTable depends entirely on that
            // SQL.
            return SqlHelper.ExecuteTable(CommandType.Text, sql, param);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>		
        public bool DeleteByGroupID(int id)
        {
            // Removes the single row with this id. An id that matches no row deletes nothing.
            string sql = "DELETE FROM [dbo].[ZL_VideoMessage] WHERE [id] = @id";
            SqlParameter[] prams = { new SqlParameter("@id", SqlDbType.Int, 4) };
            prams[0].Value = id;
            return SqlHelper.ExecuteSql(sql, prams);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public M_VideoMessage GetSelect(int id)
        {
            string sql = "SELECT [id],[Content],[SendDatetime],[SendUserID],[MsgGrade],[IsPrivate],[AdmitUserId],[VideoRoomId] FROM [dbo].[ZL_VideoMessage] WHERE [id] = @id";
            SqlParameter[] prams = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            prams[0].Value = id;
            // When a row is found, GetInfoFromReader closes the reader. The using block covers the
            // no-row path and any exception.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, prams))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // No match yields a new, unfilled model rather than null.
                    return new M_VideoMessage();
                }
            }
        }
        /// <summary>
        /// 根据指定的SQL语句和参数返回符合条件的实体类
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public M_VideoMessage GetSelectBySqlParams(string sql, SqlParameter[] param)
        {
            // Only the first row of the caller's result is mapped, and GetInfoFromReader reads it
            // by column name. The statement must therefore return all eight columns: id, Content,
            // SendDatetime, SendUserID, MsgGrade, IsPrivate, AdmitUserId and VideoRoomId.
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, sql, param))
            {
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_VideoMessage();
                }
            }
        }
        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable Select_All()
        {
            string sql = "SELECT [id],[Content],[SendDatetime],[SendUserID],[MsgGrade],[IsPrivate],[AdmitUserId],[VideoRoomId] FROM [dbo].[ZL_VideoMessage]";
            return SqlHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        /// <summary>
        /// 预设Parameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_VideoMessage VideoMessageinfo)
        {
            // These types fix how values are sent: AdmitUserId goes as VarChar 255, SendUserID as
            // Int, and IsPrivate as Bit. Content is capped at 255 characters, so a 300-character
            // message is sent as its first 255. @id matters only to the UPDATE's WHERE clause.
            SqlParameter[] param ={
				new SqlParameter("@id", SqlDbType.Int,4),
				new SqlParameter("@Content", SqlDbType.NVarChar,255),
				new SqlParameter("@SendDatetime", SqlDbType.DateTime,8),
				new SqlParameter("@SendUserID", SqlDbType.Int,4),
				new SqlParameter("@MsgGrade", SqlDbType.Int,4),
				new SqlParameter("@IsPrivate", SqlDbType.Bit),
				new SqlParameter("@AdmitUserId", SqlDbType.VarChar,255),
				new SqlParameter("@VideoRoomId", SqlDbType.Int,4)};
            param[0].Value = VideoMessageinfo.id;
            param[1].Value = VideoMessageinfo.Content;
            param[2].Value = VideoMessageinfo.SendDatetime;
            param[3].Value = VideoMessageinfo.SendUserID;
            param[4].Value = VideoMessageinfo.MsgGrade;
            param[5].Value = VideoMessageinfo.IsPrivate;
            param[6].Value = VideoMessageinfo.AdmitUserId;
            param[7].Value = VideoMessageinfo.VideoRoomId;
            return param;
        }
        /// <summary>
        /// 从SqlDataReader中读取数据到Model类
        /// </summary>
        private static M_VideoMessage GetInfoFromReader(SqlDataReader rdr)
        {
            M_VideoMessage VideoMessageinfo = new M_VideoMessage();
            VideoMessageinfo.id = DataConverter.CLng(rdr["id"].ToString());
            VideoMessageinfo.Content = rdr["Content"].ToString();
            VideoMessageinfo.SendDatetime = DataConverter.CDate(rdr["SendDatetime"].ToString());
            VideoMessageinfo.SendUserID = DataConverter.CLng(rdr["SendUserID"].ToString());
            VideoMessageinfo.MsgGrade = DataConverter.CLng(rdr["MsgGrade"].ToString());
            VideoMessageinfo.IsPrivate = DataConverter.CBool(rdr["IsPrivate"].ToString());
            VideoMessageinfo.AdmitUserId = rdr["AdmitUserId"].ToString();
            VideoMessageinfo.VideoRoomId = DataConverter.CLng(rdr["VideoRoomId"].ToString());
            // The reader is closed here but not disposed; disposal is left to the caller's using
            // block.
            rdr.Close();
            return VideoMessageinfo;
        }
        /// <summary>
        /// 从SqlDataReader中读取数据到Model类
        /// </summary>
        private static List<M_VideoMessage> GetListInfoFromReader(SqlDataReader rdr)
        {
            // This method advances the reader itself, so it needs a reader positioned before the
            // first row. A reader with no rows yields an empty list, and the reader is closed only
            // after every row has been read.
            List<M_VideoMessage> list = new List<M_VideoMessage>();
            while (rdr.Read())
            {
                M_VideoMessage VideoMessageinfo = new M_VideoMessage();
                VideoMessageinfo.id = DataConverter.CLng(rdr["id"].ToString());
                VideoMessageinfo.Content = rdr["Content"].ToString();
                VideoMessageinfo.SendDatetime = DataConverter.CDate(rdr["SendDatetime"].ToString());
                VideoMessageinfo.SendUserID = DataConverter.CLng(rdr["SendUserID"].ToString());
                VideoMessageinfo.MsgGrade = DataConverter.CLng(rdr["MsgGrade"].ToString());
                VideoMessageinfo.IsPrivate = DataConverter.CBool(rdr["IsPrivate"].ToString());
                VideoMessageinfo.AdmitUserId = rdr["AdmitUserId"].ToString();
                VideoMessageinfo.VideoRoomId = DataConverter.CLng(rdr["VideoRoomId"].ToString());
                list.Add(VideoMessageinfo);
            }
            rdr.Close();
            return list;
        }
        /// <summary>
        /// 从DataTable中读取数据到Model类
        /// </summary>
        private static M_VideoMessage GetInfoFromDataTable(DataTable Rowsinfo)
        {
            M_VideoMessage VideoMessageinfo = new M_VideoMessage();
            // Only the first row is mapped. An empty table returns the model with its constructor
            // values.
            if (Rowsinfo.Rows.Count > 0)
            {
                VideoMessageinfo.id = DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
                VideoMessageinfo.Content = Rowsinfo.Rows[0]["Content"].ToString();
                VideoMessageinfo.SendDatetime = DataConverter.CDate(Rowsinfo.Rows[0]["SendDatetime"].ToString());
                VideoMessageinfo.SendUserID = DataConverter.CLng(Rowsinfo.Rows[0]["SendUserID"].ToString());
                VideoMessageinfo.MsgGrade = DataConverter.CLng(Rowsinfo.Rows[0]["MsgGrade"].ToString());
                VideoMessageinfo.IsPrivate = DataConverter.CBool(Rowsinfo.Rows[0]["IsPrivate"].ToString());
                VideoMessageinfo.AdmitUserId = Rowsinfo.Rows[0]["AdmitUserId"].ToString();
                VideoMessageinfo.VideoRoomId = DataConverter.CLng(Rowsinfo.Rows[0]["VideoRoomId"].ToString());
            }
            return VideoMessageinfo;
        }
        #endregion
     
        /// <summary>
        /// 根据视频房间编号取得消息记录
        /// </summary>
        /// <param name="roomid"></param>
        /// <returns></returns>
        public List<M_VideoMessage> GetSelectByRoomId(int roomid,DateTime date,int userid)
        {
            List<M_VideoMessage> list = new List<M_VideoMessage>(); 
            // A row is kept only if it belongs to the room, was sent at or after date, was not
            // sent by userid, and is either public (isprivate=0) or private with AdmitUserId equal
            // to userid. For user 7, a private message from 3 to 7 is returned, one from 3 to 9 is
            // not, and nothing 7 sent comes back.
            string sql = "SELECT [id],[Content],[SendDatetime],[SendUserID],[MsgGrade],[IsPrivate],[AdmitUserId],[VideoRoomId] FROM [dbo].[ZL_VideoMessage] WHERE [VideoRoomId] = @RoomId and [sendDateTime]>=@datetime and SendUserID<>@userid and  ((isprivate=1 and AdmitUserId=@userid) or (isprivate=0 )) order by id";
            // The type of the second argument, DateTime here and int in the other overload,
            // decides which overload the C# compiler calls.
            SqlParameter[] param=new SqlParameter[]{new SqlParameter("@RoomId",SqlDbType.Int,4),
                                                    new SqlParameter("@datetime",SqlDbType.DateTime),
                                                    new SqlParameter("@userid",SqlDbType.Int)
            };
            param[0].Value=roomid;
            param[1].Value = date;
            param[2].Value = userid;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql,param);
            // If SqlHelper returns a null table, the method returns an empty list instead of
            // throwing.
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row is mapped field by field, the same way as in GetInfoFromReader. A
                    // column change must be repeated in every mapper of this class, including the
                    // loop in the other overload.
                    M_VideoMessage VideoMessageinfo = new M_VideoMessage();
                    VideoMessageinfo.id = DataConverter.CLng(dr["id"].ToString());
                    VideoMessageinfo.Content = dr["Content"].ToString();
                    VideoMessageinfo.SendDatetime = DataConverter.CDate(dr["SendDatetime"].ToString());
                    VideoMessageinfo.SendUserID = DataConverter.CLng(dr["SendUserID"].ToString());
                    VideoMessageinfo.MsgGrade = DataConverter.CLng(dr["MsgGrade"].ToString());
                    VideoMessageinfo.IsPrivate = DataConverter.CBool(dr["IsPrivate"].ToString());
                    VideoMessageinfo.AdmitUserId = dr["AdmitUserId"].ToString();
                    VideoMessageinfo.VideoRoomId = DataConverter.CLng(dr["VideoRoomId"].ToString());
                    list.Add(VideoMessageinfo);
                    }
            }
            return list;
            
        }


        /// <summary>
        /// 根据视频房间编号取得消息记录
        /// </summary>
        /// <param name="roomid"></param>
        /// <returns></returns>
        public List<M_VideoMessage> GetSelectByRoomId(int roomid, int id,int userid)
        {
            List<M_VideoMessage> list = new List<M_VideoMessage>();
            // The filter is the same as in the date overload, but bounded by id > @id, so a poller
            // can pass the largest id it has already seen. With id 120, only rows 121 and above
            // come back. Because results are ordered by id, the last element's id is the value to
            // pass next time.
            string sql = "SELECT [id],[Content],[SendDatetime],[SendUserID],[MsgGrade],[IsPrivate],[AdmitUserId],[VideoRoomId] FROM [dbo].[ZL_VideoMessage] WHERE [VideoRoomId] = @RoomId and [id]>@id and SendUserID<>@userid and ((isprivate=1 and AdmitUserId=@userid) or (isprivate=0 )) order by id";
            SqlParameter[] param = new SqlParameter[] {new SqlParameter("@RoomId",SqlDbType.Int,4),new SqlParameter("@id",SqlDbType.Int),
            new SqlParameter("@userid",SqlDbType.Int)};
            param[0].Value = roomid;
            param[1].Value = id;
             param[2].Value = userid;
            DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql,param);
            // As in the date overload, a null table leaves the returned list empty.
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    M_VideoMessage VideoMessageinfo = new M_VideoMessage();
                    VideoMessageinfo.id = DataConverter.CLng(dr["id"].ToString());
                    VideoMessageinfo.Content = dr["Content"].ToString();
                    VideoMessageinfo.SendDatetime = DataConverter.CDate(dr["SendDatetime"].ToString());
                    VideoMessageinfo.SendUserID = DataConverter.CLng(dr["SendUserID"].ToString());
                    VideoMessageinfo.MsgGrade = DataConverter.CLng(dr["MsgGrade"].ToString());
                    VideoMessageinfo.IsPrivate = DataConverter.CBool(dr["IsPrivate"].ToString());
                    VideoMessageinfo.AdmitUserId = dr["AdmitUserId"].ToString();
                    VideoMessageinfo.VideoRoomId = DataConverter.CLng(dr["VideoRoomId"].ToString());
                    list.Add(VideoMessageinfo);
                }
            }
            return list;

        }


    }
}
