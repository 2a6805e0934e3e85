/*
 * Stores ZL_HidTopic rows, each tying a UserId and a time to HiMbTId, which Select_Uid matches
 * against ZL_Mbtopic ids. Reads and writes go through SqlHelper as parameterized SQL text. The
 * insert and the update share GetParameters, and single-row reads are mapped through
 * GetInfoFromReader. Select_Uid joins to ZL_Mbtopic to return one user's rows together with the
 * topic details.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_HidTopic : EvreTix.IDAL.ID_HidTopic
    {
        public SD_HidTopic()
        {
        }
        public int GetInsert(M_HidTopic hidtopic)
        {
            // select @@IDENTITY makes the returned scalar the new row's identity. @id is in the
            // parameter set, but this INSERT does not use it.
            const string enableCount_proc = "INSERT INTO [dbo].[ZL_HidTopic] ([HiMbTId],[HiTime],[UserId]) VALUES (@HiMbTId,@HiTime,@UserId);select @@IDENTITY";
            SqlParameter[] enableParam = GetParameters(hidtopic);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, enableCount_proc, enableParam));
        }
        public bool GetUpdate(M_HidTopic hidtopic)
        {
            // @id picks the row, so the model's id must already be set from an earlier read or
            // insert.
            const string enableCount_proc = "UPDATE [dbo].[ZL_HidTopic] SET [HiMbTId] = @HiMbTId,[HiTime] = @HiTime,[UserId] = @UserId WHERE [id] = @id";
            SqlParameter[] enableParam = GetParameters(hidtopic);
            return SqlHelper.ExecuteSql ( enableCount_proc, enableParam);
        }
        public bool DeleteByGroupID(int id)
        {
            const string enableCount_proc = "DELETE FROM [dbo].[ZL_HidTopic] WHERE [id] = @id";
            SqlParameter[] enableParam = { new SqlParameter("@id", SqlDbType.Int, 4) };
            enableParam[0].Value = id;
            return SqlHelper.ExecuteSql ( enableCount_proc, enableParam);
        }
        public M_HidTopic GetSelect(int id)
        {
            const string enableCount_proc = "SELECT [id],[HiMbTId],[HiTime],[UserId] FROM [dbo].[ZL_HidTopic] WHERE [id] = @id";
            SqlParameter[] enableParam = { new SqlParameter("@id", SqlDbType.Int, 4) };
            enableParam[0].Value = id;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader (CommandType.Text, enableCount_proc, enableParam))
            {
                // If nothing matches, a new M_HidTopic is returned rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_HidTopic();
                }
            }
        }

        public DataTable Select_All()
        {
            const string enableCount_proc = "SELECT [id],[HiMbTId],[HiTime],[UserId] FROM [dbo].[ZL_HidTopic]";

            return SqlHelper.ExecuteTable(CommandType.Text, enableCount_proc);
        }
        public DataTable Select_Uid(int uid)
        {
            // The join keeps only ZL_HidTopic rows whose HiMbTId matches a ZL_Mbtopic id, so
            // entries that point at no topic are left out. b.id is renamed ids so that it does not
            // clash with a.id in the DataTable.
            const string enableCount_proc = "SELECT a.*,b.id as ids,b.MbID,b.content,b.ForId,b.Inputer,b.Sendto,b.ForwardTID,b.SendType,b.CreateTime FROM ZL_HidTopic a,ZL_Mbtopic b WHERE a.HiMbTId=b.id and a.UserId=@userid";

            // The parameter's SQL type is inferred from the int value, not declared.
            SqlParameter[] enableParam = {new SqlParameter("@userid", uid)};
            return SqlHelper.ExecuteTable(CommandType.Text, enableCount_proc, enableParam);
        }
        #region private

		private static SqlParameter[] GetParameters(M_HidTopic HidTopicinfo)
		{
			SqlParameter[] enableParam = {
				new SqlParameter("@id", SqlDbType.Int, 4),
				new SqlParameter("@HiMbTId", SqlDbType.Int, 4),
				new SqlParameter("@HiTime",SqlDbType.DateTime, 8),
				new SqlParameter("@UserId", SqlDbType.Int, 4)};
			enableParam[0].Value = HidTopicinfo.id;
			enableParam[1].Value = HidTopicinfo.HiMbTId;
			enableParam[2].Value = HidTopicinfo.HiTime;
			enableParam[3].Value = HidTopicinfo.UserId;
			return enableParam;
		}
		private static M_HidTopic GetInfoFromReader(SqlDataReader rdr)
		{
			M_HidTopic HidTopicinfo = new M_HidTopic();
			// Each column is read as a string, with DBNull becoming empty, before DataConverter
			// converts it. The reader is closed and disposed here, and GetSelect's using block
			// disposes it again.
			HidTopicinfo.id=DataConverter.CLng(rdr["id"].ToString());
			HidTopicinfo.HiMbTId=DataConverter.CLng(rdr["HiMbTId"].ToString());
			HidTopicinfo.HiTime=DataConverter.CDate(rdr["HiTime"].ToString());
			HidTopicinfo.UserId=DataConverter.CLng(rdr["UserId"].ToString());
			rdr.Close();
			rdr.Dispose();
			return HidTopicinfo;
		}
		private static M_HidTopic GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_HidTopic HidTopicinfo = new M_HidTopic();
			// Only the first row is read; with no rows, the defaults of a new model are returned.
			if(Rowsinfo.Rows.Count>0)
			{
			    HidTopicinfo.id=DataConverter.CLng(Rowsinfo.Rows[0]["id"].ToString());
			    HidTopicinfo.HiMbTId=DataConverter.CLng(Rowsinfo.Rows[0]["HiMbTId"].ToString());
			    HidTopicinfo.HiTime=DataConverter.CDate(Rowsinfo.Rows[0]["HiTime"].ToString());
			    HidTopicinfo.UserId=DataConverter.CLng(Rowsinfo.Rows[0]["UserId"].ToString());
			}
			return HidTopicinfo;
		}
        #endregion

    }
}
