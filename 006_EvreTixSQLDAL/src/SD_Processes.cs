/*
 * Reads and writes ZL_Processes rows, each holding a name, info text, an OpjectID used for
 * lookups, a Progress value, an IsComplete flag and a CompleteTime. Besides insert, update, delete
 * and single read by ID, it lists the distinct OpjectID values for a name, lists the rows for one
 * OpjectID, and flips IsComplete in place. Insert and update share the array built by
 * GetParameters. GetSelect relies on GetInfoFromReader both to map the row and to close the
 * reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.IDAL;
using EvreTix.Model;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Processes : ID_Processes
    {
        /// <summary>
        /// 表述:添加一条处理进度信息
        /// </summary>
        public int GetInsert(M_Processes processes)
        {
            // select @@IDENTITY hands back the ID generated for this insert, and that becomes the
            // result; the @ID parameter in the shared array is never used here.
            string strSql = "INSERT INTO [dbo].[ZL_Processes] ([Name],[Info],[OpjectID],[Progress],[IsComplete],[CompleteTime]) VALUES (@Name,@Info,@OpjectID,@Progress,@IsComplete,@CompleteTime);select @@IDENTITY";
            SqlParameter[] Parameters = GetParameters(processes);
            return SqlHelper.ObjectToInt32(SqlHelper.ExecuteScalar(CommandType.Text, strSql, Parameters));
        }


        /// <summary>
        /// 表述:更新一条处理进度信息
        /// </summary>
        public bool GetUpdate(M_Processes processes)
        {
            // Overwrites every column of the row chosen by processes.ID, so CompleteTime and
            // IsComplete are replaced with whatever the model holds.
            string strSql = "UPDATE [dbo].[ZL_Processes] SET [Name] = @Name,[Info] = @Info,[OpjectID] = @OpjectID,[Progress] = @Progress,[IsComplete] = @IsComplete,[CompleteTime] = @CompleteTime WHERE [ID] = @ID";
            SqlParameter[] Parameters = GetParameters(processes);
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:删除该处理进度信息
        /// </summary>
        public bool DeleteByGroupID(int ID)
        {
            string strSql = "DELETE FROM [dbo].[ZL_Processes] WHERE [ID] = @ID";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int,4)			};
            // Removes only the row with this ID.
            Parameters[0].Value = ID;
            return SqlHelper.ExecuteSql(strSql, Parameters);
        }

        /// <summary>
        /// 表述:读取一条处理进度信息
        /// </summary>
        public M_Processes GetSelect(int ID)
        {
            string strSql = "SELECT [ID],[Name],[Info],[OpjectID],[Progress],[IsComplete],[CompleteTime] FROM [dbo].[ZL_Processes] WHERE [ID] = @ID";
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int,4)			};
            Parameters[0].Value = ID;
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(CommandType.Text, strSql, Parameters))
            {
                if (rdr.Read())
                {
                    // GetInfoFromReader closes and disposes the reader before the using block
                    // disposes it again.
                    return GetInfoFromReader(rdr);
                }
                else
                {
                    // An unknown ID gives a new M_Processes rather than null.
                    return new M_Processes();
                }
            }
        }

        /// <summary>
        /// 表述:通过名称
        /// </summary>
        public DataTable Select_Name(string name)
        {
            // DISTINCT collapses repeats, so three rows named the same with OpjectID 7 give a
            // single row containing 7.
            string strSql = "SELECT distinct OpjectID FROM ZL_Processes WHERE Name=@Name";
            // A null name is sent as DBNull; under SQL Server's default ANSI_NULLS setting, Name =
            // NULL is never true, so the result is empty.
            SqlParameter[] pams = { new SqlParameter("@Name", (object)name ?? DBNull.Value) };
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, pams);
        }
        /// <summary>
        /// 表述:显示所以数据
        /// </summary>
        public DataTable Select_All()
        {
            // No ORDER BY is given, so row order is left to SQL Server.
            string strSql = "SELECT [ID],[Name],[Info],[OpjectID],[Progress],[IsComplete],[CompleteTime] FROM [dbo].[ZL_Processes]";
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 表述:获取处理进度
        /// </summary>
        public DataTable SelectByProID(int id)
        {
            // The int id is joined into the SQL text rather than bound as a parameter; since it is
            // an int, the text can only be digits with an optional minus sign, so id 7 produces
            // "where OpjectID=7".
            string strSql = "SELECT [ID],[Name],[Info],[OpjectID],[Progress],[IsComplete],[CompleteTime] FROM [dbo].[ZL_Processes] where OpjectID=" + id;
            return SqlHelper.ExecuteTable(CommandType.Text, strSql, null);
        }

        /// <summary>
        /// 表述:改变is complete状态
        /// </summary>
        public bool ChangeComplete(int id)
        {
            // The CASE flips 0 to 1 and 1 to 0 in one statement, with no read beforehand; any
            // other stored value, including NULL, matches no branch and, with no ELSE, is set to
            // NULL.
            string strSql = "update ZL_Processes set IsComplete= case IsComplete when 0 then 1 when 1 then 0 end where id=" + id;
            // Uses the ExecuteSql overload that takes no parameters, because the id is already in
            // the SQL text.
            return SqlHelper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 表述:GetParameters
        /// </summary>
        private static SqlParameter[] GetParameters(M_Processes Processesinfo)
        {
            // Entries are filled by index below, so their order here must match the assignments;
            // both GetInsert and GetUpdate depend on it.
            SqlParameter[] Parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4),
				  new SqlParameter("@Name", SqlDbType.NVarChar, 50),
				  new SqlParameter("@Info", SqlDbType.NVarChar, 255),
				  new SqlParameter("@OpjectID", SqlDbType.Int, 4),
				  new SqlParameter("@Progress", SqlDbType.Int, 4),
				  new SqlParameter("@IsComplete", SqlDbType.Int, 4),
				  new SqlParameter("@CompleteTime", SqlDbType.DateTime,8)			};
            Parameters[0].Value = Processesinfo.ID;
            Parameters[1].Value = Processesinfo.Name;
            Parameters[2].Value = Processesinfo.Info;
            Parameters[3].Value = Processesinfo.OpjectID;
            Parameters[4].Value = Processesinfo.Progress;
            Parameters[5].Value = Processesinfo.IsComplete;
            Parameters[6].Value = Processesinfo.CompleteTime;
            return Parameters;
        }

        /// <summary>
        /// 表述:GetInfoFromreader
        /// </summary>
        private static M_Processes GetInfoFromReader(SqlDataReader rdr)
        {
            // Maps the current row, so Read() must already have returned true; DBNull columns pass
            // through ToString as empty strings before DataConverter converts them.
            M_Processes uinfo = new M_Processes();
            uinfo.ID = DataConverter.CLng(rdr["ID"].ToString());
            uinfo.Name = rdr["Name"].ToString();
            uinfo.Info = rdr["Info"].ToString();
            uinfo.OpjectID = DataConverter.CLng(rdr["OpjectID"].ToString());
            uinfo.Progress = DataConverter.CLng(rdr["Progress"].ToString());
            uinfo.IsComplete = DataConverter.CLng(rdr["IsComplete"].ToString());
            uinfo.CompleteTime = DataConverter.CDate(rdr["CompleteTime"].ToString());
            // Closing here means the caller's reader is finished once this returns.
            rdr.Close();
            rdr.Dispose();
            return uinfo;
        }

        /// <summary>
        /// 表述:GetInfoFromDataTable
        /// </summary>
        private static M_Processes GetInfoFromDataTable(DataTable Rowsinfo)
        {
            // Maps only Rows[0]; an empty table returns a new M_Processes with nothing copied from
            // data.
            M_Processes uinfo = new M_Processes();
            if (Rowsinfo.Rows.Count > 0)
            {
                uinfo.ID = DataConverter.CLng(Rowsinfo.Rows[0]["ID"].ToString());
                uinfo.Name = Rowsinfo.Rows[0]["Name"].ToString();
                uinfo.Info = Rowsinfo.Rows[0]["Info"].ToString();
                uinfo.OpjectID = DataConverter.CLng(Rowsinfo.Rows[0]["OpjectID"].ToString());
                uinfo.Progress = DataConverter.CLng(Rowsinfo.Rows[0]["Progress"].ToString());
                uinfo.IsComplete = DataConverter.CLng(Rowsinfo.Rows[0]["IsComplete"].ToString());
                uinfo.CompleteTime = DataConverter.CDate(Rowsinfo.Rows[0]["CompleteTime"].ToString());
            }

            return uinfo;
        }
    }
}
