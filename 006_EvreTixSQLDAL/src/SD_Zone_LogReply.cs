/*
 * Maps rows of ZL_Zone_LogReply (RID, RTitle, RContent, AddTime, UserName, UserID, RLID) to
 * M_Zone_LogReply objects through PlugHelper. Insert and update share the seven parameters from
 * GetParameters, and each statement uses only the subset it names. GetSelect maps one row through
 * GetInfoFromReader, which closes the reader, and returns a default model when nothing matches.
 * SelectWhere builds its SQL by joining caller-supplied column-list, condition and sort text, so
 * those strings become part of the statement unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Common;

namespace EvreTix.SQLDAL
{
    public class SD_Zone_LogReply : EvreTix.IDAL.ID_Zone_LogReply
    {

        #region  构造函数
        public SD_Zone_LogReply()
        {
        }
        #endregion
        #region Insert
        /// <summary>
        /// 插入Zone_LogReply
        /// </summary>
        /// <param name="_Zone_LogReply">Zone_LogReplyModel</param>
        /// <returns>RID</returns>
        public int GetInsert(EvreTix.Model.M_Zone_LogReply snslogreply)
        {
            // RID is left out of the column list, so the database assigns it, and select
            // @@IDENTITY returns the new value as the method's result. The @RID parameter from
            // GetParameters is sent but not referenced by this insert.
            const string sql = "INSERT INTO [dbo].[ZL_Zone_LogReply] ([RTitle],[RContent],[AddTime],[UserName],[UserID],[RLID]) VALUES (@RTitle,@RContent,@AddTime,@UserName,@UserID,@RLID);select @@IDENTITY";
            SqlParameter[] parameters = GetParameters(snslogreply);
            return PlugHelper.ObjectToInt32(PlugHelper.ExecuteScalar(CommandType.Text, sql, parameters));
            //返回插入id值
        }
        #endregion

        #region  Update
        public bool GetUpdate(EvreTix.Model.M_Zone_LogReply snslogreply)
        {
            // Every column except RID is overwritten from the model, so a caller changing one
            // field must first load the others, for example through GetSelect.
            const string sql = "UPDATE [dbo].[ZL_Zone_LogReply] SET [RTitle] = @RTitle,[RContent] = @RContent,[AddTime] = @AddTime,[UserName] = @UserName,[UserID] = @UserID,[RLID] = @RLID WHERE [RID] = @RID";
            SqlParameter[] parameters = GetParameters(snslogreply);
            return PlugHelper.ExecuteSql(sql, parameters);
        }

        #endregion
        #region  Delete
        /// <summary>
        /// Removes the reply whose RID equals the argument.
        /// </summary>
        public bool DeleteByGroupID(int RID)
        {
            const string sql = "DELETE FROM [dbo].[ZL_Zone_LogReply] WHERE [RID] = @RID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@RID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = RID;
            return PlugHelper.ExecuteSql(sql, parameters);
        }
        #endregion
        #region  GetSelect
        public EvreTix.Model.M_Zone_LogReply GetSelect(int RID)
        {
            const string sql = "SELECT [RID],[RTitle],[RContent],[AddTime],[UserName],[UserID],[RLID] FROM [dbo].[ZL_Zone_LogReply]"
                            + " WHERE [RID] = @RID";
            SqlParameter[] parameters = new SqlParameter[]{
			     new SqlParameter("@RID", SqlDbType.Int,4) ,
             };
            parameters[0].Value = RID;

            using (SqlDataReader rdr = PlugHelper.ExecuteReader(CommandType.Text, sql, parameters))
            {
                // The first matching row is mapped; otherwise a new model with defaults is
                // returned instead of null.
                if (rdr.Read())
                {
                    return GetInfoFromReader(rdr);
                }
                return new EvreTix.Model.M_Zone_LogReply();
            }
        }
        #endregion
        #region  GetSelectPost
        public DataTable Select_All()
        {
            const string sql = "SELECT [RID],[RTitle],[RContent],[AddTime],[UserName],[UserID],[RLID] FROM [dbo].[ZL_Zone_LogReply]";

            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion

        #region SelectWhere
        /// <summary>
        /// select, where and order are inserted into the SQL text unchanged, and WHERE is always
        /// written, so where must hold a condition. For example, select "RID,RTitle", where
        /// "RLID=5" and order "AddTime DESC" give SELECT RID,RTitle FROM [dbo].[ZL_Zone_LogReply]
        /// WHERE RLID=5 ORDER BY AddTime DESC.
        /// </summary>
        public DataTable SelectWhere(string select, string where, string order)
        {
            string sql = "SELECT " + select + "  FROM [dbo].[ZL_Zone_LogReply] WHERE  " + where;
            // ORDER BY is added only for a non-empty order, so null or empty leaves the row order
            // to the database.
            if (!string.IsNullOrEmpty(order))
            {
                sql += " ORDER BY " + order;
            }
            // All values are already in the text, so no parameters are passed.
            return PlugHelper.ExecuteTable(CommandType.Text, sql, null);
        }
        #endregion
        #region Extended Procedures
        #region  增加一个属性参数
        /// <summary>
        /// 增加一个属性参数
        /// </summary>
        /// <param name="_Zone_LogReply">The_Zone_LogReply</param>
        /// <returns></returns>
        private static SqlParameter[] GetParameters(EvreTix.Model.M_Zone_LogReply Zone_LogReplyinfo)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@RID", SqlDbType.Int,4),
					new SqlParameter("@RTitle", SqlDbType.NVarChar,500),
					new SqlParameter("@RContent", SqlDbType.NText),
					new SqlParameter("@AddTime", SqlDbType.DateTime,8),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@UserID", SqlDbType.Int,4),
					new SqlParameter("@RLID", SqlDbType.Int,4)            
                                        };
            // Values are set by index, which must match the order in which the parameters were
            // created above.
            parameters[0].Value = Zone_LogReplyinfo.RID;
            parameters[1].Value = Zone_LogReplyinfo.RTitle;
            // RContent's parameter is declared as NText without a size, so no length bound is
            // applied to it here.
            parameters[2].Value = Zone_LogReplyinfo.RContent;
            parameters[3].Value = Zone_LogReplyinfo.AddTime;
            parameters[4].Value = Zone_LogReplyinfo.UserName;
            parameters[5].Value = Zone_LogReplyinfo.UserID;
            parameters[6].Value = Zone_LogReplyinfo.RLID;
            return parameters;
        }
        #endregion
        #region  得到一个实体对像 From IDataReader
        /// <summary>
        /// 得到一个实体对像 From IDataReader
        /// </summary>
        private static EvreTix.Model.M_Zone_LogReply GetInfoFromReader(SqlDataReader rdr)
        {
            EvreTix.Model.M_Zone_LogReply Zone_LogReplyinfo = new EvreTix.Model.M_Zone_LogReply();


            Zone_LogReplyinfo.RID = DataConverter.CLng(rdr["RID"].ToString());
            Zone_LogReplyinfo.RTitle = rdr["RTitle"].ToString();
            Zone_LogReplyinfo.RContent = rdr["RContent"].ToString();
            // AddTime is read as text and turned back into a date by DataConverter.CDate.
            Zone_LogReplyinfo.AddTime = DataConverter.CDate(rdr["AddTime"].ToString());
            Zone_LogReplyinfo.UserName = rdr["UserName"].ToString();
            Zone_LogReplyinfo.UserID = DataConverter.CLng(rdr["UserID"].ToString());
            Zone_LogReplyinfo.RLID = DataConverter.CLng(rdr["RLID"].ToString());


            // Closing here ends the caller's reader after its single row; GetSelect's using block
            // disposes it again afterwards.
            rdr.Close();
            rdr.Dispose();

            return Zone_LogReplyinfo;
        }
        #endregion
        #region  得到一个实体对像 From DataTable
        /// <summary>
        /// 得到一个实体对像 From DataTable
        /// </summary>
        private static EvreTix.Model.M_Zone_LogReply GetInfoFromDataTable(DataTable Rowsinfo)
        {
            EvreTix.Model.M_Zone_LogReply Zone_LogReplyinfo = new EvreTix.Model.M_Zone_LogReply();
            // Only row 0 is mapped, and an empty table leaves the model at its defaults.
            if (Rowsinfo.Rows.Count > 0)
            {
                Zone_LogReplyinfo.RID = DataConverter.CLng(Rowsinfo.Rows[0]["RID"].ToString());
                Zone_LogReplyinfo.RTitle = Rowsinfo.Rows[0]["RTitle"].ToString();
                Zone_LogReplyinfo.RContent = Rowsinfo.Rows[0]["RContent"].ToString();
                Zone_LogReplyinfo.AddTime = DataConverter.CDate(Rowsinfo.Rows[0]["AddTime"].ToString());
                Zone_LogReplyinfo.UserName = Rowsinfo.Rows[0]["UserName"].ToString();
                Zone_LogReplyinfo.UserID = DataConverter.CLng(Rowsinfo.Rows[0]["UserID"].ToString());
                Zone_LogReplyinfo.RLID = DataConverter.CLng(Rowsinfo.Rows[0]["RLID"].ToString());
            }
            return Zone_LogReplyinfo;
        }
        #endregion
        #endregion
    }
}
