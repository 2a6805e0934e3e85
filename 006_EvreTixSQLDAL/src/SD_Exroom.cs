/*
 * Stores M_Exroom records in the ZL_Exroom table, sending parameterized SQL text through
 * SqlHelper. GetParameters builds one seven-parameter set from a model, and both the insert and
 * the update use it. GetInfoFromReader and GetInfoFromDataTable map a row back into a model.
 * Inserts return the new identity value; updates and deletes return SqlHelper.ExecuteSql's bool;
 * whole-table reads come back as a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;
namespace EvreTix.SQLDAL
{
    public class SD_Exroom : EvreTix.IDAL.ID_Exroom
    {
        public SD_Exroom()
        {
        }
        public int GetInsert(M_Exroom exroom)
        {
            const string enableCount_proc = "INSERT INTO [dbo].[ZL_Exroom] ([RoomName],[Starttime],[Endtime],[ExaID],[AddTime],[Stuidlist]) VALUES (@RoomName,@Starttime,@Endtime,@ExaID,@AddTime,@Stuidlist);select @@IDENTITY";
            SqlParameter[] enableParam = GetParameters(exroom);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, enableCount_proc, enableParam));
        }
        public bool GetUpdate(M_Exroom exroom)
        {
            // Every column except the key is overwritten, AddTime included, so the model must
            // carry all current values; @ExrID picks the row.
            const string enableCount_proc = "UPDATE [dbo].[ZL_Exroom] SET [RoomName] = @RoomName,[Starttime] = @Starttime,[Endtime] = @Endtime,[ExaID] = @ExaID,[AddTime] = @AddTime,[Stuidlist] = @Stuidlist WHERE [ExrID] = @ExrID";
            SqlParameter[] enableParam = GetParameters(exroom);
            return SqlHelper.ExecuteSql ( enableCount_proc, enableParam);
        }
        /// <summary>
        /// Deletes the row whose ExrID matches, the same key that GetSelect and GetUpdate use.
        /// </summary>
        public bool DeleteByGroupID(int ExrID)
        {
            const string enableCount_proc = "DELETE FROM [dbo].[ZL_Exroom] WHERE [ExrID] = @ExrID";
            SqlParameter[] enableParam = { new SqlParameter("@ExrID", SqlDbType.Int, 4) };
            enableParam[0].Value = ExrID;
            return SqlHelper.ExecuteSql ( enableCount_proc, enableParam);
        }
        public M_Exroom GetSelect(int ExrID)
        {
            const string enableCount_proc = "SELECT [ExrID],[RoomName],[Starttime],[Endtime],[ExaID],[AddTime],[Stuidlist] FROM [dbo].[ZL_Exroom] WHERE [ExrID] = @ExrID";
            SqlParameter[] enableParam = { new SqlParameter("@ExrID", SqlDbType.Int, 4) };
            enableParam[0].Value = ExrID;

            using (SqlDataReader rdr = SqlHelper.ExecuteReader (CommandType.Text, enableCount_proc, enableParam))
            {
                // If no row matches, the result is a new, empty M_Exroom rather than null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    return new M_Exroom();
                }
            }
        }

        public DataTable Select_All()
        {
            // There is no filter or ordering, so every row is returned in whatever order SQL
            // Server produces.
            const string enableCount_proc = "SELECT [ExrID],[RoomName],[Starttime],[Endtime],[ExaID],[AddTime],[Stuidlist] FROM [dbo].[ZL_Exroom]";

            return SqlHelper.ExecuteTable(CommandType.Text, enableCount_proc);
        }

        #region private

		private static SqlParameter[] GetParameters(M_Exroom Exroominfo)
		{
			// Parameter names must match the @ placeholders in the SQL text above. Stuidlist is
			// NText with no size set.
			SqlParameter[] enableParam = {
				new SqlParameter("@ExrID", SqlDbType.Int, 4),
				new SqlParameter("@RoomName",SqlDbType.NVarChar,255),
				new SqlParameter("@Starttime",SqlDbType.DateTime, 8),
				new SqlParameter("@Endtime",SqlDbType.DateTime, 8),
				new SqlParameter("@ExaID",SqlDbType.Int, 4),
				new SqlParameter("@AddTime",SqlDbType.DateTime, 8),
				new SqlParameter("@Stuidlist",SqlDbType.NText)};
			enableParam[0].Value = Exroominfo.ExrID;
			enableParam[1].Value = Exroominfo.RoomName;
			enableParam[2].Value = Exroominfo.Starttime;
			enableParam[3].Value = Exroominfo.Endtime;
			enableParam[4].Value = Exroominfo.ExaID;
			enableParam[5].Value = Exroominfo.AddTime;
			enableParam[6].Value = Exroominfo.Stuidlist;
			return enableParam;
		}
		private static M_Exroom GetInfoFromReader(SqlDataReader rdr)
		{
			M_Exroom Exroominfo = new M_Exroom();
			// Columns are read by name as strings, so DBNull gives an empty string; the ID and
			// date fields then go through DataConverter, and the reader is closed before the model
			// is returned.
			Exroominfo.ExrID=DataConverter.CLng(rdr["ExrID"].ToString());
			Exroominfo.RoomName=rdr["RoomName"].ToString();
			Exroominfo.Starttime=DataConverter.CDate(rdr["Starttime"].ToString());
			Exroominfo.Endtime=DataConverter.CDate(rdr["Endtime"].ToString());
			Exroominfo.ExaID=DataConverter.CLng(rdr["ExaID"].ToString());
			Exroominfo.AddTime=DataConverter.CDate(rdr["AddTime"].ToString());
			Exroominfo.Stuidlist=rdr["Stuidlist"].ToString();
			rdr.Close();
			rdr.Dispose();
			return Exroominfo;
		}
		private static M_Exroom GetInfoFromDataTable(DataTable Rowsinfo)
		{
			M_Exroom Exroominfo = new M_Exroom();
			// Only row 0 is mapped; an empty table returns the model as newly constructed.
			if(Rowsinfo.Rows.Count>0)
			{
			    Exroominfo.ExrID=DataConverter.CLng(Rowsinfo.Rows[0]["ExrID"].ToString());
			    Exroominfo.RoomName=Rowsinfo.Rows[0]["RoomName"].ToString();
			    Exroominfo.Starttime=DataConverter.CDate(Rowsinfo.Rows[0]["Starttime"].ToString());
			    Exroominfo.Endtime=DataConverter.CDate(Rowsinfo.Rows[0]["Endtime"].ToString());
			    Exroominfo.ExaID=DataConverter.CLng(Rowsinfo.Rows[0]["ExaID"].ToString());
			    Exroominfo.AddTime=DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
			    Exroominfo.Stuidlist=Rowsinfo.Rows[0]["Stuidlist"].ToString();
			}
			return Exroominfo;
		}
        #endregion

    }
}
